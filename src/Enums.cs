/*
 * Four enums; each first member is zero, so default(T) picks it.
 */
namespace SybeTor;

public enum MessageKind { Text, Image, Audio, System }

public enum MessageOrigin { User, Bot }

public enum DeliveryState { Sending, Sent, Failed }

public enum FriendState { Pending, Accepted }
