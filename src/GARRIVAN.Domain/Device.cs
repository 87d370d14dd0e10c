using System.Collections.Generic;
using System.Linq;
using GARRIVAN.DeviceTypes;
using GARRIVAN.DeviceTypes.Enums;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Domain.Repository;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain;

/// <summary>
/// A device of the project over its Device row, made of the components its rows describe.
/// </summary>
public class Device
{
    internal readonly DeviceRow deviceRow;
    internal readonly Project project;
    /// <summary>
    /// Replaced as a whole on each refresh; component objects handed out earlier stay over their
    /// rows but are no longer listed.
    /// </summary>
    private List<IDeviceComponent> components = new List<IDeviceComponent>();

    public Device(Project project, DeviceRow deviceRow)
    {
        this.project = project;
        this.deviceRow = deviceRow;
        // Built once here; rows added or removed later show only after RefreshComponents.
        RefreshComponents();
    }

    public DeviceTypeEnum DeviceType => deviceRow.DeviceType;

    public Room Room => project.GetRoom(deviceRow.RoomRow);

    /// <summary>
    /// Returns the first identity in the order RefreshComponents adds them. On the LMBR_600 and
    /// LMBR_650, WiredBacnetIdentity comes before WirelessIdentity.
    /// </summary>
    public IDeviceIdentity Identity => GetComponents<IDeviceIdentity>().FirstOrDefault();

    public System.Version FirmwareVersion
    {
        // A null or unparseable value reads as 0.0; for example "6.13" reads as 6.13 and "abc" as
        // 0.0.
        get => System.Version.TryParse(deviceRow.FirmwareVersion, out var v) ? v : new System.Version(0, 0);
        // Setting null stores null, which reads back as 0.0.
        set => deviceRow.FirmwareVersion = value?.ToString();
    }

    public System.Version HardwareVersion
    {
        get => System.Version.TryParse(deviceRow.HardwareVersion, out var v) ? v : new System.Version(0, 0);
        set => deviceRow.HardwareVersion = value?.ToString();
    }

    public byte InterfaceVersion
    {
        get => deviceRow.InterfaceVersion;
        set => deviceRow.InterfaceVersion = value;
    }

    public string DateCode
    {
        get => deviceRow.DateCode;
        set => deviceRow.DateCode = value;
    }

    public IEnumerable<T> GetComponents<T>() => components.OfType<T>();

    public bool HasComponent<T>() => components.OfType<T>().Any();

    /// <summary>
    /// Deletes the device's row and, through the relations, the rows of its components and children.
    /// </summary>
    public void Delete()
    {
        deviceRow.SafeDelete();
    }

    /// <summary>
    /// Builds the components again from the device's rows.
    /// </summary>
    public void RefreshComponents()
    {
        // Reading values from a deleted DataRow throws, so a deleted or detached device has no
        // components.
        if (deviceRow.RowState == System.Data.DataRowState.Deleted || deviceRow.RowState == System.Data.DataRowState.Detached)
        {
            components = new List<IDeviceComponent>();
            return;
        }

        var list = new List<IDeviceComponent>();
        foreach (var controllerRow in deviceRow.GetControllerRows())
        {
            // An MCA-type device with no MCA rows falls through to the shading or plain controller
            // branches.
            if (DeviceType.IsMCADevice() && controllerRow.GetMCARows().Length > 0)
                list.AddRange(controllerRow.GetMCARows().Select(m => new MCA(project, m)));
            else if (DeviceType.IsShadingPowerSupply())
                list.Add(new ShadingPowerSupply(project, controllerRow));
            else
                list.Add(new Controller(project, deviceRow));
            foreach (var loadRow in controllerRow.GetLoadsRows())
            {
                if (DeviceType.IsWireless())
                {
                    list.Add(new SixLoWPANLoad(project, loadRow));
                    list.AddRange(loadRow.GetLoadOperatingModeRows().Select(m => new SixLoWPANLoadOperatingMode(project, m)));
                }
                else
                {
                    list.Add(new WiredLoad(project, loadRow));
                    // Each load's operating-mode rows become CCT data on CCT types and plain
                    // operating-mode data otherwise.
                    list.AddRange(loadRow.GetLoadOperatingModeRows().Select(m => DeviceType.IsCCT() ? new CCTOperatingModeData(project, m) : new OperatingModeData(project, m)));
                }
            }
        }
        list.AddRange(deviceRow.GetLoadBankRows().Select(b => new LoadBank(project, b)));
        foreach (var switchRow in deviceRow.GetSwitchRows())
        {
            list.Add(new Switch(project, switchRow));
            foreach (var buttonRow in switchRow.GetButtonRows())
            {
                // One button row can give up to three components: the button, toggle-dim and
                // configurable active-dim.
                list.Add(DeviceType.IsShadingSwitch() ? new ShadeButton(project, buttonRow) : new Button(project, buttonRow));
                if (DeviceType.IsToggleButtonSwitch())
                    list.Add(new ToggleDim(project, buttonRow));
                if (DeviceType.IsConfigurableActiveDim())
                    list.Add(new ConfigurableActiveDim(project, buttonRow));
            }
            list.AddRange(switchRow.GetLMEQRows().Select(r => new LMEQ(project, r)));
            foreach (var lminRow in switchRow.GetLMINRows())
                list.AddRange(lminRow.GetInputRows().Select(i => new Input(project, i)));
        }
        list.AddRange(deviceRow.GetClockRows().Select(c => DeviceType.IsPanel() ? new PanelClock(project, c) : new Clock(project, c)));
        var deviceClass = DeviceType.GetDeviceClass();
        foreach (var daylightingRow in deviceRow.GetDaylightingRows())
        {
            // Only the first LMLS600 row is used.
            var lmls600Row = daylightingRow.GetLMLS600Rows().FirstOrDefault();
            // The photocell class is checked first, so a photocell is never built as
            // Daylighting600, even when it has an LMLS600 row.
            if (deviceClass == DeviceClassEnum.AnalogPhotocell)
                list.Add(new Photocell(project, daylightingRow));
            else if (lmls600Row != null)
                list.Add(new Daylighting600(project, daylightingRow, lmls600Row));
            else
                list.Add(new Daylighting(project, daylightingRow));
            foreach (var zoneRow in daylightingRow.GetDaylightingZoneRows())
                list.Add(DeviceType == DeviceTypeEnum.LMLS_500 ? new DaylightingLMLS500Zone(project, zoneRow) : new DaylightingZone(project, zoneRow));
        }
        list.AddRange(deviceRow.GetBridgeRows().Select(b => new Bridge(project, b)));
        var sensorType = DeviceType.GetSensorType();
        foreach (var sensorRow in deviceRow.GetSensorRows())
        {
            foreach (var sensorInputRow in sensorRow.GetSensorInputRows())
            {
                list.Add(new SensorInput(project, sensorInputRow));
                foreach (var modeRow in sensorInputRow.GetSensorOperatingModeRows())
                {
                    list.Add(new SensorOperatingMode(project, modeRow));
                    // Ultrasonic-only sensors get only UltraSonicSensor and passive-IR-only
                    // sensors only PassiveIRSensor. Any other sensor type gets both over the same
                    // row.
                    if (sensorType != SensorTypeEnum.UltraSonic)
                        list.Add(new PassiveIRSensor(project, modeRow));
                    if (sensorType != SensorTypeEnum.PassiveIR)
                        list.Add(new UltraSonicSensor(project, modeRow));
                }
            }
        }
        if (DeviceType.IsWireless())
        {
            // The wireless bridge also sits on the wired bus, where its serial number reaches it.
            if (DeviceType == DeviceTypeEnum.LMBR_600 || DeviceType == DeviceTypeEnum.LMBR_650)
                list.AddRange(new IDeviceComponent[] { new SixLoWPANBridge(project), new WiredBacnetIdentity(project, deviceRow) });
            list.AddRange(deviceRow.GetWirelessRows().Select(w => new WirelessIdentity(project, w)));
        }
        else
        {
            list.Add(new WiredBacnetIdentity(project, deviceRow));
        }
        if (deviceClass == DeviceClassEnum.OccupancySensor)
            list.Add(new OccupancySensor(project));
        if (deviceClass == DeviceClassEnum.PartitionModule)
            list.Add(new Partitioning(project));
        // Panels and network devices get ChildDevices even with no children yet, so children can
        // be listed and added.
        if (deviceRow.GetDeviceRows().Length > 0 || DeviceType.IsPanelOrNetwork())
        {
            list.Add(new ChildDevices(project, deviceRow));
        }
        // The back-reference is set only on DeviceComponent subclasses.
        foreach (var component in list.OfType<DeviceComponent>())
        {
            component.Device = this;
        }
        // The list is swapped in only at the end, so an exception partway leaves the previous
        // components in place.
        components = list;
    }
}
