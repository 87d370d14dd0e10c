using System.Linq;
using GARRIVAN.DeviceTypes;
using GARRIVAN.DeviceTypes.Enums;
using GARRIVAN.Domain.Repository;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Factories;

/// <summary>
/// Creates devices in a room: the Device row and the rows of the components its type has.
/// </summary>
public class DeviceFactory
{
    /// <summary>
    /// A device goes directly into a room, or under a panel or network device; panels and networks
    /// do not go under another device.
    /// </summary>
    public bool CanCreateDevice(Room room, DeviceTypeEnum deviceType, DeviceRow parentRow, int addCount = 1)
    {
        // A missing room or a count below 1 always fails, whatever the parent.
        if (room == null || addCount < 1)
            return false;
        if (parentRow == null)
            return true;
        // A panel or network device under another device is refused; so is any parent that is not
        // a panel or network.
        return parentRow.DeviceType.IsPanelOrNetwork() && !deviceType.IsPanelOrNetwork();
    }

    internal Device CreateDevice(Project project, Room room, DeviceTypeEnum deviceType, System.Version firmwareVersion, System.Version hardwareVersion, DeviceRow parentRow)
    {
        DLMdb db = project.Db;
        var deviceRow = db.Device.NewDeviceRow();
        deviceRow.DeviceType = deviceType;
        deviceRow.RoomRow = room.roomRow;
        deviceRow.DeviceRowParent = parentRow;
        deviceRow.FirmwareVersion = firmwareVersion?.ToString();
        deviceRow.HardwareVersion = hardwareVersion?.ToString();
        // The Device row is added before its child rows, so the rows that point at its key find
        // their parent.
        db.Device.AddDeviceRow(deviceRow);

        int loadCount = deviceType.GetControllerLoadCount();
        // Shading power supplies get a controller row even though they have no loads.
        if (loadCount > 0 || deviceType.IsShadingPowerSupply())
        {
            var controllerRow = db.Controller.NewControllerRow();
            controllerRow.DeviceKey = deviceRow.Key;
            db.Controller.AddControllerRow(controllerRow);
            if (deviceType.IsMCADevice())
            {
                var mcaRow = db.MCA.NewMCARow();
                mcaRow.DeviceKey = deviceRow.Key;
                db.MCA.Rows.Add(mcaRow);
            }
            // For example, 3 loads give LoadIds 1, 2 and 3 on channels 0, 1 and 2.
            for (byte id = 1; id <= loadCount; id++)
            {
                var loadRow = db.Loads.NewLoadsRow();
                loadRow.DeviceKey = deviceRow.Key;
                loadRow.LoadId = id;
                loadRow.ChannelID = (byte)(id - 1); // the controller's tables number its channels from 0
                db.Loads.AddLoadsRow(loadRow);
                // Every new load starts with exactly one NormalHours operating mode.
                db.LoadOperatingMode.AddLoadOperatingModeRow(db.NewLoadOperatingModeRow(loadRow, OperatingModeEnum.NormalHours));
            }
        }

        if (deviceType.IsWireless())
        {
            var wirelessRow = db.Wireless.NewWirelessRow();
            wirelessRow.DeviceKey = deviceRow.Key;
            db.Wireless.Rows.Add(wirelessRow);
        }

        // Device classes not listed here get no class-specific rows.
        switch (deviceType.GetDeviceClass())
        {
            case DeviceClassEnum.Switch:
                var switchRow = db.Switch.NewSwitchRow();
                switchRow.DeviceKey = deviceRow.Key;
                db.Switch.AddSwitchRow(switchRow);
                break;
            case DeviceClassEnum.OccupancySensor:
                var sensorRow = db.Sensor.NewSensorRow();
                sensorRow.DeviceKey = deviceRow.Key;
                db.Sensor.AddSensorRow(sensorRow);
                var sensorInputRow = db.SensorInput.NewSensorInputRow();
                sensorInputRow.DeviceKey = deviceRow.Key;
                db.SensorInput.AddSensorInputRow(sensorInputRow);
                // A new sensor starts with one input and one NormalHours operating mode.
                db.SensorOperatingMode.AddSensorOperatingModeRow(db.NewSensorOperatingModeRow(sensorInputRow, OperatingModeEnum.NormalHours));
                break;
            case DeviceClassEnum.Daylighting:
            case DeviceClassEnum.AnalogPhotocell:
                var daylightingRow = db.Daylighting.NewDaylightingRow();
                daylightingRow.DeviceKey = deviceRow.Key;
                db.Daylighting.AddDaylightingRow(daylightingRow);
                // The LMLS600 row is what later makes Device.RefreshComponents build
                // Daylighting600 rather than Daylighting.
                if (deviceType == DeviceTypeEnum.LMLS_600)
                {
                    var lmls600Row = db.LMLS600.NewLMLS600Row();
                    lmls600Row.DeviceKey = deviceRow.Key;
                    db.LMLS600.Rows.Add(lmls600Row);
                }
                if (deviceType == DeviceTypeEnum.LMLS_500 || deviceType == DeviceTypeEnum.LMLS_600)
                {
                    var zoneRow = db.DaylightingZone.NewDaylightingZoneRow();
                    zoneRow.DeviceKey = deviceRow.Key;
                    zoneRow.ZoneId = 1; // zone ids are 1-based; the processes send ZoneId - 1
                    db.DaylightingZone.Rows.Add(zoneRow);
                }
                break;
            case DeviceClassEnum.BasModule:
                var bridgeRow = db.Bridge.NewBridgeRow();
                bridgeRow.DeviceKey = deviceRow.Key;
                db.Bridge.Rows.Add(bridgeRow);
                break;
        }

        // The Device constructor builds its components from the rows just added.
        return new Device(project, deviceRow);
    }
}
