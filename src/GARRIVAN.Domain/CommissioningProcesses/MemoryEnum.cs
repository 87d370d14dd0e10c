/*
 * Memory kinds, each with a display text in a Description attribute.
 */
using GARRIVAN.DeviceTypes;
using System.ComponentModel;

namespace GARRIVAN.Domain.CommissioningProcesses;

public enum MemoryEnum
{
    [Description("EEPROM Memory")]
    EEProm = 69,
    [Description("Flash Memory")]
    Flash = 70
}
