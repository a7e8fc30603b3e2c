using System;

/// <summary>
/// The seasonal events: each runs for a few days around its day, with a sale.
/// </summary>
public static class cEventsManager
{
	public enum EventType
	{
		None,
		NewYear,
		Easter,
		Independence,
		Halloween
	}

	private const int kDaysAround = 3;

	/// <summary>
	/// The day the events are judged on; today while unset (a test or the host may set it).
	/// </summary>
	public static DateTime day;

	public static EventType GetCurrentEventType()
	{
		DateTime today = day == DateTime.MinValue ? DateTime.Today : day;
		if (Near(today, new DateTime(today.Year, 1, 1)) || Near(today, new DateTime(today.Year + 1, 1, 1)))
			return EventType.NewYear;
		if (Near(today, EasterSunday(today.Year)))
			return EventType.Easter;
		if (Near(today, new DateTime(today.Year, 7, 4)))
			return EventType.Independence;
		if (Near(today, new DateTime(today.Year, 10, 31)))
			return EventType.Halloween;
		return EventType.None;
	}

	public static bool IsEventSaleValid()
	{
		return GetCurrentEventType() != EventType.None;
	}

	private static bool Near(DateTime today, DateTime day)
	{
		return Math.Abs((today - day).TotalDays) <= kDaysAround;
	}

	/// <summary>
	/// Easter Sunday of the Gregorian calendar (the anonymous computus).
	/// </summary>
	private static DateTime EasterSunday(int year)
	{
		int a = year % 19, b = year / 100, c = year % 100, d = b / 4, e = b % 4;
		int f = (b + 8) / 25, g = (b - f + 1) / 3, h = (19 * a + b - d - g + 15) % 30;
		int i = c / 4, k = c % 4, l = (32 + 2 * e + 2 * i - h - k) % 7, m = (a + 11 * h + 22 * l) / 451;
		int month = (h + l - 7 * m + 114) / 31, day = (h + l - 7 * m + 114) % 31 + 1;
		return new DateTime(year, month, day);
	}
}
