namespace SybeTor;

/// 登录后的基础信息。没有匿名 token，没有设备标识。
public sealed record AppSession(string MeId, bool ProfileComplete);

/// 对内容的举报草稿。只含 (uid, msgId)，不接触正文。
public sealed record ReportDraft(string UserId, string MessageId);
