/*
 * Wraps a daylighting row as a bindable photocell component. The current level is held only in
 * memory and is never written to the row. The time and change-of-value update settings are stored
 * as null when they equal their defaults (30 and 100), and the change-of-value setting is raised
 * to at least 3. GroupId links the row to a network group obtained from the project. AddGroup,
 * RemoveGroup and Delete commit their edits with AcceptChanges immediately, while the plain
 * setters leave their changes pending.
 */
namespace GARRIVAN.Domain.Components.DeviceComponents;

using static GARRIVAN.Domain.Repository.DLMdb;
using GARRIVAN.DeviceTypes;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using GARRIVAN.Domain.Components.RoomComponents;

public class Photocell : DeviceComponent, INotifyPropertyChanged
{
    /// <summary>
    /// These defaults are stored by the update setters as null rather than as values.
    /// </summary>
    private const byte DefaultMinimumCOVUpdate = 100;
    private const byte DefaultMinimumTimeUpdate = 30;

    internal readonly DaylightingRow daylightingRow;
    private ushort currentLevel;

    internal Photocell(Project project, DaylightingRow daylightingRow) : base(project)
    {
        this.daylightingRow = daylightingRow;
    }

    public event PropertyChangedEventHandler? PropertyChanged;
    protected virtual void NotifyPropertyChanged([CallerMemberName] string? propertyName = null) => this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    public ushort CurrentLevel
    {
        get => this.currentLevel;
        set
        {
            if (this.currentLevel == value) { return; }
            this.currentLevel = value;
            this.NotifyPropertyChanged();
        }
    }

    public byte MinimumTimeUpdate
    {
        get => daylightingRow.MinimumTimeUpdate;
        set
        {
            if (this.MinimumTimeUpdate == value) { return; }
            // The column is cleared first and only non-default values are written back: setting 30
            // leaves it null, while 45 is written over the cleared column.
            daylightingRow.SetMinimumTimeUpdateNull();
            if (value != DefaultMinimumTimeUpdate)
            {
                daylightingRow.MinimumTimeUpdate = value;
            }

            this.NotifyPropertyChanged();
        }
    }

    public ushort GroupId
    {
        // A photocell with no linked group reads as 0.
        get => this.daylightingRow.GroupRow?.Id ?? 0;

        set
        {
            // 0 means unlink, and unlinking a photocell that is already unlinked raises no event.
            if (value == 0)
            {
                if (this.daylightingRow.GroupRow == null) { return; }
                // Unlike RemoveGroup, this path does not call AcceptChanges.
                this.daylightingRow.GroupRow = null;
            }
            else
            {
                if (this.daylightingRow.GroupRow?.Id == value) { return; }
                // AddGroup gets the group for this id from the project and commits the new link.
                this.AddGroup(value);
            }

            this.NotifyPropertyChanged();
        }
    }

    public FootCandleRangeEnum FootCandleRange
    {
        get => (FootCandleRangeEnum)this.daylightingRow.LminFootCandleRange;

        set
        {
            if (this.FootCandleRange == value) { return; }
            this.daylightingRow.LminFootCandleRange = (byte)value;
            this.NotifyPropertyChanged();
        }
    }

    private byte activeInput = 0;
    public byte ActiveInput
    {
        // Zero reads as 0x01 and any nonzero stored value reads as 0x02, so setting 5 and then 7
        // raises no event because both read as 0x02.
        get => this.activeInput == 0 ? (byte)0x01 : (byte)0x02;
        set
        {
            // Mapped values are compared, so the event fires only when the reported input changes,
            // even though the raw field always takes the new value.
            byte oldValue = this.ActiveInput;
            this.activeInput = value;
            if (oldValue != this.ActiveInput) this.NotifyPropertyChanged();
        }
    }

    public ushort MinimumCOVUpdateX10
    {
        get => this.daylightingRow.MinimumCOVUpdateX10;
        set
        {
            if (this.MinimumCOVUpdateX10 == value) { return; }
            this.daylightingRow.SetMinimumCOVUpdateX10Null();
            if (value != DefaultMinimumCOVUpdate)
            {
                // Non-default values below 3 are raised to 3: setting 1 stores 3, while setting
                // 100 leaves the column null.
                if (value < 3)
                {
                    this.daylightingRow.MinimumCOVUpdateX10 = 3;
                }
                else
                {
                    this.daylightingRow.MinimumCOVUpdateX10 = value;
                }
            }

            this.NotifyPropertyChanged();
        }
    }

    public void AddGroup(ushort groupId)
    {
        Group group = this.project.AddNetworkGroup(groupId);
        this.daylightingRow.GroupRow = group.groupRow;
        this.daylightingRow.AcceptChanges();
    }

    public void RemoveGroup()
    {
        this.daylightingRow.GroupRow = null;
        this.daylightingRow.AcceptChanges();
    }

    public void Delete()
    {
        this.daylightingRow.SafeDelete();
        // Commits the whole DataSet, not just this table, so any other pending edits are accepted
        // too.
        this.daylightingRow.Table.DataSet!.AcceptChanges();
    }
}
