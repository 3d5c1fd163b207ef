// Composer block labels.
namespace SybeTor.Tests;

public class ComposeCopyTests
{
    [Fact]
    public void LabelsEachBlock()
    {
        // Each defined block maps to a fixed label; a value outside the enum, such as 99, gives an
        // empty string instead of throwing.
        Assert.Equal("차단한 사용자", ComposeCopy.Label(ComposeBlock.BlockedByMe));
        Assert.Equal("대화를 이어갈 수 없음", ComposeCopy.Label(ComposeBlock.PeerLeft));
        Assert.Equal("나간 대화방", ComposeCopy.Label(ComposeBlock.ILeft));
        Assert.Equal("이 서비스는 메시지를 받지 않습니다.", ComposeCopy.Label(ComposeBlock.OfficialClosed));
        Assert.Equal("", ComposeCopy.Label((ComposeBlock)99));
    }
}
