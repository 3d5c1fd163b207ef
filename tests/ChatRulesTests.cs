// Input rules, group titles, the revoke window, links in a message and JPEG sizes.
namespace SybeTor.Tests;

public class ChatRulesTests
{
    [Fact]
    public void ChecksHandles()
    {
        // Normalizing trims, drops the leading @ and lowercases.
        Assert.Equal("alice_1", ChatRules.NormalizedHandle("  @Alice_1 "));
        // One leading @ is allowed, then 3 to 20 characters: "@abc" has 3, "@ab" only 2, and 21
        // a's is one too many; a second @ or a hyphen fails.
        Assert.True(ChatRules.IsValidHandle("@abc"));
        Assert.True(ChatRules.IsValidHandle(new string('a', 20)));
        Assert.False(ChatRules.IsValidHandle("@ab"));
        Assert.False(ChatRules.IsValidHandle(new string('a', 21)));
        Assert.False(ChatRules.IsValidHandle("@@abc"));
        Assert.False(ChatRules.IsValidHandle("ab-c"));
    }

    [Fact]
    public void ChecksEmails()
    {
        // Emails are trimmed and lowercased; validity needs a non-empty local part, a single @,
        // and a dot inside the domain but not at either end.
        Assert.Equal("ann@mail.io", ChatRules.NormalizedEmail(" Ann@Mail.IO "));
        Assert.True(ChatRules.IsValidEmail("ann@mail.io"));
        Assert.False(ChatRules.IsValidEmail("ann@mailio"));
        Assert.False(ChatRules.IsValidEmail("ann@.mail.io"));
        Assert.False(ChatRules.IsValidEmail("ann@mail.io."));
        Assert.False(ChatRules.IsValidEmail("@mail.io"));
        Assert.False(ChatRules.IsValidEmail("ann@b@mail.io"));
    }

    [Fact]
    public void ChecksPasswords()
    {
        // Passwords need 8 to 64 characters with a letter and a digit: "a1" plus 62 x's is 64,
        // plus 63 is 65; accented letters don't count, so "éééééé12" fails.
        Assert.True(ChatRules.IsValidPassword("abcdefg1"));
        Assert.True(ChatRules.IsValidPassword("a1" + new string('x', 62)));
        Assert.False(ChatRules.IsValidPassword("abcdef1"));
        Assert.False(ChatRules.IsValidPassword("a1" + new string('x', 63)));
        Assert.False(ChatRules.IsValidPassword("abcdefgh"));
        Assert.False(ChatRules.IsValidPassword("12345678"));
        Assert.False(ChatRules.IsValidPassword("éééééé12"));
    }

    [Fact]
    public void SuggestsGroupTitles()
    {
        // Names are trimmed, blank or null ones skipped, and the join is cut to 40 characters: 30
        // x's, ", " and 8 y's.
        Assert.Equal("Ann, Bo", ChatRules.SuggestedGroupTitle([" Ann ", "", "  ", null!, "Bo"]));
        Assert.Equal(new string('x', 30) + ", " + new string('y', 8),
            ChatRules.SuggestedGroupTitle([new string('x', 30), new string('y', 30)]));
    }

    [Fact]
    public void RevokesOwnMessagesWithinTenMinutes()
    {
        var sent = new DateTimeOffset(2026, 3, 7, 12, 0, 0, TimeSpan.Zero);
        // The ten-minute limit is inclusive; with false as the third argument, even zero elapsed
        // time fails.
        Assert.True(ChatRules.CanRevoke(sent, sent.AddMinutes(10), true));
        Assert.False(ChatRules.CanRevoke(sent, sent.AddMinutes(10).AddMilliseconds(1), true));
        Assert.False(ChatRules.CanRevoke(sent, sent, false));
    }

    [Fact]
    public void FindsLinksWithoutTrailingPunctuation()
    {
        // Ends are exclusive and the trailing ")." is left out: the first url's 18 characters span
        // 4 to 22, and the second starts at 29.
        Assert.Equal(
            [new TextLink(4, 22, "https://a.io/x?q=1"), new TextLink(29, 40, "http://b.io")],
            ChatRules.LinkSpans("see https://a.io/x?q=1). and http://b.io"));
    }

    [Fact]
    public void ReadsJpegSize()
    {
        byte[] app0 = [0xFF, 0xD8, 0xFF, 0xE0, 0x00, 0x04, 0x00, 0x00];
        byte[] frame = [0xFF, 0xC0, 0x00, 0x0B, 0x08, 0x00, 0xF0, 0x01, 0x40, 0x01, 0x01, 0x11, 0x00];
        byte[] end = [0xFF, 0xD9, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00];
        Assert.Equal((320, 240), ChatRules.JpegSize([.. app0, .. frame, .. end]));
        // Changing only the first byte, or leaving out the frame segment, falls back to (1, 1).
        Assert.Equal((1, 1), ChatRules.JpegSize([0x00, .. app0[1..], .. frame, .. end]));
        Assert.Equal((1, 1), ChatRules.JpegSize([.. app0, .. end]));
    }
}
