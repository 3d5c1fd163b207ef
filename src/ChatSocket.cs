/*
 * Names the message types used on the live connection: requests the client sends and events the
 * server pushes back.
 */
namespace SybeTor;

public static class ChatSocket
{
    // Client requests
    public const string Auth = "auth";
    public const string MessageSend = "message.send";
    public const string TypingStart = "typing.start";
    public const string TypingStop = "typing.stop";
    public const string Read = "read";

    // Server events
    public const string AuthOk = "auth.ok";
    public const string MessageCreated = "message.created";
    public const string ReadUpdated = "read.updated";
    /// <summary>
    /// A single server event, unlike the separate start and stop requests the client sends.
    /// </summary>
    public const string Typing = "typing";
    public const string ConversationChanged = "conversation.changed";
}
