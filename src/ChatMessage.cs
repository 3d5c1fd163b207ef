/*
 * Immutable message; Delivery defaults to Sent and HiddenForMe to false.
 */
namespace SybeTor;

/// <summary>
/// Record equality compares ImageJpeg by array reference, not by content.
/// </summary>
public sealed record ChatMessage(
    string Id,
    string ClientMsgId,
    string ConversationId,
    string SenderId,
    int Seq,
    MessageKind Kind,
    MessageOrigin Origin,
    string? Body,
    byte[]? ImageJpeg,
    string? ImageUrl,
    string? ReplyToId,
    DateTimeOffset CreatedAt,
    DeliveryState Delivery = DeliveryState.Sent,
    bool HiddenForMe = false);
