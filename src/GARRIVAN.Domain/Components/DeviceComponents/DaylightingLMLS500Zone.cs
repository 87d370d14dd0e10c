using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using GARRIVAN.DeviceTypes;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// A zone of the LMLS-500 daylight sensor and its set points, over its DaylightingZone row.
/// </summary>
public class DaylightingLMLS500Zone : DaylightingZone
{

    /// <summary>
    /// Adds no state of its own. Every property reads and writes the inherited zoneRow and raises
    /// the base class's PropertyChanged.
    /// </summary>
    internal DaylightingLMLS500Zone(Project project, DaylightingZoneRow zoneRow) : base(project, zoneRow)
    {
    }

    public ushort OnSetpointX10
    {
        get => zoneRow.OnSetpointX10;
        set
        {
            // Like the other setters here, an equal value raises no notice, and a change is
            // reported under the property's own name.
            if (OnSetpointX10 == value) return;
            zoneRow.OnSetpointX10 = value;
            NotifyPropertyChanged();
        }
    }

    public ushort OffSetpoint
    {
        get => zoneRow.OffSetpoint;
        set
        {
            if (OffSetpoint == value) return;
            zoneRow.OffSetpoint = value;
            NotifyPropertyChanged();
        }
    }

    public byte OnSetpointDelay
    {
        get => zoneRow.OnSetpointDelay;
        set
        {
            if (OnSetpointDelay == value) return;
            zoneRow.OnSetpointDelay = value;
            NotifyPropertyChanged();
        }
    }

    public byte OffSetpointDelay
    {
        get => zoneRow.OffSetpointDelay;
        set
        {
            if (OffSetpointDelay == value) return;
            zoneRow.OffSetpointDelay = value;
            NotifyPropertyChanged();
        }
    }

    public byte SetpointELMultiplierX10
    {
        get => zoneRow.SetpointELMultiplierX10;
        set
        {
            if (SetpointELMultiplierX10 == value) return;
            zoneRow.SetpointELMultiplierX10 = value;
            NotifyPropertyChanged();
        }
    }
}
