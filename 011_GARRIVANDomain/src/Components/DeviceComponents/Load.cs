using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using GARRIVAN.DeviceTypes;
using GARRIVAN.DeviceTypes.Enums;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// A load output of a controller, over its Loads row; the base of the wired and the wireless loads.
/// </summary>
public abstract class Load : DeviceComponent, INotifyPropertyChanged
{
    internal readonly LoadsRow loadRow;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void NotifyPropertyChanged([CallerMemberName] string propertyName = null) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    protected Load(Project project, LoadsRow loadRow) : base(project)
    {
        this.loadRow = loadRow;
    }

    /// <summary>
    /// The load number as shown to the user (1-based, the same as <see cref="Id"/>).
    /// </summary>
    public byte LoadIdDisplay
    {
        get => Id;
        set => Id = value;
    }

    /// <summary>
    /// True when the load number lies within the loads the controller has.
    /// </summary>
    public bool IsLoadIdValid => Id >= 1 && Id <= loadRow.DeviceRow.DeviceType.GetControllerLoadCount();

    public byte Id
    {
        get => loadRow.LoadId;
        set
        {
            if (Id == value) return;
            loadRow.LoadId = value;
            NotifyPropertyChanged();
        }
    }

    public byte ChannelID
    {
        get => loadRow.ChannelID;
        set
        {
            if (ChannelID == value) return;
            loadRow.ChannelID = value;
            NotifyPropertyChanged();
        }
    }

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
}
