// Time labels in an explicit zone nine hours ahead of UTC.
namespace SybeTor.Tests;

public class ChatTimeTests
{
    /// <summary>
    /// A fixed nine-hour offset with no daylight rules, so results don't depend on the machine's
    /// zone.
    /// </summary>
    private static readonly TimeZoneInfo Seoul = TimeZoneInfo.CreateCustomTimeZone("UTC+9", TimeSpan.FromHours(9), "UTC+9", "UTC+9");
    private static readonly DateTimeOffset Evening = new(2026, 3, 7, 12, 5, 0, TimeSpan.Zero);

    [Fact]
    public void LabelsTimes()
    {
        Assert.Equal("21:05", ChatTime.Clock(Evening, Seoul));
        Assert.Equal("2026년 3월 7일", ChatTime.DayHeader(Evening, Seoul));
        Assert.Equal("오후 9시 5분", ChatTime.Spoken(Evening, Seoul));
        // Two and three hours later are 23:05 and 00:05 next day here, but 14:05 and 15:05 on one
        // UTC day.
        Assert.False(ChatTime.SameDay(Evening.AddHours(2), Evening.AddHours(3), Seoul));
        Assert.True(ChatTime.SameDay(Evening.AddHours(2), Evening.AddHours(3), TimeZoneInfo.Utc));
    }

    [Fact]
    public void ListShowsClockDateOrYear()
    {
        // One hour later is the same local day, so the clock; three hours later is the next day,
        // so month/day; 300 days later is 1 January 2027, so the year.
        Assert.Equal("21:05", ChatTime.List(Evening, Evening.AddHours(1), Seoul));
        Assert.Equal("3/7", ChatTime.List(Evening, Evening.AddHours(3), Seoul));
        Assert.Equal("2026", ChatTime.List(Evening, Evening.AddDays(300), Seoul));
    }

    [Fact]
    public void SpokenUsesTwelveAtMidnightAndNoon()
    {
        // 15:00 and 03:00 UTC are local midnight and noon, both shown as 12, minutes unpadded.
        Assert.Equal("오전 12시 0분", ChatTime.Spoken(new DateTimeOffset(2026, 3, 7, 15, 0, 0, TimeSpan.Zero), Seoul));
        Assert.Equal("오후 12시 0분", ChatTime.Spoken(new DateTimeOffset(2026, 3, 7, 3, 0, 0, TimeSpan.Zero), Seoul));
    }
}
