/*
 * Immutable pairing of a user id with its Pending or Accepted state.
 */
namespace SybeTor;

public sealed record FriendLink(string UserId, FriendState State);
