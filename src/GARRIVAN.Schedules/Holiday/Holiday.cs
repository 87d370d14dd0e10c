using GARRIVAN.Schedules.Enums;

namespace GARRIVAN.Schedules.Holiday;

/// <summary>
/// A standard, single-date, yearly-date or relative holiday; ToString renders each kind in its own
/// text form.
/// </summary>
public class Holiday
{
	public Holiday(int id, string name, HolidayEnum type, OrdinalEnum ordinal, int day, int month, int year, bool enabled)
	{
		ID = id;
		Name = name;
		HolidayType = type;
		Ordinal = ordinal;
		Day = day;
		Month = month;
		Year = year;
		IsEnabled = enabled;
	}

	public HolidayEnum HolidayType
	{
		get => _type;
		// Setting the type also resets Ordinal: First for relative holidays, NonOrdinal otherwise,
		// so set Ordinal after the type.
		set
		{
			_type = value;
			Ordinal = value == HolidayEnum.CustomRelative ? OrdinalEnum.First : OrdinalEnum.NonOrdinal;
		}
	}
	public int ID { get; set; }
	public string Name { get; set; }
	public OrdinalEnum Ordinal { get; set; }
	public bool IsEnabled { get; set; }
	public int Day { get; set; }
	public int Month { get => _month; set => _month = value; }
	public int Year { get; set; }

	private HolidayEnum _type;
	private int _month;

	public override string ToString()
	{
		var retStr = String.Empty;

		if (HolidayType == HolidayEnum.SingleOccurrence)
		{
			retStr = ToSingleOccurrenceHolidayString();
		}
		else if (HolidayType == HolidayEnum.CustomDate || HolidayType == HolidayEnum.CustomRelative)
		{
			retStr = ToCustomHolidayString();
		}
		else
		{
			retStr = ToStandardHolidayString();
		}

		return retStr;
	}

	private string ToSingleOccurrenceHolidayString()
	{
		// Month-day-year with no padding, e.g. "4-7-2030".
		return $"{Month.ToString()}-{Day.ToString()}-{Year.ToString()}";
	}

	/// <summary>
	/// Example strings:
	/// "0 0 7 4 * *" just the 7th of April
	/// "0 0 * 4 7 *" for the first weekday of April (the 7th is an arbitrary day of the week)
	/// "0 0 * 4 7#2 *" for the second 7th day of April (the 7 is an arbitrary day of the week)
	/// "0 0 * 4 7L *" for the last 7th day of April (the 7 is an arbitrary day of the week)
	/// </summary>
	/// <returns></returns>
	private string ToCustomHolidayString()
	{
		var retStr = String.Empty;
		if (HolidayType == HolidayEnum.CustomDate)
		{
			retStr = $"0 0 {Day} {Month} * *";
		}
		else if (HolidayType == HolidayEnum.CustomRelative)
		{
			// Because we're using a day of the week for the custom relative date, we can use the Day property to store the day of the week.
			retStr = $"0 0 * {Month} {Day}{OrdinalString()} *";
		}
		return retStr;
	}

	private string OrdinalString()
	{
		var retStr = String.Empty;
		if (Ordinal != OrdinalEnum.NonOrdinal)
		{
			if (Ordinal == OrdinalEnum.Last)
			{
				retStr = "L";
			}
			else
			{
				// The "#n" form uses the enum's numeric value, so that value must equal the
				// occurrence number.
				retStr = $"#{(uint)Ordinal}";
			}
		}

		return retStr;
	}

	private string ToStandardHolidayString()
	{
		// Standard holidays are identified by name only.
		return Name;
	}
}
