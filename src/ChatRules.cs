/*
 * Client-side validation and parsing helpers: handle, e-mail and password checks, group title
 * suggestion, a revoke time window, web-link extraction from text, and JPEG dimension reading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace SybeTor;

public static class ChatRules
{
    public const int GroupLimit = 20;

    public static string SuggestedGroupTitle(IEnumerable<string> names)
    {
        // Nulls and blank names are dropped after trimming; with none left the title is empty.
        var title = string.Join(", ", names.Select(name => name?.Trim()).Where(name => !string.IsNullOrEmpty(name)));
        // Cut to the first 40 UTF-16 characters, which can split a name partway.
        return title.Length > 40 ? title[..40] : title;
    }

    public static string NormalizedHandle(string raw)
    {
        var value = raw.Trim().ToLowerInvariant();
        return value.StartsWith('@') ? value[1..] : value;
    }

    public static bool IsValidHandle(string raw)
    {
        var value = NormalizedHandle(raw);
        // After stripping one leading @, length must be 3 to GroupLimit (20).
        if (value.Length is < 3 or > GroupLimit) return false;
        return value.All(item => (item >= 'a' && item <= 'z') || (item >= '0' && item <= '9') || item == '_');
    }

    public static string NormalizedEmail(string raw) => raw.Trim().ToLowerInvariant();

    public static bool IsValidEmail(string raw)
    {
        var parts = NormalizedEmail(raw).Split('@');
        if (parts.Length != 2 || parts[0].Length == 0) return false;
        var host = parts[1];
        return host.Contains('.') && !host.StartsWith('.') && !host.EndsWith('.');
    }

    public static bool IsValidPassword(string value)
    {
        if (value.Length is < 8 or > 64) return false;
        // Only ASCII letters and digits count toward the two requirements.
        var hasLetter = value.Any(item => item is (>= 'a' and <= 'z') or (>= 'A' and <= 'Z'));
        var hasNumber = value.Any(item => item is >= '0' and <= '9');
        return hasLetter && hasNumber;
    }

    public static bool CanRevoke(DateTimeOffset sentAt, DateTimeOffset now, bool isMine) =>
        isMine && (now - sentAt).TotalMilliseconds <= 600000d;

    // MARK: - 링크 원시

    private static readonly Regex LinkPattern = new(
        @"https?://[A-Za-z0-9\-._~:/?#\[\]@!$&'()*+,;=%]+",
        RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

    public static IReadOnlyList<TextLink> LinkSpans(string body)
    {
        var spans = new List<TextLink>();
        foreach (Match match in LinkPattern.Matches(body))
        {
            var url = match.Value;
            while (url.Length > 0 && ".,;:!?)]}".Contains(url[^1])) url = url[..^1];
            if (url.Length == 0) continue;
            spans.Add(new TextLink(match.Index, match.Index + url.Length, url));
        }
        return spans;
    }

    // MARK: - JPEG 크기 추정

    /// JPEG 바이트에서 고유 크기를 구한다. 실패하면 (1, 1).
    public static (int Width, int Height) JpegSize(byte[] bytes)
    {
        static (int Width, int Height) Invalid() => (1, 1);
        if (bytes.Length < 4 || bytes[0] != 0xFF || bytes[1] != 0xD8) return Invalid();
        var i = 2;
        // Keeping i + 8 inside the array lets a frame header read its size bytes without going out
        // of bounds.
        while (i + 8 < bytes.Length)
        {
            if (bytes[i] != 0xFF) { i++; continue; }
            var marker = bytes[i + 1];
            if (marker == 0x01 || marker == 0xD8 || (marker >= 0xD0 && marker <= 0xD9)) { i += 2; continue; }
            var length = (bytes[i + 2] << 8) | bytes[i + 3];
            if (marker is 0xC0 or 0xC1 or 0xC2)
            {
                // In a start-of-frame segment, i+4 is the sample precision, then height and width
                // follow as big-endian 16-bit values.
                var height = (bytes[i + 5] << 8) | bytes[i + 6];
                var width = (bytes[i + 7] << 8) | bytes[i + 8];
                return (Math.Max(width, 1), Math.Max(height, 1));
            }
            // A length under 2 is invalid and would not move i past the marker.
            if (length < 2) break;
            i += 2 + length;
        }
        return Invalid();
    }
}
