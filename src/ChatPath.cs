/*
 * Builds the relative request paths for the server API under /v1, one static method per endpoint.
 * Free-text inputs such as invite codes, handles and the sync cursor go through Query for
 * percent-encoding, while ids are appended as given. Messages is the only builder that assembles
 * an optional query string from several parts.
 */
using System;

namespace SybeTor;

public static class ChatPath
{
    public static string Register() => "/v1/auth/register";
    public static string RegisterVerify() => "/v1/auth/register/verify";
    public static string Login() => "/v1/auth/login";
    public static string PasswordCode() => "/v1/auth/password/code";
    public static string PasswordReset() => "/v1/auth/password/reset";
    public static string MePassword() => "/v1/me/password";
    public static string Refresh() => "/v1/auth/refresh";
    public static string Logout() => "/v1/auth/logout";
    public static string Me() => "/v1/me";
    public static string Devices() => "/v1/me/devices";
    public static string MyInvite() => "/v1/me/invite";
    /// <summary>
    /// The code becomes one escaped path segment, so a slash inside it is sent as %2F rather than
    /// splitting the path.
    /// </summary>
    public static string OpenInvite(string code) => "/v1/invites/" + Query(code);
    public static string Users(string handle) => "/v1/users?handle=" + Query(handle);
    public static string FriendRequests() => "/v1/friend-requests";
    public static string FriendAccept(string id) => "/v1/friend-requests/" + id + "/accept";
    public static string FriendReject(string id) => "/v1/friend-requests/" + id + "/reject";
    public static string Friend(string userId) => "/v1/friends/" + userId;
    public static string Blocks() => "/v1/blocks";
    public static string Unblock(string userId) => "/v1/blocks/" + userId;
    public static string Conversations() => "/v1/conversations";
    public static string Members(string id) => "/v1/conversations/" + id + "/members";
    public static string RemoveMember(string id, string userId) => "/v1/conversations/" + id + "/members/" + userId;
    public static string Leave(string id) => "/v1/conversations/" + id + "/leave";
    public static string Conversation(string id) => "/v1/conversations/" + id;

    /// <summary>
    /// Adds after_seq and before_seq only when given, joined by &amp;; with neither the path has no
    /// '?'. Example: id c1, after 10, before 20 gives
    /// /v1/conversations/c1/messages?after_seq=10&amp;before_seq=20, and after alone gives
    /// ?after_seq=10.
    /// </summary>
    public static string Messages(string id, int? after, int? before)
    {
        var items = new List<string>();
        if (after is not null) items.Add("after_seq=" + after);
        if (before is not null) items.Add("before_seq=" + before);
        var query = items.Count == 0 ? "" : "?" + string.Join("&", items);
        return "/v1/conversations/" + id + "/messages" + query;
    }

    public static string Read(string id) => "/v1/conversations/" + id + "/read";
    public static string Uploads() => "/v1/uploads";
    public static string Images(string id) => "/v1/conversations/" + id + "/images";
    public static string Hide(string id) => "/v1/messages/" + id + "/hide";
    public static string DeleteMessage(string id) => "/v1/messages/" + id + "/delete";
    public static string Reports() => "/v1/reports";
    public static string Sync(string after) => "/v1/sync?after=" + Query(after);
    public static string Follow(string id) => "/v1/official-accounts/" + id + "/follow";
    public static string OfficialLink(string id) => "/v1/official-accounts/" + id + "/link";
    /// <summary>
    /// Uri.EscapeDataString percent-encodes reserved characters, so "a b@c" becomes "a%20b%40c"; a
    /// null value throws ArgumentNullException.
    /// </summary>
    public static string Query(string value) => Uri.EscapeDataString(value);
}
