using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using GARRIVAN.DeviceTypes;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// The BACnet identity of a wired device (description, location, serial number, device instance), kept in its Device row.
/// </summary>
public class WiredBacnetIdentity : DeviceComponent, IBacnetDeviceIdentity, IIrbDeviceIdentity, INotifyPropertyChanged
{
    internal readonly DeviceRow deviceRow;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void NotifyPropertyChanged([CallerMemberName] string propertyName = null) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    internal WiredBacnetIdentity(Project project, DeviceRow deviceRow) : base(project)
    {
        this.deviceRow = deviceRow;
    }

    public string Name => deviceRow.DeviceType.ToDescription();

    /// <summary>
    /// The id shown for the device: its serial number, or its key while the serial is unknown.
    /// </summary>
    public string DisplayID => deviceRow.IsSerialNumberNull() || deviceRow.SerialNumber == 0 ? deviceRow.Key.ToString() : deviceRow.SerialNumber.ToString();

    /// <summary>
    /// Wired devices reach the building network through their bridge, not through a network of their own.
    /// </summary>
    public GARRIVAN.Domain.Components.NetworkDeviceComponents.INetwork Network => null;

    public string Description
    {
        get => deviceRow.Description;
        set
        {
            if (Description == value) return;
            deviceRow.Description = value;
            NotifyPropertyChanged();
        }
    }

    public string Location
    {
        get => deviceRow.Location;
        set
        {
            if (Location == value) return;
            deviceRow.Location = value;
            NotifyPropertyChanged();
        }
    }

    public uint SerialNumber
    {
        get => deviceRow.SerialNumber;
        set
        {
            if (SerialNumber == value) return;
            deviceRow.SerialNumber = value;
            NotifyPropertyChanged();
        }
    }

    public int DeviceInstance
    {
        get => deviceRow.DeviceInstance;
        set
        {
            if (DeviceInstance == value) return;
            deviceRow.DeviceInstance = value;
            NotifyPropertyChanged();
        }
    }
}
