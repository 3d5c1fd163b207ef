/*
 * Immutable user profile; Kind and Status are unchecked strings, two fields nullable.
 */
namespace SybeTor;

public sealed record ApiUser(
    string Id, string Kind, string Handle, string DisplayName,
    string? AvatarUrl, string Status, string? OfficialAccountId);
