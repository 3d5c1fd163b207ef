/*
 * Contract for persisting a StoredSession: load (possibly null), save, clear.
 */
namespace SybeTor;

public interface ITokenStore
{
    StoredSession? Load();
    void Save(StoredSession session);
    void Clear();
}
