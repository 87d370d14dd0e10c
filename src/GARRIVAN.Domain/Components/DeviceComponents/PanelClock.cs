namespace GARRIVAN.Domain.Components.DeviceComponents;

using static GARRIVAN.Domain.Repository.DLMdb;

/// <summary>
/// Panel clock settings stored in a clock row; every setter skips equal values so the interface
/// only hears about real changes.
/// </summary>
public class PanelClock : Clock
{
    private ClockRow clockRow;

    internal PanelClock(Project project, ClockRow clockRow) : base(project, clockRow)
    {
        this.clockRow = clockRow;
    }

    /// <summary>
    /// Gets or sets the week day byte.
    /// </summary>
    public byte WeekDayByte
    {
        get => clockRow.WeekDayByte;
        set
        {
            // Returning early on an unchanged value keeps property-changed notifications limited
            // to real edits.
            if (WeekDayByte == value)
            {
                return;
            }

            clockRow.WeekDayByte = value;
            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the DST byte.
    /// </summary>
    public byte DSTByte
    {
        get => clockRow.DSTByte;
        set
        {
            if (DSTByte == value)
            {
                return;
            }

            clockRow.DSTByte = value;
            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the holiday byte.
    /// </summary>
    public byte HolidayByte
    {
        get => clockRow.HolidayByte;
        set
        {
            if (HolidayByte == value)
            {
                return;
            }

            clockRow.HolidayByte = value;
            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the sync inter.
    /// </summary>
    public ushort SyncInter
    {
        get => clockRow.SyncInter;
        set
        {
            // The comparison runs on the getter's value, so a null column reads back as whatever
            // the row accessor returns for it.
            if (SyncInter == value)
            {
                return;
            }

            // Zero is stored as a null column, the project's way of recording a default, rather
            // than as a literal zero.
            if (value == 0)
            {
                clockRow.SetSyncInterNull();
            }
            else
            {
                clockRow.SyncInter = value;
            }

            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the align inter.
    /// </summary>
    public byte AlignInter
    {
        get => clockRow.AlignInter;
        set
        {
            if (AlignInter == value)
            {
                return;
            }

            clockRow.AlignInter = value;
            this.NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Gets or sets the inter offset.
    /// </summary>
    public ushort InterOffset
    {
        get => clockRow.InterOffset;
        set
        {
            if (InterOffset == value)
            {
                return;
            }

            clockRow.InterOffset = value;
            this.NotifyPropertyChanged();
        }
    }
}
