using System.ComponentModel;
using System.Runtime.CompilerServices;
using GARRIVAN.DeviceTypes;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// A load output of a wired controller, over its Loads row.
/// </summary>
public class WiredLoad : DeviceComponent, INotifyPropertyChanged
{
    internal readonly LoadsRow loadRow;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void NotifyPropertyChanged([CallerMemberName] string propertyName = null) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    internal WiredLoad(Project project, LoadsRow loadRow) : base(project)
    {
        this.loadRow = loadRow;
    }

    public byte Id => loadRow.LoadId;

    public string Description
    {
        get => loadRow.Description;
        set
        {
            if (Description == value) return;
            loadRow.Description = value;
            NotifyPropertyChanged();
        }
    }

    public BankTypeEnum BankType
    {
        get => loadRow.BankType;
        set
        {
            if (BankType == value) return;
            loadRow.BankType = value;
            NotifyPropertyChanged();
        }
    }
}
