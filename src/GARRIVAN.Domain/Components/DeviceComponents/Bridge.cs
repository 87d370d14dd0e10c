using System;
using System.Collections.Generic;
using System.Linq;
using GARRIVAN.DeviceTypes;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// The bridge of a group device (a BACnet module), over its Bridge row: the network settings of
/// <see cref="WiredBridge"/>, and the slots (from 0) of its astro groups, occupancy groups and button
/// events, kept in the device's Astro, Occupy and ButtonEvent rows.
/// </summary>
public class Bridge : WiredBridge, IBridge
{
    /// <summary>
    /// The firmware from which a BACnet module runs network groups (see DeviceTypeExtensions.IsGroupDevice).
    /// </summary>
    public static Version MinimumNetworkGroupsFirmware { get; } = new Version(7, 0);

    private readonly List<Astro> astroGroups;
    private readonly List<OccupancyGroup> occupancyGroups;
    private readonly List<ButtonEvent> buttonEvents;

    internal Bridge(Project project, BridgeRow bridgeRow) : base(project, bridgeRow)
    {
        astroGroups = bridgeRow.DeviceRow.GetAstroRows().Select(r => new Astro(r)).ToList();
        occupancyGroups = bridgeRow.DeviceRow.GetOccupyRows().Select(r => new OccupancyGroup(project, r)).ToList();
        buttonEvents = bridgeRow.DeviceRow.GetButtonEventRows().Select(r => new ButtonEvent(project, this, r)).ToList();
    }

    public int NetworkPosition => bridgeRow.NetworkPosition;

    // The demand-response settings: no process or form here reads or writes them, so they live with
    // the component and are not saved with the project.
    public uint MediumWattageTarget { get; set; }
    public uint HighWattageTarget { get; set; }
    public uint SpecialWattageTarget { get; set; }
    public uint WattageThreshold { get; set; }
    public byte CycleInterval { get; set; }
    public OpenADRModeEnum OpenADRMode { get; set; }
    public LoadShedMode OpenADRShedMode { get; set; }

    // Slot counts: one button event slot per device input reference; the tree gives no count for
    // the other tables, 16 (as many as a room has scenes) is taken.
    public int MaxNetworkGroupCount => 16;
    public int MaxAstroCount => 16;
    public int MaxOccupancyGroupCount => 16;
    public int MaxButtonEventCount => ButtonEvent.MaxDeviceInput;

    public IEnumerable<Astro> AstroGroups => astroGroups;
    public Astro GetAstroGroup(byte slot) => astroGroups.FirstOrDefault(a => a.Slot == slot);
    public bool IsValidAstroGroupSlot(byte slot) => slot < MaxAstroCount;
    public Astro AddAstroGroup() => AddAstroGroupAt(FreeSlot(MaxAstroCount, GetAstroGroup));
    public void DeleteAstroGroup(byte slot) => Delete(astroGroups, GetAstroGroup(slot), a => a.astroRow);

    public Astro AddAstroGroupAt(byte slot)
    {
        if (!IsValidAstroGroupSlot(slot) || GetAstroGroup(slot) != null) return null;
        var row = project.Db.Astro.NewAstroRow();
        row.DeviceKey = bridgeRow.DeviceKey;
        row.Slot = slot;
        project.Db.Astro.Rows.Add(row);
        return Add(astroGroups, new Astro(row));
    }

    public IEnumerable<OccupancyGroup> OccupancyGroups => occupancyGroups;
    public OccupancyGroup GetOccupancyGroup(byte slot) => occupancyGroups.FirstOrDefault(o => o.Slot == slot);
    public bool IsValidOccupancyGroupSlot(byte slot) => slot < MaxOccupancyGroupCount;
    public OccupancyGroup AddOccupancyGroup() => AddOccupancyGroupAt(FreeSlot(MaxOccupancyGroupCount, GetOccupancyGroup));
    public void DeleteOccupancyGroup(byte slot) => Delete(occupancyGroups, GetOccupancyGroup(slot), o => o.occupyRow);

    public OccupancyGroup AddOccupancyGroupAt(byte slot)
    {
        if (!IsValidOccupancyGroupSlot(slot) || GetOccupancyGroup(slot) != null) return null;
        var row = project.Db.Occupy.NewOccupyRow();
        row.DeviceKey = bridgeRow.DeviceKey;
        row.Slot = slot;
        project.Db.Occupy.Rows.Add(row);
        return Add(occupancyGroups, new OccupancyGroup(project, row));
    }

    public IEnumerable<ButtonEvent> ButtonEvents => buttonEvents;
    public ButtonEvent GetButtonEvent(byte slot) => buttonEvents.FirstOrDefault(e => e.Slot == slot);
    public bool IsValidButtonEventSlot(byte slot) => slot < MaxButtonEventCount;
    public ButtonEvent AddButtonEvent() => AddButtonEventAt(FreeSlot(MaxButtonEventCount, GetButtonEvent));
    public void DeleteButtonEvent(byte slot) => Delete(buttonEvents, GetButtonEvent(slot), e => e.buttonEventRow);

    public ButtonEvent AddButtonEventAt(byte slot)
    {
        if (!IsValidButtonEventSlot(slot) || GetButtonEvent(slot) != null) return null;
        var row = project.Db.ButtonEvent.NewButtonEventRow();
        row.DeviceKey = bridgeRow.DeviceKey;
        row.Slot = slot;
        project.Db.ButtonEvent.Rows.Add(row);
        return Add(buttonEvents, new ButtonEvent(project, this, row));
    }

    /// <summary>
    /// The first slot without an entry; past the last valid slot when all are taken.
    /// </summary>
    private static byte FreeSlot(int count, Func<byte, object> get)
    {
        byte slot = 0;
        while (slot < count && get(slot) != null) slot++;
        return slot;
    }

    private static T Add<T>(List<T> list, T item)
    {
        list.Add(item);
        return item;
    }

    private void Delete<T>(List<T> list, T item, Func<T, System.Data.DataRow> row) where T : class
    {
        if (item == null) return;
        project.Db.SafeDelete(row(item));
        list.Remove(item);
    }
}
