/*
 * Declares the shared enums for accounts, conversations, friendships, member roles, messages,
 * delivery and profile-save errors, plus the reasons the composer can be blocked; ComposeCopy
 * turns each reason into a Korean display label.
 */
namespace SybeTor;

public enum AccountKind { Person, Official }
public enum AccountStatus { Active, Suspended, Deleted }
public enum ConversationKind { Direct, Group }
public enum FriendState { Incoming, Outgoing, Friends }
public enum MemberRole { Owner, Member }
public enum MessageKind { Text, Image, System, Deleted }
public enum MessageOrigin { User, Broadcast, System, Reply }
public enum DeliveryState { Sending, Sent, Failed }
public enum ComposeBlock { BlockedByMe, PeerLeft, ILeft, OfficialClosed }
public enum ProfileSaveError { InvalidName, InvalidHandle, HandleTaken }

public static class ComposeCopy
{
    /// <summary>
    /// Any value outside the four named cases falls to the discard arm and yields an empty string.
    /// </summary>
    public static string Label(ComposeBlock block) => block switch
    {
        ComposeBlock.BlockedByMe => "차단한 사용자",
        ComposeBlock.PeerLeft => "대화를 이어갈 수 없음",
        ComposeBlock.ILeft => "나간 대화방",
        ComposeBlock.OfficialClosed => "이 서비스는 메시지를 받지 않습니다.",
        _ => "",
    };
}
