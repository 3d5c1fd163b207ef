/*
 * Immutable record of an account id with a broadcast opt-out flag.
 */
namespace SybeTor;

public sealed record OfficialLink(string AccountId, bool BroadcastOptOut);
