using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using GARRIVAN.DeviceTypes;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// A daylighting zone of a sensor, over its DaylightingZone row, with the loads of the device on its two circuits.
/// </summary>
public class DaylightingZone : DeviceComponent, INotifyPropertyChanged
{
    internal readonly DaylightingZoneRow zoneRow;

    public event PropertyChangedEventHandler PropertyChanged;

    protected virtual void NotifyPropertyChanged([CallerMemberName] string propertyName = null) =>
        PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

    internal DaylightingZone(Project project, DaylightingZoneRow zoneRow) : base(project)
    {
        this.zoneRow = zoneRow;
    }

    /// <summary>
    /// The loads of the device on the zone's circuit A, one bit per load (bit 0 is load 1).
    /// </summary>
    public System.Collections.BitArray LoadTableA
    {
        get => GetLoadTable(l => !l.IsDLCircuitAKeyNull() && l.DLCircuitAKey == zoneRow.Key);
        set => SetLoadTable(value, (l, on) => { if (on) l.DLCircuitAKey = zoneRow.Key; else if (!l.IsDLCircuitAKeyNull() && l.DLCircuitAKey == zoneRow.Key) l.SetDLCircuitAKeyNull(); });
    }

    /// <summary>
    /// The loads of the device on the zone's circuit B, one bit per load (bit 0 is load 1).
    /// </summary>
    public System.Collections.BitArray LoadTableB
    {
        get => GetLoadTable(l => !l.IsDLCircuitBKeyNull() && l.DLCircuitBKey == zoneRow.Key);
        set => SetLoadTable(value, (l, on) => { if (on) l.DLCircuitBKey = zoneRow.Key; else if (!l.IsDLCircuitBKeyNull() && l.DLCircuitBKey == zoneRow.Key) l.SetDLCircuitBKeyNull(); });
    }

    /// <summary>
    /// The loads of the controllers in the sensor's room (a daylighting device has no loads of its own).
    /// </summary>
    private System.Collections.Generic.IEnumerable<LoadsRow> DeviceLoads
    {
        get
        {
            var db = (GARRIVAN.Domain.Repository.DLMdb)zoneRow.Table.DataSet;
            var roomKey = db.Device.FindByKey(zoneRow.DeviceKey)?.RoomKey;
            return db.Loads.Where(l => l.RowState != System.Data.DataRowState.Deleted && db.Device.FindByKey(l.DeviceKey)?.RoomKey == roomKey && l.LoadId >= 1 && l.LoadId <= 64);
        }
    }

    private System.Collections.BitArray GetLoadTable(Func<LoadsRow, bool> onCircuit)
    {
        var bits = new System.Collections.BitArray(64);
        foreach (var load in DeviceLoads.Where(onCircuit))
            bits[load.LoadId - 1] = true;
        return bits;
    }

    private void SetLoadTable(System.Collections.BitArray bits, Action<LoadsRow, bool> assign)
    {
        foreach (var load in DeviceLoads)
            assign(load, load.LoadId <= bits.Length && bits[load.LoadId - 1]);
        NotifyPropertyChanged(nameof(LoadTableA));
    }

    public byte ZoneId
    {
        get => zoneRow.ZoneId;
        set
        {
            if (ZoneId == value) return;
            zoneRow.ZoneId = value;
            NotifyPropertyChanged();
        }
    }
}
