/*
 * Occupancy sensor status byte: 0 is vacant and 1 is occupied, with no Description attributes.
 */
namespace GARRIVAN.DeviceTypes;

public enum OccSensorStatusEnum : byte
{
    Vacant = 0,
    Occupied = 1
};
