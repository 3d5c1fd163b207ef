/*
 * A web link found in a message body: its start index, the index just past its end, and the url.
 */
namespace SybeTor;

public sealed record TextLink(int Start, int End, string Url);
