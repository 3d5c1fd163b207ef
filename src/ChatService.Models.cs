/*
 * Declares immutable positional records for room sync snapshots, friend request lists and
 * invitation results; each property is read-only and set through the constructor, and equality
 * compares values.
 */
using System.Collections.Generic;

namespace SybeTor;

/// <summary>
/// AcceptsUserMessages is true unless a caller passes false.
/// </summary>
public sealed record SyncMember(string UserId, string Role, string Handle, string DisplayName, string Kind, string LeftAt, string AvatarUrl, bool AcceptsUserMessages = true);

public sealed record SyncRoom(string Id, IReadOnlyList<ChatMessage> Messages, IReadOnlyList<ApiRead> Reads, IReadOnlyList<SyncMember> Members);

public sealed record FriendRequestItem(string Id, ApiUser User);

public sealed record FriendRequestList(IReadOnlyList<FriendRequestItem> Incoming, IReadOnlyList<FriendRequestItem> Outgoing);

public sealed record InviteOpen(string Result, string RequestId, string ConversationId, string UserId);

public sealed record InvitePrompt(string RequestId, string UserId);
