using System.ComponentModel;
using System.Runtime.CompilerServices;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// The settings of one operating mode of a load, over its LoadOperatingMode row.
/// </summary>
public class OperatingModeData : DeviceComponent, INotifyPropertyChanged
{
    /// <summary>
    /// Setters write straight into this row and keep no copy, so wrappers over the same row object
    /// see each other's writes.
    /// </summary>
    internal readonly LoadOperatingModeRow operatingModeRow;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void NotifyPropertyChanged([CallerMemberName] string propertyName = null) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    internal OperatingModeData(Project project, LoadOperatingModeRow operatingModeRow) : base(project)
    {
        this.operatingModeRow = operatingModeRow;
    }

    public byte FadeTime
    {
        get => operatingModeRow.FadeTime;
        set
        {
            // An equal value returns before the write, so no PropertyChanged is raised.
            if (FadeTime == value) return;
            operatingModeRow.FadeTime = value;
            NotifyPropertyChanged();
        }
    }
}
