/*
 * Checks SharedKernel helpers by example: date ranges and labels, string and value checks, paging,
 * HubDataRequest timing, identifier generation, and the HTTP status that exceptions carry.
 * HubTimeout is a static setting, so the test that changes it restores 5 in finally for the tests
 * after it.
 */
using SharedKernel;
using SharedKernel.Common.Exceptions;
using SharedKernel.Common.Extensions;
using SharedKernel.Common.Identifiers;
using SharedKernel.Common.Requests;
using SharedKernel.Common.Responses;
using SharedKernel.Domain.Enums;

namespace StreamSync.Tests;

public class DateTimeExtensionsTests
{
    // 2024-05-15 is a Wednesday; the range 15th-24th holds 10 days. 2023-05-17 is the first Wednesday on or after 2023-05-15.
    [Theory]
    [InlineData(EPeriodType.PreviousYear, ECalendarType.ByDay, "2024-05-15", "2024-05-24", "2023-05-15", "2023-05-24")]
    [InlineData(EPeriodType.PreviousYear, ECalendarType.ByDayOfWeek, "2024-05-15", "2024-05-24", "2023-05-17", "2023-05-26")]
    [InlineData(EPeriodType.CustomPeriod, ECalendarType.ByDay, "2024-05-15", "2024-05-24", "2024-05-05", "2024-05-14")]
    [InlineData(EPeriodType.CustomPeriod, ECalendarType.ByDayOfWeek, "2024-05-15", "2024-05-24", "2024-05-01", "2024-05-10")]
    [InlineData(EPeriodType.CustomPeriod, ECalendarType.ByDay, "2024-05-15", "2024-05-10", "2024-05-14", "2024-05-09")]
    public void GetPreviousDateRange_shifts_by_period_and_calendar_type(EPeriodType period, ECalendarType calendar,
        string start, string end, string expectedStart, string expectedEnd)
    {
        // From the data: CustomPeriod with ByDay gives the ten days just before the start, 05-05
        // to 05-14. ByDayOfWeek moves that back to 05-01, the Wednesday two weeks before the 15th.
        // When the end comes before the start (15th to 10th), the result stays reversed and each
        // end moves one day earlier.
        var range = DateTimeExtensions.GetPreviousDateRange(period, calendar, DateTime.Parse(start), DateTime.Parse(end));

        Assert.Equal((DateTime.Parse(expectedStart), DateTime.Parse(expectedEnd)), range);
    }

    [Theory]
    [InlineData(999, "999ms")]
    [InlineData(1500, "1s500ms")]
    [InlineData(60_000, "1m")]
    [InlineData(61_000, "1m1s")]
    [InlineData(60_001, "1m0s1ms")]
    public void FormatElapsed_drops_zero_parts(int milliseconds, string expected)
    {
        // Trailing zero parts are dropped, so 60000 gives 1m. An inner zero is kept when a smaller
        // part follows, so 60001 gives 1m0s1ms.
        Assert.Equal(expected, DateTimeExtensions.FormatElapsed(TimeSpan.FromMilliseconds(milliseconds)));
    }

    [Theory]
    [InlineData(30, "30s")]
    [InlineData(5 * 60, "5m")]
    [InlineData(3 * 3600, "3h")]
    [InlineData(2 * 86400, "2d")]
    [InlineData(14 * 86400, "2sem")]
    [InlineData(60 * 86400, "2M")]
    [InlineData(400 * 86400, "1A")]
    public void ToTimeSnap_labels_each_band(int secondsAgo, string expected)
    {
        // 14 days ago gives 2sem, 60 days gives 2M and 400 days gives 1A.
        Assert.Equal(expected, DateTimeExtensions.ToTimeSnap(DateTime.UtcNow.AddSeconds(-secondsAgo)));
    }

    [Theory]
    [InlineData(1, 1, 1, 1)]
    [InlineData(16, 3, 2, 2)]
    [InlineData(31, 5, 3, 2)]
    public void GetWeekDecadeFortnight_keeps_day_31_in_the_third_decade(int day, int week, int decade, int fortnight)
    {
        // In May 2024, day 16 falls in week 3, decade 2 and fortnight 2. Day 31 would start a
        // fourth ten-day block, but it stays in decade 3.
        Assert.Equal((week, decade, fortnight), DateTimeExtensions.GetWeekDecadeFortnight(new DateOnly(2024, 5, day)));
    }

    [Fact]
    public void GetMonthRange_spans_whole_months_before_the_date()
    {
        // Two whole months before March 2024 run from January 1 to February 29, since 2024 is a
        // leap year.
        Assert.Equal((new DateOnly(2024, 1, 1), new DateOnly(2024, 2, 29)), DateTimeExtensions.GetMonthRange(new DateOnly(2024, 3, 10), 2));
    }

    [Fact]
    public void BuildCron_puts_a_star_for_blank_parts()
    {
        // Empty, whitespace-only and null parts all become *, and " 5 " is trimmed to 5.
        Assert.Equal("0 * * 5 *", DateTimeExtensions.BuildCron("0", " ", "", " 5 ", null!));
    }
}

public class StringAndValidationTests
{
    [Fact]
    public void OnlyNumbers_and_FormatAsQueryParams()
    {
        Assert.Equal("11987654321", "(11) 98765-4321".OnlyNumbers());
        Assert.Equal(string.Empty, ((string?)null).OnlyNumbers());
        Assert.Equal("id=1&id=2&id=3", StringExtensions.FormatAsQueryParams([1, 2, 3], ",", "id"));
        // An empty list still gives the key, with an empty value.
        Assert.Equal("id=", StringExtensions.FormatAsQueryParams([], ",", "id"));
    }

    [Fact]
    public void ToBase64_keeps_accented_letters()
    {
        Assert.Equal("Ação São João", System.Text.Encoding.UTF8.GetString(Convert.FromBase64String("Ação São João".ToBase64())));
    }

    [Theory]
    [InlineData("Numeric", "12", true)]
    [InlineData("numeric", "1.5", false)]
    [InlineData("Double", "1.5", true)]
    [InlineData("Decimal", "abc", false)]
    [InlineData("Boolean", "true", true)]
    [InlineData("DateTime", "2024-05-15", true)]
    [InlineData("Text", "", true)]
    [InlineData("Enums", "1", false)]
    [InlineData(" ", "1", false)]
    public void Validar_checks_the_value_by_type(string type, string value, bool expected)
    {
        // An unknown type such as Enums, or a blank one, gives false. Text accepts even an empty
        // value.
        Assert.Equal(expected, ValidatorTypeExtensions.Validar(type, value));
    }
}

public class EnvelopeAndIdentifierTests
{
    [Theory]
    [InlineData(51, 3)]
    [InlineData(50, 2)]
    public void PagedResponse_TotalPages_rounds_up(int totalCount, int pages)
    {
        var page = new PagedResponse<int[]>([], true, "Record", null!, null!, totalCount, 1, 25);

        // 51 items at 25 per page need 3 pages, while 50 items need exactly 2.
        Assert.Equal(pages, page.TotalPages);
    }

    [Fact]
    public void HubDataRequest_takes_its_timeout_and_expiry_from_HubTimeout()
    {
        try
        {
            Configuration.HubTimeout = "7";
            DateTimeOffset before = DateTimeOffset.UtcNow;
            var request = new HubDataRequest("u", "f", "g", "GetVersionCommand", "", "");

            // HubTimeout is read as whole seconds when the request is built, and ExpiresAt is the
            // build time plus that timeout.
            Assert.Equal(TimeSpan.FromSeconds(7), request.Timeout);
            Assert.InRange(request.ExpiresAt!.Value, before.AddSeconds(7), DateTimeOffset.UtcNow.AddSeconds(7));

            Configuration.HubTimeout = "soon";
            // A value that is not a number makes construction throw.
            Assert.Throws<FormatException>(() => new HubDataRequest("u", "f", "g", "GetVersionCommand", "", ""));
        }
        finally
        {
            Configuration.HubTimeout = "5";
        }
    }

    [Fact]
    public void Generate_makes_upper_case_version_7_ids_and_six_character_passwords()
    {
        string uid = Generate.NewUID();

        Assert.Equal(7, Guid.Parse(uid).Version);
        Assert.Equal(uid.ToUpperInvariant(), uid);
        Assert.Matches("^[A-Za-z0-9]{6}$", Generate.NewPassword());
        // NewTID lies within one second before DateTime.UtcNow.Ticks, or at most 999 ticks after
        // it.
        Assert.InRange(Generate.NewTID() - DateTime.UtcNow.Ticks, -TimeSpan.TicksPerSecond, 999);
    }

    [Fact]
    public void Conflict_maps_to_409_and_other_app_exceptions_to_500()
    {
        AppException conflict = new ConflictException("taken");

        Assert.Equal(409, conflict.StatusCode);
        Assert.Equal(500, new PlainAppException().StatusCode);
    }

    /// <summary>
    /// A bare subclass that sets only the message, used to see the default status code.
    /// </summary>
    private sealed class PlainAppException() : AppException("failed");
}
