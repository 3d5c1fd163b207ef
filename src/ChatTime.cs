/*
 * Formats instants as display labels after converting them into a time zone, the local zone when
 * none is given; day comparisons use the calendar date in that zone.
 */
using System;

namespace SybeTor;

/// Converts times to local display labels.
public static class ChatTime
{
    public static string List(DateTimeOffset instant, DateTimeOffset now, TimeZoneInfo? zone = null)
    {
        zone ??= TimeZoneInfo.Local;
        var value = TimeZoneInfo.ConvertTime(instant, zone).Date;
        var current = TimeZoneInfo.ConvertTime(now, zone).Date;
        // Same day shows a clock, same year shows month/day such as 3/7, and older dates show only
        // the year.
        if (value == current) return Clock(instant, zone);
        if (value.Year == current.Year) return $"{value.Month}/{value.Day}";
        return value.Year.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string Clock(DateTimeOffset instant, TimeZoneInfo? zone = null)
    {
        zone ??= TimeZoneInfo.Local;
        var value = TimeZoneInfo.ConvertTime(instant, zone);
        // 24-hour and zero-padded: 9:05 in the evening gives 21:05.
        return $"{value.Hour:00}:{value.Minute:00}";
    }

    public static string DayHeader(DateTimeOffset instant, TimeZoneInfo? zone = null)
    {
        zone ??= TimeZoneInfo.Local;
        var value = TimeZoneInfo.ConvertTime(instant, zone);
        return $"{value.Year}년 {value.Month}월 {value.Day}일";
    }

    public static string Spoken(DateTimeOffset instant, TimeZoneInfo? zone = null)
    {
        zone ??= TimeZoneInfo.Local;
        var value = TimeZoneInfo.ConvertTime(instant, zone);
        var half = value.Hour < 12 ? "오전" : "오후";
        var hour12 = value.Hour % 12;
        // Hour 0 becomes 오전 12 and hour 13 becomes 오후 1; minutes are not padded.
        if (hour12 == 0) hour12 = 12;
        return $"{half} {hour12}시 {value.Minute}분";
    }

    public static bool SameDay(DateTimeOffset left, DateTimeOffset right, TimeZoneInfo? zone = null)
    {
        zone ??= TimeZoneInfo.Local;
        return TimeZoneInfo.ConvertTime(left, zone).Date == TimeZoneInfo.ConvertTime(right, zone).Date;
    }
}
