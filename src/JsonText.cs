/*
 * Turns a reply string into a JsonObject with Parse, then reads typed values from it by key. Each
 * getter returns a default when the key is missing or holds another JSON kind, instead of
 * throwing.
 */
using System.Text.Json.Nodes;

namespace SybeTor;

/// <summary>JsonObject에서 타입별로 값을 안전하게 꺼내는 헬퍼.</summary>
internal static class JsonText
{
    public static JsonObject Parse(string text)
    {
        // Blank or whitespace-only text gives an empty object, so every later getter returns its
        // default.
        if (string.IsNullOrWhiteSpace(text))
        {
            return new JsonObject();
        }
        // A root that parses but is not an object, such as an array or literal null, raises the
        // 500 failure; malformed text throws from JsonNode.Parse itself.
        return JsonNode.Parse(text) as JsonObject ?? throw new ApiException(500, "invalid_response", "일시적인 오류입니다.");
    }

    public static string? Str(JsonObject obj, string key)
    {
        return obj.TryGetPropertyValue(key, out JsonNode? node) && node is JsonValue v && v.TryGetValue<string>(out string? s) ? s : null;
    }

    public static int Int(JsonObject obj, string key)
    {
        if (obj.TryGetPropertyValue(key, out JsonNode? node) && node is JsonValue v)
        {
            if (v.TryGetValue<int>(out int i)) return i;
            // The cast keeps only the low 32 bits, so 4294967297 becomes 1.
            if (v.TryGetValue<long>(out long l)) return (int)l;
        }
        // Numeric strings like "5" are not converted and also yield 0.
        return 0;
    }

    public static long Long(JsonObject obj, string key, long fallback)
    {
        if (obj.TryGetPropertyValue(key, out JsonNode? node) && node is JsonValue v)
        {
            if (v.TryGetValue<long>(out long l)) return l;
            if (v.TryGetValue<int>(out int i)) return i;
        }
        return fallback;
    }

    public static bool Bool(JsonObject obj, string key)
    {
        return Bool(obj, key, false);
    }

    public static bool Bool(JsonObject obj, string key, bool fallback)
    {
        return obj.TryGetPropertyValue(key, out JsonNode? node) && node is JsonValue v && v.TryGetValue<bool>(out bool b) ? b : fallback;
    }

    public static JsonObject? Obj(JsonObject obj, string key)
    {
        // A present key holding an array, scalar or null also gives null.
        return obj.TryGetPropertyValue(key, out JsonNode? node) ? node as JsonObject : null;
    }

    public static List<JsonObject> Arr(JsonObject obj, string key)
    {
        if (!obj.TryGetPropertyValue(key, out JsonNode? node) || node is not JsonArray arr)
        {
            return new List<JsonObject>();
        }
        List<JsonObject> list = new List<JsonObject>();
        foreach (JsonNode? item in arr)
        {
            // Non-object items and nulls are skipped, so positions may differ from the source
            // array.
            if (item is JsonObject o) list.Add(o);
        }
        return list;
    }
}
