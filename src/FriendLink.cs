/*
 * Immutable pairing of a user id with its Incoming, Outgoing or Friends state.
 */
namespace SybeTor;

public sealed record FriendLink(string UserId, FriendState State);
