/*
 * Converts holiday records read through ILMBRApi into Holiday objects and sends Holiday changes
 * back. Every read path builds a Holiday the same way: a null day or year becomes 0, and any
 * enable value other than "0" counts as enabled. The type and ordinal are read back from the
 * record by GetHolidayType and GetOrdinal. SendHoliday is the single write path: it returns the
 * holiday as the API echoes it. The batch, enable and disable methods all go through SendHoliday,
 * one holiday at a time in order.
 */
using GARRIVAN.LMBRAPI;
using GARRIVAN.Schedules.Enums;

namespace GARRIVAN.Schedules.Holiday;

public class HolidayManager : IHolidayManager
{
	public HolidayManager() { }

	public async Task<Holiday> GetCustomHoliday(ILMBRApi consumer, int holidayID, CancellationToken cancellationToken = default)
	{
		var h = await consumer.GetCustomHoliday(holidayID, cancellationToken);
		// The Holiday constructor sets HolidayType before Ordinal, so the type setter's default
		// ordinal is overwritten by the one GetOrdinal parsed.
		return new Holiday(h.id, h.name, GetHolidayType(h), GetOrdinal(h), h.day ?? 0, h.month, h.year ?? 0, h.enable.Equals("0") ? false : true);
	}

	public async Task<Holiday> GetDefaultHoliday(ILMBRApi consumer, int holidayID, CancellationToken cancellationToken = default)
	{
		var h = await consumer.GetDefaultHoliday(holidayID, cancellationToken);
		return new Holiday(h.id, h.name, GetHolidayType(h), GetOrdinal(h), h.day ?? 0, h.month, h.year ?? 0, h.enable.Equals("0") ? false : true);
	}

	public async Task<IEnumerable<Holiday>> GetAllHolidays(ILMBRApi consumer, CancellationToken cancellationToken = default)
	{
		// Select is lazy, so new Holiday objects are built each time the result is enumerated.
		return (await consumer.GetAllHolidays(cancellationToken)).Select(h => new Holiday(h.id, h.name, GetHolidayType(h), GetOrdinal(h), h.day ?? 0, h.month, h.year ?? 0, h.enable.Equals("0") ? false : true));
	}

	public async Task<IEnumerable<Holiday>> GetCustomHolidays(ILMBRApi consumer, CancellationToken cancellationToken = default)
	{
		return (await consumer.GetCustomHolidays(cancellationToken)).Select(h => new Holiday(h.id, h.name, GetHolidayType(h), GetOrdinal(h), h.day ?? 0, h.month, h.year ?? 0, h.enable.Equals("0") ? false : true));
	}

	public async Task<IEnumerable<Holiday>> GetDefaultHolidays(ILMBRApi consumer, CancellationToken cancellationToken = default)
	{
		return (await consumer.GetDefaultHolidays(cancellationToken)).Select(h => new Holiday(h.id, h.name, GetHolidayType(h), GetOrdinal(h), h.day ?? 0, h.month, h.year ?? 0, h.enable.Equals("0") ? false : true));
	}

	public async Task<bool> DeleteHoliday(ILMBRApi consumer, int holidayID, CancellationToken cancellationToken = default)
	{
		return await consumer.DeleteHoliday(holidayID, cancellationToken);
	}

	public async Task<List<Holiday>> SendHolidays(ILMBRApi consumer, IEnumerable<Holiday> holidays, CancellationToken cancellationToken = default)
	{
		var responseHolidays = new List<Holiday>();
		foreach (var holiday in holidays)
		{
			// Each send is awaited before the next starts; if one throws, the exception propagates
			// and the holidays already sent are not returned.
			responseHolidays.Add(await SendHoliday(consumer, holiday, cancellationToken).ConfigureAwait(false));
		}
		return responseHolidays;
	}

	public async Task<Holiday> SendHoliday(ILMBRApi consumer, Holiday holiday, CancellationToken cancellationToken = default)
	{

		WebApiHoliday h;
		// For standard holidays, only the ID and the enabled flag are sent; the other fields are
		// not sent.
		if (holiday.HolidayType.IsStandardHoliday())
		{
			h = await consumer.SetDefaultHoliday(holiday.ID, holiday.IsEnabled, cancellationToken);
		}
		else if (holiday.ID >= 0)
		{
			h = await consumer.EditHoliday(ConvertToWebApiHoliday(holiday), cancellationToken).ConfigureAwait(false);
		}
		else
		{
			h = await consumer.AddHoliday(ConvertToWebApiHoliday(holiday), cancellationToken).ConfigureAwait(false);
		}

		// The result comes from the API's response, not from the holiday passed in, so it carries
		// any ID the API assigned.
		return new Holiday(h.id, h.name, GetHolidayType(h), GetOrdinal(h), h.day ?? 0, h.month, h.year ?? 0, h.enable.Equals("0") ? false : true);
	}

	public async Task EnableHolidays(ILMBRApi consumer, IEnumerable<Holiday> holidays, CancellationToken cancellationToken = default)
	{
		foreach (var h in holidays)
		{
			await EnableHoliday(consumer, h, cancellationToken).ConfigureAwait(false);
		}
	}

	public async Task DisableHolidays(ILMBRApi consumer, IEnumerable<Holiday> holidays, CancellationToken cancellationToken = default)
	{
		foreach (var h in holidays)
		{
			await DisableHoliday(consumer, h, cancellationToken).ConfigureAwait(false);
		}
	}

	public async Task EnableHoliday(ILMBRApi consumer, Holiday h, CancellationToken cancellationToken = default)
	{
		// The caller's Holiday is changed before the send, so it stays enabled even if the send
		// throws.
		h.IsEnabled = true;
		await SendHoliday(consumer, h, cancellationToken).ConfigureAwait(false);
	}

	public async Task DisableHoliday(ILMBRApi consumer, Holiday h, CancellationToken cancellationToken = default)
	{
		h.IsEnabled = false;
		await SendHoliday(consumer, h, cancellationToken).ConfigureAwait(false);
	}

	private WebApiHoliday ConvertToWebApiHoliday(Holiday h)
	{
		// Year 9999 marks a CustomDate so GetHolidayType can recognise it on the way back. Day
		// fills both day and day_of_week. For example, CustomRelative with Ordinal Second and Day
		// 3 sends ordinal "1", occurrence_of_month "2" and day_of_week 3.
		return new WebApiHoliday
		{
			name = h.Name,
			id = h.ID,
			day = h.Day,
			month = h.Month,
			year = h.HolidayType == HolidayEnum.CustomDate ? 9999 : h.Year,
			enable = h.IsEnabled ? "1" : "0",
			ordinal = h.Ordinal != OrdinalEnum.NonOrdinal ? "1" : "0",
			day_of_week = h.Day,
			occurrence_of_month = h.Ordinal.OrdinalString(),
		};
	}

	/// <summary>
	/// The order of the checks matters: an ordinal record is relative even if its year is 9999,
	/// then 9999 means CustomDate, and then any other year means SingleOccurrence. With no year,
	/// the ID itself is cast to the type, so ordinal "0", year null and id 5 gives (HolidayEnum)5.
	/// </summary>
	private HolidayEnum GetHolidayType(WebApiHoliday holiday)
	{
		if (holiday.ordinal == "1")
			return HolidayEnum.CustomRelative;
		if (holiday.year == 9999)
			return HolidayEnum.CustomDate;
		if (holiday.year.HasValue)
			return HolidayEnum.SingleOccurrence;
		return (HolidayEnum)holiday.id;
	}

	/// <summary>
	/// This is the inverse of OrdinalString below; an empty or unknown token maps to NonOrdinal.
	/// </summary>
	private OrdinalEnum GetOrdinal(WebApiHoliday holiday)
	{
		return holiday.occurrence_of_month switch
		{
			"1" => OrdinalEnum.First,
			"2" => OrdinalEnum.Second,
			"3" => OrdinalEnum.Third,
			"4" => OrdinalEnum.Fourth,
			"L" => OrdinalEnum.Last,
			_ => OrdinalEnum.NonOrdinal,
		};
	}
}

internal static class OrdinalEnumExtensions
{
	/// <summary>
	/// This yields bare tokens for the API ("1" to "4" or "L"), unlike the "#n" cron suffix that
	/// Holiday builds. NonOrdinal gives an empty string.
	/// </summary>
	public static string OrdinalString(this OrdinalEnum ordinal)
	{
		return ordinal switch
		{
			OrdinalEnum.First => "1",
			OrdinalEnum.Second => "2",
			OrdinalEnum.Third => "3",
			OrdinalEnum.Fourth => "4",
			OrdinalEnum.Last => "L",
			_ => String.Empty,
		};
	}
}
