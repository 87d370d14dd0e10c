using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain;

/// <summary>
/// A holiday the wireless gateway keeps, over its WirelessHoliday row. A type above 250 marks a
/// custom holiday; ID is the gateway's id, null until the holiday was sent.
/// </summary>
public class WirelessHoliday
{
    internal readonly WirelessHolidayRow holidayRow;

    internal WirelessHoliday(WirelessHolidayRow holidayRow)
    {
        this.holidayRow = holidayRow;
    }

    public int? ID
    {
        get => holidayRow.IsIDNull() ? null : holidayRow.ID;
        set
        {
            if (value == null) holidayRow.SetIDNull();
            else holidayRow.ID = value.Value;
        }
    }

    public string Name => holidayRow.Name;

    public byte Type => holidayRow.Type;

    public byte Ordinal => holidayRow.Ordinal;

    public byte Day => holidayRow.Day;

    public int Month => holidayRow.Month;

    public int Year => holidayRow.Year;
}
