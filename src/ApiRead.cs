/*
 * A member's read position in a room: the reader's user id and the seq read up to.
 */
namespace SybeTor;

public sealed record ApiRead(string UserId, int Seq);
