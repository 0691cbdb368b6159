/*
 * Date and time helpers: short relative and elapsed-time labels, month boundaries, and comparison
 * windows shifted back by a month, a year or their own length, optionally aligned so the start
 * shares the reference weekday. GetPreviousDateRange picks among these shifts by period and
 * calendar type. No state is kept between calls. ToTimeSnap and RangeOldPeriodOfTheDay read the
 * UTC clock, and the rest depend only on their arguments.
 */
using SharedKernel.Domain.Enums;

namespace SharedKernel.Common.Extensions;

public static class DateTimeExtensions
{
    /// <summary>
    /// Subtracts value from UtcNow with no Kind conversion and picks one bucket, rounded by the "0"
    /// format: seconds under a minute, then minutes, hours, days, weeks ("sem", days/7), months
    /// ("M", days/30), else years ("A", days/365). For example, 10 days is over 7 and under 31, so
    /// 10/7 gives "1sem".
    /// </summary>
    public static string ToTimeSnap(DateTime value)
    {
        TimeSpan elapsed = DateTime.UtcNow - value;

        if (elapsed.TotalSeconds < 60)
            return $"{elapsed.TotalSeconds:0}s";
        if (elapsed.TotalMinutes > 1 && elapsed.TotalMinutes < 60)
            return $"{elapsed.TotalMinutes:0}m";
        if (elapsed.TotalHours > 1 && elapsed.TotalHours < 24)
            return $"{elapsed.TotalHours:0}h";
        if (elapsed.TotalDays > 1 && elapsed.TotalDays < 7)
            return $"{elapsed.TotalDays:0}d";
        if (elapsed.TotalDays > 7 && elapsed.Days < 31)
            return ((elapsed.TotalDays / 7).ToString("0") + "sem");
        if (elapsed.TotalDays > 30 && elapsed.Days < 365)
            return ((elapsed.TotalDays / 30).ToString("0") + "M");

        return ((elapsed.TotalDays / 365).ToString("0") + "A");
    }

    /// <summary>
    /// Floors to whole milliseconds and drops zero parts, and minutes never roll into hours. For
    /// example, 61,500 ms gives 61 s and 500 ms, then 1 min and 1 s, so "1m1s500ms", while 120,000
    /// ms gives "2m".
    /// </summary>
    public static string FormatElapsed(TimeSpan elapsed)
    {
        var totalMs = (long)Math.Floor(elapsed.TotalMilliseconds);

        if (totalMs < 1000) return $"{totalMs}ms";

        long totalS = totalMs / 1000;
        long ms = totalMs % 1000;

        if (totalS < 60)
            return ms == 0 ? $"{totalS}s" : $"{totalS}s{ms}ms";

        long min = totalS / 60;
        long s = totalS % 60;

        return (s, ms) switch
        {
            (0, 0) => $"{min}m",
            (_, 0) => $"{min}m{s}s",
            _ => $"{min}m{s}s{ms}ms",
        };
    }

    public static DateOnly LastDayMonth(this DateOnly date)
    {
        return new DateOnly(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
    }

    /// <summary>
    /// Uses date only for its month length. The window is anchored to today in UTC, running from
    /// daysInMonth + 1 days back to yesterday, both cut to midnight, so a 30-day month gives 31
    /// days ending yesterday.
    /// </summary>
    public static (DateTime StartDate, DateTime EndDate) RangeOldPeriodOfTheDay(DateTime date)
    {
        DateTime today = DateTime.UtcNow;

        int daysInMonth = DateTime.DaysInMonth(date.Year, date.Month);

        DateTime startDate = today.AddDays(-daysInMonth - 1);
        DateTime endDate = today.AddDays(-1);

        return (new DateTime(startDate.Year, startDate.Month, startDate.Day), new DateTime(endDate.Year, endDate.Month, endDate.Day));
    }

    public static (DateOnly StartDate, DateOnly EndDate) GetMonthDateRange(DateOnly date)
    {
        DateOnly startDate = new DateOnly(date.Year, date.Month, 1);
        DateOnly endDate = new DateOnly(date.Year, date.Month, DateTime.DaysInMonth(date.Year, date.Month));
        return (startDate, endDate);
    }

    /// <summary>
    /// End is the last tick of the last day, so every time on that day falls inside the range.
    /// </summary>
    public static (DateTime StartDate, DateTime EndDate) GetMonthDateRange(DateTime date)
    {
        DateTime startDate = new DateTime(date.Year, date.Month, 1);
        DateTime endDate = startDate.AddMonths(1).AddTicks(-1);
        return (startDate, endDate);
    }

    /// <summary>
    /// Steps back a month, then walks backward up to six days until the weekday matches
    /// referenceDate, and spans as many days as referenceDate's month has. If that day last month
    /// was a Sunday and the reference is a Wednesday, the start moves back four days.
    /// </summary>
    public static (DateOnly StartDate, DateOnly EndDate) GetPreviousMonthAlignedWeekRange(DateOnly referenceDate)
    {
        DateOnly previousMonth = referenceDate.AddMonths(-1);

        while (referenceDate.DayOfWeek != previousMonth.DayOfWeek)
        {
            previousMonth = previousMonth.AddDays(-1);
        }

        int daysInReferenceMonth = DateTime.DaysInMonth(referenceDate.Year, referenceDate.Month);
        DateOnly endDate = previousMonth.AddDays(daysInReferenceMonth - 1);

        return (previousMonth, endDate);
    }

    /// <summary>
    /// Works like the monthly version but starts from a year back and walks forward, so the start
    /// is the first date on or after referenceDate.AddYears(-1) that has referenceDate's weekday.
    /// </summary>
    public static (DateOnly StartDate, DateOnly EndDate) GetPreviousYearAlignedWeekRange(DateOnly referenceDate)
    {
        DateOnly previousYear = referenceDate.AddYears(-1);

        while (referenceDate.DayOfWeek != previousYear.DayOfWeek)
        {
            previousYear = previousYear.AddDays(1);
        }

        int daysInReferenceMonth = DateTime.DaysInMonth(referenceDate.Year, referenceDate.Month);
        DateOnly endDate = previousYear.AddDays(daysInReferenceMonth - 1);

        return (previousYear, endDate);
    }

    public static DateTime GetPreviousYearAlignedDayWeek(DateOnly referenceDate)
    {
        DateTime refDateTime = new DateTime(referenceDate.Year, referenceDate.Month, referenceDate.Day);
        DateTime previousYear = refDateTime.AddYears(-1);

        while (refDateTime.DayOfWeek != previousYear.DayOfWeek)
        {
            previousYear = previousYear.AddDays(1);
        }

        return previousYear;
    }

    /// <summary>
    /// Steps back dayCount days, walks further back to referenceDate's weekday and spans dayCount
    /// days, keeping the time of day. With dayCount 7 the first step already lands on the weekday,
    /// giving the week that ends the day before.
    /// </summary>
    public static (DateTime StartDate, DateTime EndDate) GetPreviousAlignedWeekRange(DateTime referenceDate, int dayCount)
    {
        DateTime previousDate = referenceDate.AddDays(-dayCount);

        while (referenceDate.DayOfWeek != previousDate.DayOfWeek)
        {
            previousDate = previousDate.AddDays(-1);
        }

        DateTime endDate = previousDate.AddDays(dayCount - 1);

        return (previousDate, endDate);
    }

    /// <summary>
    /// Takes the same date last year and spans that month's day count; no weekday alignment.
    /// </summary>
    public static (DateTime StartDate, DateTime EndDate) GetPreviousYearPeriod(DateTime referenceDate)
    {
        DateTime previousYear = referenceDate.AddYears(-1);
        int daysInMonth = DateTime.DaysInMonth(previousYear.Year, previousYear.Month);
        DateTime endDate = previousYear.AddDays(daysInMonth - 1);

        return (previousYear, endDate);
    }

    public static (DateTime StartDate, DateTime EndDate) GetPreviousDateRange(
    EPeriodType periodType,
    ECalendarType calendarType,
    DateTime startDate,
    DateTime endDate)
    {
        // This one-day shift is returned for other period or calendar types and for a custom
        // period whose length is not positive.
        DateTime prevStart = startDate.AddDays(-1);
        DateTime prevEnd = endDate.AddDays(-1);

        int periodLength = (endDate - startDate).Days + 1;

        // 🟢 ANO ANTERIOR
        if (periodType == EPeriodType.PreviousYear)
        {
            switch (calendarType)
            {
                case ECalendarType.ByDay:
                    prevStart = startDate.AddYears(-1);
                    prevEnd = endDate.AddYears(-1);
                    break;

                // Start is the first day on or after startDate last year with its weekday; the span
                // is kept, so the end shares endDate's weekday.
                case ECalendarType.ByDayOfWeek:
                    // The aligned date minus startDate.Date is a whole-day offset, so startDate's
                    // time of day is kept.
                    prevStart = startDate.Add(GetPreviousYearAlignedDayWeek(DateOnly.FromDateTime(startDate)) - startDate.Date);
                    prevEnd = endDate.Add(prevStart - startDate);
                    break;
            }
            return (prevStart, prevEnd);
        }

        // 🟢 CUSTOMIZADO (Deslocamento no Tempo)
        if (periodType == EPeriodType.CustomPeriod && periodLength > 0)
        {
            switch (calendarType)
            {
                case ECalendarType.ByDay:
                    // Keeps the same length and ends the day before startDate: a 10-day period
                    // starts 10 days earlier and ends 1 day earlier.
                    prevStart = startDate.AddDays(-periodLength);
                    prevEnd = prevStart.AddDays(periodLength - 1);
                    break;

                case ECalendarType.ByDayOfWeek:
                    (prevStart, prevEnd) = GetPreviousAlignedWeekRange(startDate, periodLength);
                    break;
            }
        }

        return (prevStart, prevEnd);
    }

    public static (int week, int decade, int fortnight) GetWeekDecadeFortnight(DateOnly date)
    {
        // Example: day 22 gives week 4, decade 3 and fortnight 2, and day 29 gives week 5.
        int day = date.Day;

        // Quinzena: 1 = dias 1–15, 2 = 16–fim
        int fortnight = day <= 15 ? 1 : 2;

        // Semana do mês (1–5)
        int week = ((day - 1) / 7) + 1;

        // Decênio (1–3) – sempre dentro do mesmo mês
        int decade = ((day - 1) / 10) + 1;

        if (decade > 3)
            decade = 3; // o dia 31 pertence ao terceiro decênio

        return (week, decade, fortnight);
    }


    /// <summary>
    /// Covers the given number of whole months before date's month, excluding that month. A value
    /// of 3 gives the first day three months back through the last day of the previous month, and 0
    /// gives an end before the start.
    /// </summary>
    public static (DateOnly startDate, DateOnly endDate) GetMonthRange(DateOnly date, int months)
    {
        DateOnly firstDayOfMonth = new DateOnly(date.Year, date.Month, 1);
        DateOnly startDate = firstDayOfMonth.AddMonths(-months);
        DateOnly endDate = firstDayOfMonth.AddDays(-1);
        return (startDate, endDate);
    }

    /// <summary>
    /// Blank fields become "*" and others are trimmed, then joined by spaces in the given order:
    /// ("0", "8", "", " ", "1") gives "0 8 * * 1".
    /// </summary>
    public static string BuildCron(string minuto, string hora, string diaMes, string mes, string diaSemana)
    {
        return $"{NormalizeCronPart(minuto)} {NormalizeCronPart(hora)} {NormalizeCronPart(diaMes)} {NormalizeCronPart(mes)} {NormalizeCronPart(diaSemana)}";
    }

    private static string NormalizeCronPart(string value)
    {
        return string.IsNullOrWhiteSpace(value) ? "*" : value.Trim();
    }
}
