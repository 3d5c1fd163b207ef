/*
 * A failed server call: the HTTP status and the error code, with the user-facing text as Message.
 */
namespace SybeTor;

public sealed class ApiException(int status, string code, string message) : Exception(message)
{
    public int Status { get; } = status;
    public string Code { get; } = code;
}
