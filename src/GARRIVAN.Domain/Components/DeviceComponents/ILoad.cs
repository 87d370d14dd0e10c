using System.Collections.Generic;
using GARRIVAN.DeviceTypes;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// Interface for defining a load in the device.
/// </summary>
public interface ILoad : IDeviceComponent
{
    /// <summary>
    /// Gets or sets the id of the load
    /// </summary>
    byte Id { get; set; }

    /// <summary>
    /// Gets or sets the channel id that this load belongs to on a device
    /// </summary>
    byte ChannelID { get; set; }

    /// <summary>
    /// Gets or sets the type of load.
    /// </summary>
    LoadTypeEnum LoadType { get; set; }

    /// <summary>
    /// Gets or sets the description of the load
    /// </summary>
    string Description { get; set; }

    /// <summary>
    /// Gets if the given load id is valid and the value exists somewhere
    /// </summary>
    bool IsLoadIdValid { get; }

    /// <summary>
    /// Gets a bool indicating whether this is the dedicated sensor load on the panel.
    /// </summary>
    bool IsSensorLoad { get; }

    /// <summary>
    /// Gets or sets the percentage for the high limit of calibration
    /// </summary>
    byte CalibrationHighLimit { get; set; }

    /// <summary>
    /// Gets or sets the percentage for the low limit of calibration
    /// </summary>
    byte CalibrationLowLimit { get; set; }

    /// <summary>
    /// Gets or sets the Circuit number/name.
    /// </summary>
    string Circuit { get; set; }

    /// <summary>
    /// Gets the formatted Circuit number/name.
    /// </summary>
    string FormattedCircuit { get; }

    /// <summary>
    /// Gets or sets the id that is displayed in the OSD
    /// </summary>
    byte LoadIdDisplay { get; set; }

    /// <summary>
    /// Gets or sets the active level of the device
    /// </summary>
    byte ActiveLevel { get; set; }

    /// <summary>
    /// Gets or sets the level of the device when it is below LNZ
    /// </summary>
    byte LNZLevel { get; set; }

    /// <summary>
    /// The time when we last got a status from the device.
    /// </summary>
    System.DateTime LastStatusReadTimestamp { get; set; }

    /// <summary>
    /// Gets the status of the load
    /// </summary>
    string Status { get; }

    /// <summary>
    /// Gets or sets true of the output is inverted
    /// </summary>
    bool IsOutputInverted { get; set; }

    /// <summary>
    /// Gets or sets true is the device is set to out of service
    /// </summary>
    bool IsOutOfService { get; set; }

    /// <summary>
    /// Gets or sets the burnin timer value
    /// </summary>
    byte BurnInTime { get; set; }

    /// <summary>
    /// Gets if load is a plug load or not
    /// </summary>
    bool IsPlugLoad { get; }

    /// <summary>
    /// Gets or sets the current operating mode of the load that the device is in
    /// </summary>
    OperatingModeEnum CurrentOperatingMode { get; set; }

    /// <summary>
    /// The priority level values that are stored on the device and were retrieved.
    /// </summary>
    byte[] PriorityLevels { get; set; }

    /// <summary>
    /// Creates a commissioning process to set the load to a given level.
    /// </summary>
    /// <param name="level">The level to set the load.</param>
    /// <param name="connection">The connection.</param>
    /// <param name="priority">The priority to write the level at.</param>
    /// <returns>A commissioning process to set the load's level.</returns>
    GARRIVAN.Domain.CommissioningProcesses.ICommissioningProcess CreateSetLevelProcess(
        int level,
        object connection,
        GARRIVAN.DeviceTypes.PriorityLevelEnum priority = GARRIVAN.DeviceTypes.PriorityLevelEnum.Level_03_ForceOff);

    /// <summary>
    /// Creates the commissioning processes to poll the device.
    /// </summary>
    /// <returns>A list of commissioning processes.</returns>
    IEnumerable<GARRIVAN.Domain.CommissioningProcesses.ICommissioningProcess> CreatePollProcesses(object connection);
}
