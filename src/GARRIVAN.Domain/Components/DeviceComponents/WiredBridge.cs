using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using GARRIVAN.DeviceTypes;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// The network bridge of a wired panel, over its Bridge row: its MS/TP settings and BACnet device values.
/// </summary>
public class WiredBridge : DeviceComponent, INotifyPropertyChanged
{
    /// <summary>
    /// The factory adds one Bridge row for devices of the BasModule class.
    /// </summary>
    internal readonly BridgeRow bridgeRow;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void NotifyPropertyChanged([CallerMemberName] string propertyName = null) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    internal WiredBridge(Project project, BridgeRow bridgeRow) : base(project)
    {
        this.bridgeRow = bridgeRow;
    }

    /// <summary>
    /// Setters store any byte as given; no MS/TP address or primary-count range is checked here.
    /// </summary>
    public byte ActualMACAddress
    {
        get => bridgeRow.ActualMACAddress;
        set
        {
            if (ActualMACAddress == value) return;
            bridgeRow.ActualMACAddress = value;
            NotifyPropertyChanged();
        }
    }

    public byte NetMACAddress
    {
        get => bridgeRow.NetMACAddress;
        set
        {
            if (NetMACAddress == value) return;
            bridgeRow.NetMACAddress = value;
            NotifyPropertyChanged();
        }
    }

    public byte NetMaxPrimaries
    {
        get => bridgeRow.NetMaxPrimaries;
        set
        {
            if (NetMaxPrimaries == value) return;
            bridgeRow.NetMaxPrimaries = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Any value of the enum type is stored, including one that names no defined member.
    /// </summary>
    public NetBAUDRateEnum NetBAUDRate
    {
        get => bridgeRow.NetBAUDRate;
        set
        {
            if (NetBAUDRate == value) return;
            bridgeRow.NetBAUDRate = value;
            NotifyPropertyChanged();
        }
    }

    public byte RefreshMinutes
    {
        get => bridgeRow.RefreshMinutes;
        set
        {
            if (RefreshMinutes == value) return;
            bridgeRow.RefreshMinutes = value;
            NotifyPropertyChanged();
        }
    }

    /// <summary>
    /// Limited to 0 to 65535 by the type.
    /// </summary>
    public ushort SquareFootage
    {
        get => bridgeRow.SquareFootage;
        set
        {
            if (SquareFootage == value) return;
            bridgeRow.SquareFootage = value;
            NotifyPropertyChanged();
        }
    }
}
