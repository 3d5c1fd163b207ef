// Request paths: fixed paths, ids as given, free text escaped, Messages' optional query.
namespace SybeTor.Tests;

/// <summary>
/// Compares exact path strings, so changing a path template or its escaping means changing these.
/// </summary>
public class ChatPathTests
{
    [Fact]
    public void BuildsPaths()
    {
        Assert.Equal("/v1/auth/login", ChatPath.Login());
        Assert.Equal("/v1/friend-requests/r1/accept", ChatPath.FriendAccept("r1"));
        // Free text is percent-escaped, slash and @ included, while ids such as "r1" above pass
        // through unchanged.
        Assert.Equal("/v1/invites/a%20b%2Fc%40d", ChatPath.OpenInvite("a b/c@d"));
    }

    [Fact]
    public void MessagesAddsOnlyTheGivenBounds()
    {
        // A null bound adds nothing; when both are given, after_seq comes first, joined by &.
        Assert.Equal("/v1/conversations/c1/messages", ChatPath.Messages("c1", null, null));
        Assert.Equal("/v1/conversations/c1/messages?after_seq=10", ChatPath.Messages("c1", 10, null));
        Assert.Equal("/v1/conversations/c1/messages?before_seq=20", ChatPath.Messages("c1", null, 20));
        Assert.Equal("/v1/conversations/c1/messages?after_seq=10&before_seq=20", ChatPath.Messages("c1", 10, 20));
    }
}
