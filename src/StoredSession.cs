/*
 * What the token store keeps after login or refresh: the access token and the refresh token.
 */
namespace SybeTor;

public sealed record StoredSession(string AccessToken, string RefreshToken);
