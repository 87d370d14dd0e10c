using System.Collections.Generic;
using GARRIVAN.DeviceTypes;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// Interface for defining a 6LoWPAN Wireless Bridge
/// </summary>
public interface IBridge : IDeviceComponent
{
    /// <summary>
    /// Gets the network position of the device
    /// </summary>
    int NetworkPosition { get; }

    /// <summary>
    /// Gets or sets the actual mac address
    /// </summary>
    byte ActualMACAddress { get; set; }

    /// <summary>
    /// Gets or sets the net mac address
    /// </summary>
    byte NetMACAddress { get; set; }

    /// <summary>
    /// Gets or sets the baud rate for the network
    /// </summary>
    NetBAUDRateEnum NetBAUDRate { get; set; }

    /// <summary>
    /// Gets or sets the max primaries for the network
    /// </summary>
    byte NetMaxPrimaries { get; set; }

    /// <summary>
    /// Gets or sets the number of minutes between each refresh
    /// </summary>
    byte RefreshMinutes { get; set; }

    /// <summary>
    /// Gets or sets the square footage of the area the wireless bridge is in
    /// </summary>
    ushort SquareFootage { get; set; }

    /// <summary>
    /// Gets or sets the wattage target in Medium mode
    /// </summary>
    uint MediumWattageTarget { get; set; }

    /// <summary>
    /// Gets or sets the wattage target in High mode
    /// </summary>
    uint HighWattageTarget { get; set; }

    /// <summary>
    /// Gets or sets the wattage target in Special mode
    /// </summary>
    uint SpecialWattageTarget { get; set; }

    /// <summary>
    /// Gets or sets the wattage threshold to switch between wattage and square footage methods.
    /// </summary>
    uint WattageThreshold { get; set; }

    /// <summary>
    /// Gets or sets the interval in seconds to calculate Kwh change
    /// </summary>
    byte CycleInterval { get; set; }

    /// <summary>
    /// Gets or sets the OpenADR Mode
    /// </summary>
    OpenADRModeEnum OpenADRMode { get; set; }

    /// <summary>
    /// Gets or sets the OpenADR Service Mode. This only applies when OpenADRMode is set to Service.
    /// </summary>
    LoadShedMode OpenADRShedMode { get; set; }

    /// <summary>
    /// Gets the maximum number of network groups allowed on this device.
    /// </summary>
    int MaxNetworkGroupCount { get; }

    /// <summary>
    /// Gets the maximum number of astro groups allowed on this device.
    /// </summary>
    int MaxAstroCount { get; }

    /// <summary>
    /// Gets the maximum number of occupancy groups allowed on this device.
    /// </summary>
    int MaxOccupancyGroupCount { get; }

    /// <summary>
    /// Gets the maximum number of button events supported on this device
    /// </summary>
    int MaxButtonEventCount { get; }

    /// <summary>
    /// Gets the current astro on this device.
    /// </summary>
    IEnumerable<Astro> AstroGroups { get; }

    /// <summary>
    /// Gets the astro group in given slot. If that slot is empty, it returns null
    /// </summary>
    /// <param name="slot">The astro group slot to get.</param>
    Astro GetAstroGroup(byte slot);

    /// <summary>
    /// Returns true if given astro slot is valid to have an astro group assigned to it on this device.
    /// </summary>
    /// <param name="slot">The astro group slot to check.</param>
    bool IsValidAstroGroupSlot(byte slot);

    /// <summary>
    /// Adds a new astro group to the first available slot
    /// </summary>
    /// <returns>The new astro group or null if none available.</returns>
    Astro AddAstroGroup();

    /// <summary>
    /// Add a new astro on the given available slot.
    /// </summary>
    /// <param name="slot">Slot to add</param>
    /// <returns>The new astro group or null if given slot is not available.</returns>
    Astro AddAstroGroupAt(byte slot);

    /// <summary>
    /// Deletes the astro group from given slot
    /// </summary>
    /// <param name="slot">The astro group to delete</param>
    void DeleteAstroGroup(byte slot);

    /// <summary>
    /// Gets the occupancy groups on this device
    /// </summary>
    IEnumerable<OccupancyGroup> OccupancyGroups { get; }

    /// <summary>
    /// Gets the occupancy group from the given position on this device. If position is empty, it returns null.
    /// </summary>
    OccupancyGroup GetOccupancyGroup(byte slot);

    /// <summary>
    /// Returns true if given OccupancyGroup slot is valid to have an OccupancyGroup assigned on this device.
    /// </summary>
    bool IsValidOccupancyGroupSlot(byte slot);

    /// <summary>
    /// Adds an OccupancyGroup to the first available slot.
    /// </summary>
    /// <returns>The new OccupancyGroup or null if none available.</returns>
    OccupancyGroup AddOccupancyGroup();

    /// <summary>
    /// Adds an OccupancyGroup at given slot position.
    /// </summary>
    /// <param name="slot">Position to add</param>
    /// <returns>The new OccupancyGroup or null if position is not available.</returns>
    OccupancyGroup AddOccupancyGroupAt(byte slot);

    /// <summary>
    /// Deletes the OccupancyGroup from given slot
    /// </summary>
    /// <param name="slot">The OccupancyGroup to delete</param>
    void DeleteOccupancyGroup(byte slot);

    /// <summary>
    /// Gets all the ButtonEvents assigned
    /// </summary>
    IEnumerable<ButtonEvent> ButtonEvents { get; }

    /// <summary>
    /// Gets the ButtonEvent at given slot.
    /// </summary>
    /// <param name="slot">The slot of the ButtonEvent to get.</param>
    /// <returns>ButtonEvent or null if slot is unassigned</returns>
    ButtonEvent GetButtonEvent(byte slot);

    /// <summary>
    /// Returns true if given ButtonEvent slot is valid to have an ButtonEvent assigned.
    /// </summary>
    /// <param name="slot">The slot to check.</param>
    /// <returns>True if the slot is available.</returns>
    bool IsValidButtonEventSlot(byte slot);

    /// <summary>
    /// Adds a ButtonEvent to the first available slot.
    /// </summary>
    /// <returns>The new ButtonEvent or null if none available.</returns>
    ButtonEvent AddButtonEvent();

    /// <summary>
    /// Adds a ButtonEvent at given slot position.
    /// </summary>
    /// <param name="slot">Position to add</param>
    /// <returns>The new ButtonEvent or null if position is not available.</returns>
    ButtonEvent AddButtonEventAt(byte slot);

    /// <summary>
    /// Deletes the ButtonEvent from the given slot
    /// </summary>
    /// <param name="slot">The slot of the ButtonEvent to delete</param>
    void DeleteButtonEvent(byte slot);
}
