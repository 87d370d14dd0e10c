// Typed rows of the project database: column accessors, null checks and relation navigation that the callers use.
using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Diagnostics;

namespace GARRIVAN.Domain.Repository;

partial class DLMdb
{
    public partial class AreaRow : DataRow
    {
        private AreaDataTable tableArea;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal AreaRow(DataRowBuilder rb) : base(rb)
        {
            tableArea = (AreaDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int Key
        {
            get => this[tableArea.KeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'Key' in table 'Area' is DBNull.", null);
            set => this[tableArea.KeyColumn] = value;
        }

        public int AreaKey
        {
            get => this[tableArea.AreaKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'AreaKey' in table 'Area' is DBNull.", null);
            set => this[tableArea.AreaKeyColumn] = value;
        }
    }

    public partial class RoomRow : DataRow
    {
        private RoomDataTable tableRoom;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal RoomRow(DataRowBuilder rb) : base(rb)
        {
            tableRoom = (RoomDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int AreaKey
        {
            get => this[tableRoom.AreaKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'AreaKey' in table 'Room' is DBNull.", null);
            set => this[tableRoom.AreaKeyColumn] = value;
        }

        public int Key
        {
            get => this[tableRoom.KeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'Key' in table 'Room' is DBNull.", null);
            set => this[tableRoom.KeyColumn] = value;
        }

        public byte ActiveProfileId
        {
            get => this[tableRoom.ActiveProfileIdColumn] is byte v ? v : throw new StrongTypingException("The value for column 'ActiveProfileId' in table 'Room' is DBNull.", null);
            set => this[tableRoom.ActiveProfileIdColumn] = value;
        }

        public bool IsAfterHoursEnabled
        {
            get => this[tableRoom.IsAfterHoursEnabledColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsAfterHoursEnabled' in table 'Room' is DBNull.", null);
            set => this[tableRoom.IsAfterHoursEnabledColumn] = value;
        }

        public string Name
        {
            get => IsNull(tableRoom.NameColumn) ? string.Empty : (string)this[tableRoom.NameColumn];
            set => this[tableRoom.NameColumn] = value;
        }

        public bool IsNameNull()
        {
            return IsNull(tableRoom.NameColumn);
        }

        public void SetNameNull()
        {
            this[tableRoom.NameColumn] = Convert.DBNull;
        }

        public string RoomType
        {
            get => IsNull(tableRoom.RoomTypeColumn) ? null : (string)this[tableRoom.RoomTypeColumn];
            set => this[tableRoom.RoomTypeColumn] = value;
        }

        public bool IsPartitionSupportEnabled
        {
            get => this[tableRoom.IsPartitionSupportEnabledColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsPartitionSupportEnabled' in table 'Room' is DBNull.", null);
            set => this[tableRoom.IsPartitionSupportEnabledColumn] = value;
        }

        public AreaRow AreaRow
        {
            get => (AreaRow)GetParentRow(Table.ParentRelations["FK_Area_Room"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Area_Room"]);
        }

        public DeviceRow[] GetDeviceRows()
        {
            if (Table.ChildRelations["FK_Room_Device"] == null)
                return new DeviceRow[0];
            return (DeviceRow[])GetChildRows(Table.ChildRelations["FK_Room_Device"]);
        }

        public ProfileRow[] GetProfileRows()
        {
            if (Table.ChildRelations["FK_Room_Profile"] == null)
                return new ProfileRow[0];
            return (ProfileRow[])GetChildRows(Table.ChildRelations["FK_Room_Profile"]);
        }
    }

    public partial class DeviceRow : DataRow
    {
        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal DeviceRow(DataRowBuilder rb) : base(rb)
        {
            tableDevice = (DeviceDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int RoomKey
        {
            get => this[tableDevice.RoomKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'RoomKey' in table 'Device' is DBNull.", null);
            set => this[tableDevice.RoomKeyColumn] = value;
        }

        public int Key
        {
            get => this[tableDevice.KeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'Key' in table 'Device' is DBNull.", null);
            set => this[tableDevice.KeyColumn] = value;
        }

        public int ParentDevice
        {
            get => this[tableDevice.ParentDeviceColumn] is int v ? v : throw new StrongTypingException("The value for column 'ParentDevice' in table 'Device' is DBNull.", null);
            set => this[tableDevice.ParentDeviceColumn] = value;
        }

        public GARRIVAN.DeviceTypes.Enums.DeviceTypeEnum DeviceType
        {
            get => this[tableDevice.DeviceTypeColumn] is int v ? (GARRIVAN.DeviceTypes.Enums.DeviceTypeEnum)v : throw new StrongTypingException("The value for column 'DeviceType' in table 'Device' is DBNull.", null);
            set => this[tableDevice.DeviceTypeColumn] = (int)value;
        }

        public string FirmwareVersion
        {
            get => IsNull(tableDevice.FirmwareVersionColumn) ? string.Empty : (string)this[tableDevice.FirmwareVersionColumn];
            set => this[tableDevice.FirmwareVersionColumn] = value;
        }

        public string HardwareVersion
        {
            get => IsNull(tableDevice.HardwareVersionColumn) ? string.Empty : (string)this[tableDevice.HardwareVersionColumn];
            set => this[tableDevice.HardwareVersionColumn] = value;
        }

        public string DateCode
        {
            get => IsNull(tableDevice.DateCodeColumn) ? string.Empty : (string)this[tableDevice.DateCodeColumn];
            set => this[tableDevice.DateCodeColumn] = value;
        }

        public byte InterfaceVersion
        {
            get => this[tableDevice.InterfaceVersionColumn] is byte v ? v : throw new StrongTypingException("The value for column 'InterfaceVersion' in table 'Device' is DBNull.", null);
            set => this[tableDevice.InterfaceVersionColumn] = value;
        }

        public string Description
        {
            get => IsNull(tableDevice.DescriptionColumn) ? string.Empty : (string)this[tableDevice.DescriptionColumn];
            set => this[tableDevice.DescriptionColumn] = value;
        }

        public bool IsDescriptionNull()
        {
            return IsNull(tableDevice.DescriptionColumn);
        }

        public void SetDescriptionNull()
        {
            this[tableDevice.DescriptionColumn] = Convert.DBNull;
        }

        public string Location
        {
            get => IsNull(tableDevice.LocationColumn) ? string.Empty : (string)this[tableDevice.LocationColumn];
            set => this[tableDevice.LocationColumn] = value;
        }

        public uint SerialNumber
        {
            get => this[tableDevice.SerialNumberColumn] is uint v ? v : throw new StrongTypingException("The value for column 'SerialNumber' in table 'Device' is DBNull.", null);
            set => this[tableDevice.SerialNumberColumn] = value;
        }

        public bool IsSerialNumberNull()
        {
            return IsNull(tableDevice.SerialNumberColumn);
        }

        public int DeviceInstance
        {
            get => this[tableDevice.DeviceInstanceColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceInstance' in table 'Device' is DBNull.", null);
            set => this[tableDevice.DeviceInstanceColumn] = value;
        }

        public RoomRow RoomRow
        {
            get => (RoomRow)GetParentRow(Table.ParentRelations["FK_Room_Device"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Room_Device"]);
        }

        public DeviceRow DeviceRowParent
        {
            get => (DeviceRow)GetParentRow(Table.ParentRelations["FK_Device_Device"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Device_Device"]);
        }

        public DeviceRow[] GetDeviceRows()
        {
            if (Table.ChildRelations["FK_Device_Device"] == null)
                return new DeviceRow[0];
            return (DeviceRow[])GetChildRows(Table.ChildRelations["FK_Device_Device"]);
        }

        public ControllerRow[] GetControllerRows()
        {
            if (Table.ChildRelations["Devices_Controllers"] == null)
                return new ControllerRow[0];
            return (ControllerRow[])GetChildRows(Table.ChildRelations["Devices_Controllers"]);
        }

        public SwitchRow[] GetSwitchRows()
        {
            if (Table.ChildRelations["Devices_Switches"] == null)
                return new SwitchRow[0];
            return (SwitchRow[])GetChildRows(Table.ChildRelations["Devices_Switches"]);
        }

        public DaylightingRow[] GetDaylightingRows()
        {
            if (Table.ChildRelations["Devices_Daylighting"] == null)
                return new DaylightingRow[0];
            return (DaylightingRow[])GetChildRows(Table.ChildRelations["Devices_Daylighting"]);
        }

        public SensorRow[] GetSensorRows()
        {
            if (Table.ChildRelations["Devices_Sensors"] == null)
                return new SensorRow[0];
            return (SensorRow[])GetChildRows(Table.ChildRelations["Devices_Sensors"]);
        }

        public BridgeRow[] GetBridgeRows()
        {
            if (Table.ChildRelations["FK_Device_Bridge"] == null)
                return new BridgeRow[0];
            return (BridgeRow[])GetChildRows(Table.ChildRelations["FK_Device_Bridge"]);
        }

        public WirelessRow[] GetWirelessRows()
        {
            if (Table.ChildRelations["FK_Device_Wireless"] == null)
                return new WirelessRow[0];
            return (WirelessRow[])GetChildRows(Table.ChildRelations["FK_Device_Wireless"]);
        }

        public ClockRow[] GetClockRows()
        {
            if (Table.ChildRelations["Device_Clock"] == null)
                return new ClockRow[0];
            return (ClockRow[])GetChildRows(Table.ChildRelations["Device_Clock"]);
        }

        public CCTScheduleRow[] GetCCTScheduleRows()
        {
            if (Table.ChildRelations["FK_Device_CCTSchedule"] == null)
                return new CCTScheduleRow[0];
            return (CCTScheduleRow[])GetChildRows(Table.ChildRelations["FK_Device_CCTSchedule"]);
        }

        public ActionFunctionRow[] GetActionFunctionRows()
        {
            if (Table.ChildRelations["Device_ActionFunction"] == null)
                return new ActionFunctionRow[0];
            return (ActionFunctionRow[])GetChildRows(Table.ChildRelations["Device_ActionFunction"]);
        }

        public LoadBankRow[] GetLoadBankRows()
        {
            if (Table.ChildRelations["Device_LoadBank"] == null)
                return new LoadBankRow[0];
            return (LoadBankRow[])GetChildRows(Table.ChildRelations["Device_LoadBank"]);
        }

        public AstroRow[] GetAstroRows()
        {
            if (Table.ChildRelations["FK_Device_Astro"] == null)
                return new AstroRow[0];
            return (AstroRow[])GetChildRows(Table.ChildRelations["FK_Device_Astro"]);
        }

        public OccupyRow[] GetOccupyRows()
        {
            if (Table.ChildRelations["FK_Device_Occupy"] == null)
                return new OccupyRow[0];
            return (OccupyRow[])GetChildRows(Table.ChildRelations["FK_Device_Occupy"]);
        }

        public ButtonEventRow[] GetButtonEventRows()
        {
            if (Table.ChildRelations["FK_Device_ButtonEvent"] == null)
                return new ButtonEventRow[0];
            return (ButtonEventRow[])GetChildRows(Table.ChildRelations["FK_Device_ButtonEvent"]);
        }

        public BridgeRow BridgeRow
        {
            get => (BridgeRow)GetParentRow(Table.ParentRelations["Bridge_Device"]);
            set => SetParentRow(value, Table.ParentRelations["Bridge_Device"]);
        }
    }

    public partial class ControllerRow : DataRow
    {
        private ControllerDataTable tableController;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal ControllerRow(DataRowBuilder rb) : base(rb)
        {
            tableController = (ControllerDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableController.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'Controller' is DBNull.", null);
            set => this[tableController.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableController.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableController.DeviceKeyColumn] = Convert.DBNull;
        }

        public void SetLineVoltageNull()
        {
            this[tableController.LineVoltageColumn] = Convert.DBNull;
        }

        public void SetRawMilliAmpsNull()
        {
            this[tableController.RawMilliAmpsColumn] = Convert.DBNull;
        }

        public byte PowerFactor
        {
            get => this[tableController.PowerFactorColumn] is byte v ? v : throw new StrongTypingException("The value for column 'PowerFactor' in table 'Controller' is DBNull.", null);
            set => this[tableController.PowerFactorColumn] = value;
        }

        public byte WattIncrementCOV
        {
            get => this[tableController.WattIncrementCOVColumn] is byte v ? v : throw new StrongTypingException("The value for column 'WattIncrementCOV' in table 'Controller' is DBNull.", null);
            set => this[tableController.WattIncrementCOVColumn] = value;
        }

        public string Circuit
        {
            get => IsNull(tableController.CircuitColumn) ? string.Empty : (string)this[tableController.CircuitColumn];
            set => this[tableController.CircuitColumn] = value;
        }

        public string LumenetixFirmwareVersion
        {
            get => IsNull(tableController.LumenetixFirmwareVersionColumn) ? string.Empty : (string)this[tableController.LumenetixFirmwareVersionColumn];
            set => this[tableController.LumenetixFirmwareVersionColumn] = value;
        }

        public DeviceRow DeviceRow
        {
            get => (DeviceRow)GetParentRow(Table.ParentRelations["Devices_Controllers"]);
            set => SetParentRow(value, Table.ParentRelations["Devices_Controllers"]);
        }

        public LoadsRow[] GetLoadsRows()
        {
            if (Table.ChildRelations["Controllers_Loads"] == null)
                return new LoadsRow[0];
            return (LoadsRow[])GetChildRows(Table.ChildRelations["Controllers_Loads"]);
        }

        public MCARow[] GetMCARows()
        {
            if (Table.ChildRelations["FK_Controller_MCA"] == null)
                return new MCARow[0];
            return (MCARow[])GetChildRows(Table.ChildRelations["FK_Controller_MCA"]);
        }
    }

    public partial class LoadsRow : DataRow
    {
        private LoadsDataTable tableLoads;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal LoadsRow(DataRowBuilder rb) : base(rb)
        {
            tableLoads = (LoadsDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableLoads.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'Loads' is DBNull.", null);
            set => this[tableLoads.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableLoads.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableLoads.DeviceKeyColumn] = Convert.DBNull;
        }

        public int Key
        {
            get => this[tableLoads.KeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'Key' in table 'Loads' is DBNull.", null);
            set => this[tableLoads.KeyColumn] = value;
        }

        public int DLCircuitAKey
        {
            get => this[tableLoads.DLCircuitAKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DLCircuitAKey' in table 'Loads' is DBNull.", null);
            set => this[tableLoads.DLCircuitAKeyColumn] = value;
        }

        public bool IsDLCircuitAKeyNull()
        {
            return IsNull(tableLoads.DLCircuitAKeyColumn);
        }

        public void SetDLCircuitAKeyNull()
        {
            this[tableLoads.DLCircuitAKeyColumn] = Convert.DBNull;
        }

        public int DLCircuitBKey
        {
            get => this[tableLoads.DLCircuitBKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DLCircuitBKey' in table 'Loads' is DBNull.", null);
            set => this[tableLoads.DLCircuitBKeyColumn] = value;
        }

        public bool IsDLCircuitBKeyNull()
        {
            return IsNull(tableLoads.DLCircuitBKeyColumn);
        }

        public void SetDLCircuitBKeyNull()
        {
            this[tableLoads.DLCircuitBKeyColumn] = Convert.DBNull;
        }

        public byte LoadId
        {
            get => this[tableLoads.LoadIdColumn] is byte v ? v : throw new StrongTypingException("The value for column 'LoadId' in table 'Loads' is DBNull.", null);
            set => this[tableLoads.LoadIdColumn] = value;
        }

        public string Description
        {
            get => IsNull(tableLoads.DescriptionColumn) ? string.Empty : (string)this[tableLoads.DescriptionColumn];
            set => this[tableLoads.DescriptionColumn] = value;
        }

        public bool IsDescriptionNull()
        {
            return IsNull(tableLoads.DescriptionColumn);
        }

        public void SetDescriptionNull()
        {
            this[tableLoads.DescriptionColumn] = Convert.DBNull;
        }

        public int DLHResponsiveness
        {
            get => this[tableLoads.DLHResponsivenessColumn] is int v ? v : throw new StrongTypingException("The value for column 'DLHResponsiveness' in table 'Loads' is DBNull.", null);
            set => this[tableLoads.DLHResponsivenessColumn] = value;
        }

        public bool IsOutputInverted
        {
            get => this[tableLoads.IsOutputInvertedColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsOutputInverted' in table 'Loads' is DBNull.", null);
            set => this[tableLoads.IsOutputInvertedColumn] = value;
        }

        public ushort ShedMax
        {
            get => this[tableLoads.ShedMaxColumn] is ushort v ? v : throw new StrongTypingException("The value for column 'ShedMax' in table 'Loads' is DBNull.", null);
            set => this[tableLoads.ShedMaxColumn] = value;
        }

        public byte ShedLevel
        {
            get => this[tableLoads.ShedLevelColumn] is byte v ? v : throw new StrongTypingException("The value for column 'ShedLevel' in table 'Loads' is DBNull.", null);
            set => this[tableLoads.ShedLevelColumn] = value;
        }

        public byte BurnInTime
        {
            get => this[tableLoads.BurnInTimeColumn] is byte v ? v : throw new StrongTypingException("The value for column 'BurnInTime' in table 'Loads' is DBNull.", null);
            set => this[tableLoads.BurnInTimeColumn] = value;
        }

        public GARRIVAN.DeviceTypes.LoadTypeEnum LoadType
        {
            get => this[tableLoads.LoadTypeColumn] is int v ? (GARRIVAN.DeviceTypes.LoadTypeEnum)v : throw new StrongTypingException("The value for column 'LoadType' in table 'Loads' is DBNull.", null);
            set => this[tableLoads.LoadTypeColumn] = (int)value;
        }

        public bool IsOutOfService
        {
            get => this[tableLoads.IsOutOfServiceColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsOutOfService' in table 'Loads' is DBNull.", null);
            set => this[tableLoads.IsOutOfServiceColumn] = value;
        }

        public byte CalibrationLowLimit
        {
            get => this[tableLoads.CalibrationLowLimitColumn] is byte v ? v : throw new StrongTypingException("The value for column 'CalibrationLowLimit' in table 'Loads' is DBNull.", null);
            set => this[tableLoads.CalibrationLowLimitColumn] = value;
        }

        public byte CalibrationHighLimit
        {
            get => this[tableLoads.CalibrationHighLimitColumn] is byte v ? v : throw new StrongTypingException("The value for column 'CalibrationHighLimit' in table 'Loads' is DBNull.", null);
            set => this[tableLoads.CalibrationHighLimitColumn] = value;
        }

        public byte RelayContactPulseSeconds
        {
            get => this[tableLoads.RelayContactPulseSecondsColumn] is byte v ? v : throw new StrongTypingException("The value for column 'RelayContactPulseSeconds' in table 'Loads' is DBNull.", null);
            set => this[tableLoads.RelayContactPulseSecondsColumn] = value;
        }

        public byte ShedMode
        {
            get => this[tableLoads.ShedModeColumn] is byte v ? v : throw new StrongTypingException("The value for column 'ShedMode' in table 'Loads' is DBNull.", null);
            set => this[tableLoads.ShedModeColumn] = value;
        }

        public GARRIVAN.DeviceTypes.BankTypeEnum BankType
        {
            get => this[tableLoads.BankTypeColumn] is int v ? (GARRIVAN.DeviceTypes.BankTypeEnum)v : throw new StrongTypingException("The value for column 'BankType' in table 'Loads' is DBNull.", null);
            set => this[tableLoads.BankTypeColumn] = (int)value;
        }

        public byte ChannelID
        {
            get => this[tableLoads.ChannelIDColumn] is byte v ? v : throw new StrongTypingException("The value for column 'ChannelID' in table 'Loads' is DBNull.", null);
            set => this[tableLoads.ChannelIDColumn] = value;
        }

        public ControllerRow ControllerRow
        {
            get => (ControllerRow)GetParentRow(Table.ParentRelations["Controllers_Loads"]);
            set => SetParentRow(value, Table.ParentRelations["Controllers_Loads"]);
        }

        public LoadOperatingModeRow[] GetLoadOperatingModeRows()
        {
            if (Table.ChildRelations["FK_Loads_LoadOperatingMode"] == null)
                return new LoadOperatingModeRow[0];
            return (LoadOperatingModeRow[])GetChildRows(Table.ChildRelations["FK_Loads_LoadOperatingMode"]);
        }

        public LoadSceneRow[] GetLoadSceneRows()
        {
            if (Table.ChildRelations["FK_Loads_SceneProfiles"] == null)
                return new LoadSceneRow[0];
            return (LoadSceneRow[])GetChildRows(Table.ChildRelations["FK_Loads_SceneProfiles"]);
        }

        public LMEQLoadsRow[] GetLMEQLoadsRows()
        {
            if (Table.ChildRelations["FK_Loads_LMEQLoads"] == null)
                return new LMEQLoadsRow[0];
            return (LMEQLoadsRow[])GetChildRows(Table.ChildRelations["FK_Loads_LMEQLoads"]);
        }

        public LMLS600Row[] GetLMLS600Rows()
        {
            if (Table.ChildRelations["LMLS600_ParamFail_Loads"] == null)
                return new LMLS600Row[0];
            return (LMLS600Row[])GetChildRows(Table.ChildRelations["LMLS600_ParamFail_Loads"]);
        }

        public DaylightingZoneRow[] GetDaylightingZoneRows()
        {
            if (Table.ChildRelations["DaylightingZone_Loads_CircuitA"] == null)
                return new DaylightingZoneRow[0];
            return (DaylightingZoneRow[])GetChildRows(Table.ChildRelations["DaylightingZone_Loads_CircuitA"]);
        }
    }

    public partial class InputLoadRow : DataRow
    {
        private InputLoadDataTable tableInputLoad;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal InputLoadRow(DataRowBuilder rb) : base(rb)
        {
            tableInputLoad = (InputLoadDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int LoadKey
        {
            get => this[tableInputLoad.LoadKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'LoadKey' in table 'InputLoad' is DBNull.", null);
            set => this[tableInputLoad.LoadKeyColumn] = value;
        }

        public int ProfileKey
        {
            get => this[tableInputLoad.ProfileKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'ProfileKey' in table 'InputLoad' is DBNull.", null);
            set => this[tableInputLoad.ProfileKeyColumn] = value;
        }

        public int ButtonKey
        {
            get => this[tableInputLoad.ButtonKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'ButtonKey' in table 'InputLoad' is DBNull.", null);
            set => this[tableInputLoad.ButtonKeyColumn] = value;
        }

        public bool IsButtonKeyNull()
        {
            return IsNull(tableInputLoad.ButtonKeyColumn);
        }

        public int SensorKey
        {
            get => this[tableInputLoad.SensorKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'SensorKey' in table 'InputLoad' is DBNull.", null);
            set => this[tableInputLoad.SensorKeyColumn] = value;
        }

        public bool IsSensorKeyNull()
        {
            return IsNull(tableInputLoad.SensorKeyColumn);
        }

        public LoadsRow LoadsRow
        {
            get => (LoadsRow)GetParentRow(Table.ParentRelations["FK_Loads_InputLoad"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Loads_InputLoad"]);
        }

        public ProfileRow ProfileRow
        {
            get => (ProfileRow)GetParentRow(Table.ParentRelations["FK_Profile_InputLoad"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Profile_InputLoad"]);
        }

        public ButtonRow ButtonRow
        {
            get => (ButtonRow)GetParentRow(Table.ParentRelations["FK_Button_InputLoad"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Button_InputLoad"]);
        }

        public SensorInputRow SensorInputRow
        {
            get => (SensorInputRow)GetParentRow(Table.ParentRelations["SensorInput_InputLoad"]);
            set => SetParentRow(value, Table.ParentRelations["SensorInput_InputLoad"]);
        }
    }

    public partial class LoadOperatingModeRow : DataRow
    {
        private LoadOperatingModeDataTable tableLoadOperatingMode;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal LoadOperatingModeRow(DataRowBuilder rb) : base(rb)
        {
            tableLoadOperatingMode = (LoadOperatingModeDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int LoadKey
        {
            get => this[tableLoadOperatingMode.LoadKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'LoadKey' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.LoadKeyColumn] = value;
        }

        public ushort CCTFadeTime
        {
            get => this[tableLoadOperatingMode.CCTFadeTimeColumn] is ushort v ? v : throw new StrongTypingException("The value for column 'CCTFadeTime' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.CCTFadeTimeColumn] = value;
        }

        public bool UseCCTFadeTime
        {
            get => this[tableLoadOperatingMode.UseCCTFadeTimeColumn] is bool v ? v : throw new StrongTypingException("The value for column 'UseCCTFadeTime' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.UseCCTFadeTimeColumn] = value;
        }

        public byte CCTFadeRate
        {
            get => this[tableLoadOperatingMode.CCTFadeRateColumn] is byte v ? v : throw new StrongTypingException("The value for column 'CCTFadeRate' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.CCTFadeRateColumn] = value;
        }

        public GARRIVAN.DeviceTypes.SensorModeEnum SensorMode
        {
            get => this[tableLoadOperatingMode.SensorModeColumn] is int v ? (GARRIVAN.DeviceTypes.SensorModeEnum)v : throw new StrongTypingException("The value for column 'SensorMode' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.SensorModeColumn] = (int)value;
        }

        public GARRIVAN.DeviceTypes.TransitionModeEnum TransitionMode
        {
            get => this[tableLoadOperatingMode.TransitionModeColumn] is int v ? (GARRIVAN.DeviceTypes.TransitionModeEnum)v : throw new StrongTypingException("The value for column 'TransitionMode' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.TransitionModeColumn] = (int)value;
        }

        public GARRIVAN.DeviceTypes.LS105ModeEnum LS105Mode
        {
            get => this[tableLoadOperatingMode.LS105ModeColumn] is int v ? (GARRIVAN.DeviceTypes.LS105ModeEnum)v : throw new StrongTypingException("The value for column 'LS105Mode' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.LS105ModeColumn] = (int)value;
        }

        public GARRIVAN.DeviceTypes.OperatingModeEnum OperatingMode
        {
            get => this[tableLoadOperatingMode.OperatingModeColumn] is int v ? (GARRIVAN.DeviceTypes.OperatingModeEnum)v : throw new StrongTypingException("The value for column 'OperatingMode' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.OperatingModeColumn] = (int)value;
        }

        public GARRIVAN.DeviceTypes.InputModeEnum ButtonAutoMode
        {
            get => this[tableLoadOperatingMode.ButtonAutoModeColumn] is int v ? (GARRIVAN.DeviceTypes.InputModeEnum)v : throw new StrongTypingException("The value for column 'ButtonAutoMode' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.ButtonAutoModeColumn] = (int)value;
        }

        public GARRIVAN.DeviceTypes.PowerUpModeEnum PowerUpMode
        {
            get => this[tableLoadOperatingMode.PowerUpModeColumn] is int v ? (GARRIVAN.DeviceTypes.PowerUpModeEnum)v : throw new StrongTypingException("The value for column 'PowerUpMode' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.PowerUpModeColumn] = (int)value;
        }

        public byte TransitionLevel
        {
            get => this[tableLoadOperatingMode.TransitionLevelColumn] is byte v ? v : throw new StrongTypingException("The value for column 'TransitionLevel' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.TransitionLevelColumn] = value;
        }

        public int TimeDelay
        {
            get => this[tableLoadOperatingMode.TimeDelayColumn] is int v ? v : throw new StrongTypingException("The value for column 'TimeDelay' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.TimeDelayColumn] = value;
        }

        public bool UseFadeTime
        {
            get => this[tableLoadOperatingMode.UseFadeTimeColumn] is bool v ? v : throw new StrongTypingException("The value for column 'UseFadeTime' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.UseFadeTimeColumn] = value;
        }

        public void SetUseFadeTimeNull()
        {
            this[tableLoadOperatingMode.UseFadeTimeColumn] = Convert.DBNull;
        }

        public byte DimMax
        {
            get => this[tableLoadOperatingMode.DimMaxColumn] is byte v ? v : throw new StrongTypingException("The value for column 'DimMax' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.DimMaxColumn] = value;
        }

        public byte DimMin
        {
            get => this[tableLoadOperatingMode.DimMinColumn] is byte v ? v : throw new StrongTypingException("The value for column 'DimMin' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.DimMinColumn] = value;
        }

        public int OccupancyTimeout
        {
            get => this[tableLoadOperatingMode.OccupancyTimeoutColumn] is int v ? v : throw new StrongTypingException("The value for column 'OccupancyTimeout' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.OccupancyTimeoutColumn] = value;
        }

        public GARRIVAN.DeviceTypes.WirelessDaylightingMode DLHMode
        {
            get => this[tableLoadOperatingMode.DLHModeColumn] is int v ? (GARRIVAN.DeviceTypes.WirelessDaylightingMode)v : throw new StrongTypingException("The value for column 'DLHMode' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.DLHModeColumn] = (int)value;
        }

        public int DLHMin
        {
            get => this[tableLoadOperatingMode.DLHMinColumn] is int v ? v : throw new StrongTypingException("The value for column 'DLHMin' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.DLHMinColumn] = value;
        }

        public int DLHTarget
        {
            get => this[tableLoadOperatingMode.DLHTargetColumn] is int v ? v : throw new StrongTypingException("The value for column 'DLHTarget' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.DLHTargetColumn] = value;
        }

        public byte FadeTime
        {
            get => this[tableLoadOperatingMode.FadeTimeColumn] is byte v ? v : throw new StrongTypingException("The value for column 'FadeTime' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.FadeTimeColumn] = value;
        }

        public bool BlinkWarn
        {
            get => this[tableLoadOperatingMode.BlinkWarnColumn] is bool v ? v : throw new StrongTypingException("The value for column 'BlinkWarn' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.BlinkWarnColumn] = value;
        }

        public byte BlinkWarnGrace
        {
            get => this[tableLoadOperatingMode.BlinkWarnGraceColumn] is byte v ? v : throw new StrongTypingException("The value for column 'BlinkWarnGrace' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.BlinkWarnGraceColumn] = value;
        }

        public byte Restore
        {
            get => this[tableLoadOperatingMode.RestoreColumn] is byte v ? v : throw new StrongTypingException("The value for column 'Restore' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.RestoreColumn] = value;
        }

        public byte PresetLevel
        {
            get => this[tableLoadOperatingMode.PresetLevelColumn] is byte v ? v : throw new StrongTypingException("The value for column 'PresetLevel' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.PresetLevelColumn] = value;
        }

        public byte TransitionType
        {
            get => this[tableLoadOperatingMode.TransitionTypeColumn] is byte v ? v : throw new StrongTypingException("The value for column 'TransitionType' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.TransitionTypeColumn] = value;
        }

        public GARRIVAN.DeviceTypes.DaylightingOverrideModeEnum DLHOverrideMode
        {
            get => this[tableLoadOperatingMode.DLHOverrideModeColumn] is int v ? (GARRIVAN.DeviceTypes.DaylightingOverrideModeEnum)v : throw new StrongTypingException("The value for column 'DLHOverrideMode' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.DLHOverrideModeColumn] = (int)value;
        }

        public int DLHOverrideDuration
        {
            get => this[tableLoadOperatingMode.DLHOverrideDurationColumn] is int v ? v : throw new StrongTypingException("The value for column 'DLHOverrideDuration' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.DLHOverrideDurationColumn] = value;
        }

        public byte RelayLevelActive
        {
            get => this[tableLoadOperatingMode.RelayLevelActiveColumn] is byte v ? v : throw new StrongTypingException("The value for column 'RelayLevelActive' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.RelayLevelActiveColumn] = value;
        }

        public byte RelayLevelInactive
        {
            get => this[tableLoadOperatingMode.RelayLevelInactiveColumn] is byte v ? v : throw new StrongTypingException("The value for column 'RelayLevelInactive' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.RelayLevelInactiveColumn] = value;
        }

        public byte OverrideTimeout
        {
            get => this[tableLoadOperatingMode.OverrideTimeoutColumn] is byte v ? v : throw new StrongTypingException("The value for column 'OverrideTimeout' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.OverrideTimeoutColumn] = value;
        }

        public bool IsOverrideTimeoutNull()
        {
            return IsNull(tableLoadOperatingMode.OverrideTimeoutColumn);
        }

        public void SetOverrideTimeoutNull()
        {
            this[tableLoadOperatingMode.OverrideTimeoutColumn] = Convert.DBNull;
        }

        public byte TempAutoOnSec
        {
            get => this[tableLoadOperatingMode.TempAutoOnSecColumn] is byte v ? v : throw new StrongTypingException("The value for column 'TempAutoOnSec' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.TempAutoOnSecColumn] = value;
        }

        public byte RelinquishLevel
        {
            get => this[tableLoadOperatingMode.RelinquishLevelColumn] is byte v ? v : throw new StrongTypingException("The value for column 'RelinquishLevel' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.RelinquishLevelColumn] = value;
        }

        public byte FadeRate
        {
            get => this[tableLoadOperatingMode.FadeRateColumn] is byte v ? v : throw new StrongTypingException("The value for column 'FadeRate' in table 'LoadOperatingMode' is DBNull.", null);
            set => this[tableLoadOperatingMode.FadeRateColumn] = value;
        }

        public bool IsFadeRateNull()
        {
            return IsNull(tableLoadOperatingMode.FadeRateColumn);
        }

        public LoadsRow LoadsRow
        {
            get => (LoadsRow)GetParentRow(Table.ParentRelations["FK_Loads_LoadOperatingMode"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Loads_LoadOperatingMode"]);
        }
    }

    public partial class LoadSceneRow : DataRow
    {
        private LoadSceneDataTable tableLoadScene;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal LoadSceneRow(DataRowBuilder rb) : base(rb)
        {
            tableLoadScene = (LoadSceneDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int LoadKey
        {
            get => this[tableLoadScene.LoadKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'LoadKey' in table 'LoadScene' is DBNull.", null);
            set => this[tableLoadScene.LoadKeyColumn] = value;
        }

        public int SceneKey
        {
            get => this[tableLoadScene.SceneKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'SceneKey' in table 'LoadScene' is DBNull.", null);
            set => this[tableLoadScene.SceneKeyColumn] = value;
        }

        public bool IsSceneKeyNull()
        {
            return IsNull(tableLoadScene.SceneKeyColumn);
        }

        public void SetSceneKeyNull()
        {
            this[tableLoadScene.SceneKeyColumn] = Convert.DBNull;
        }

        public byte Level
        {
            get => this[tableLoadScene.LevelColumn] is byte v ? v : throw new StrongTypingException("The value for column 'Level' in table 'LoadScene' is DBNull.", null);
            set => this[tableLoadScene.LevelColumn] = value;
        }

        public byte FadeTime
        {
            get => this[tableLoadScene.FadeTimeColumn] is byte v ? v : throw new StrongTypingException("The value for column 'FadeTime' in table 'LoadScene' is DBNull.", null);
            set => this[tableLoadScene.FadeTimeColumn] = value;
        }

        public bool UseLoadFT
        {
            get => this[tableLoadScene.UseLoadFTColumn] is bool v ? v : throw new StrongTypingException("The value for column 'UseLoadFT' in table 'LoadScene' is DBNull.", null);
            set => this[tableLoadScene.UseLoadFTColumn] = value;
        }

        public LoadsRow LoadsRow
        {
            get => (LoadsRow)GetParentRow(Table.ParentRelations["FK_Loads_SceneProfiles"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Loads_SceneProfiles"]);
        }

        public SceneRow SceneRow
        {
            get => (SceneRow)GetParentRow(Table.ParentRelations["FK_Scene_LoadScene"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Scene_LoadScene"]);
        }
    }

    public partial class SwitchRow : DataRow
    {
        private SwitchDataTable tableSwitch;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal SwitchRow(DataRowBuilder rb) : base(rb)
        {
            tableSwitch = (SwitchDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableSwitch.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'Switch' is DBNull.", null);
            set => this[tableSwitch.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableSwitch.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableSwitch.DeviceKeyColumn] = Convert.DBNull;
        }

        public bool IsActive
        {
            get => this[tableSwitch.IsActiveColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsActive' in table 'Switch' is DBNull.", null);
            set => this[tableSwitch.IsActiveColumn] = value;
        }

        public bool IsFollowKeyLock
        {
            get => this[tableSwitch.IsFollowKeyLockColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsFollowKeyLock' in table 'Switch' is DBNull.", null);
            set => this[tableSwitch.IsFollowKeyLockColumn] = value;
        }

        public bool IsLocalLockEnabled
        {
            get => this[tableSwitch.IsLocalLockEnabledColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsLocalLockEnabled' in table 'Switch' is DBNull.", null);
            set => this[tableSwitch.IsLocalLockEnabledColumn] = value;
        }

        public bool IsOffLEDLit
        {
            get => this[tableSwitch.IsOffLEDLitColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsOffLEDLit' in table 'Switch' is DBNull.", null);
            set => this[tableSwitch.IsOffLEDLitColumn] = value;
        }

        public byte OLEDBrightnessLevel
        {
            get => this[tableSwitch.OLEDBrightnessLevelColumn] is byte v ? v : throw new StrongTypingException("The value for column 'OLEDBrightnessLevel' in table 'Switch' is DBNull.", null);
            set => this[tableSwitch.OLEDBrightnessLevelColumn] = value;
        }

        public GARRIVAN.DeviceTypes.OnLEDLevelEnum OnLEDLevel
        {
            get => this[tableSwitch.OnLEDLevelColumn] is int v ? (GARRIVAN.DeviceTypes.OnLEDLevelEnum)v : throw new StrongTypingException("The value for column 'OnLEDLevel' in table 'Switch' is DBNull.", null);
            set => this[tableSwitch.OnLEDLevelColumn] = (int)value;
        }

        public GARRIVAN.DeviceTypes.OLEDTimeoutEnum OLEDTimeout
        {
            get => this[tableSwitch.OLEDTimeoutColumn] is int v ? (GARRIVAN.DeviceTypes.OLEDTimeoutEnum)v : throw new StrongTypingException("The value for column 'OLEDTimeout' in table 'Switch' is DBNull.", null);
            set => this[tableSwitch.OLEDTimeoutColumn] = (int)value;
        }

        public bool IsOLEDTimeoutNull()
        {
            return IsNull(tableSwitch.OLEDTimeoutColumn);
        }

        public GARRIVAN.DeviceTypes.ScheduleOverrideEnum OverrideDuration
        {
            get => this[tableSwitch.OverrideDurationColumn] is int v ? (GARRIVAN.DeviceTypes.ScheduleOverrideEnum)v : throw new StrongTypingException("The value for column 'OverrideDuration' in table 'Switch' is DBNull.", null);
            set => this[tableSwitch.OverrideDurationColumn] = (int)value;
        }

        public bool IsOverrideDurationNull()
        {
            return IsNull(tableSwitch.OverrideDurationColumn);
        }

        public DeviceRow DeviceRow
        {
            get => (DeviceRow)GetParentRow(Table.ParentRelations["Devices_Switches"]);
            set => SetParentRow(value, Table.ParentRelations["Devices_Switches"]);
        }

        public ButtonRow[] GetButtonRows()
        {
            if (Table.ChildRelations["Switch_Buttons"] == null)
                return new ButtonRow[0];
            return (ButtonRow[])GetChildRows(Table.ChildRelations["Switch_Buttons"]);
        }

        public LMINRow[] GetLMINRows()
        {
            if (Table.ChildRelations["FK_Switch_LMIN"] == null)
                return new LMINRow[0];
            return (LMINRow[])GetChildRows(Table.ChildRelations["FK_Switch_LMIN"]);
        }

        public LMEQRow[] GetLMEQRows()
        {
            if (Table.ChildRelations["FK_Device_LMEQ"] == null)
                return new LMEQRow[0];
            return (LMEQRow[])GetChildRows(Table.ChildRelations["FK_Device_LMEQ"]);
        }
    }

    public partial class ButtonRow : DataRow
    {
        private ButtonDataTable tableButton;

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableButton.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableButton.DeviceKeyColumn] = Convert.DBNull;
        }

        public bool IsDescriptionNull()
        {
            return IsNull(tableButton.DescriptionColumn);
        }

        public void SetDescriptionNull()
        {
            this[tableButton.DescriptionColumn] = Convert.DBNull;
        }

        public bool IsIsRockerNull()
        {
            return IsNull(tableButton.IsRockerColumn);
        }

        public bool IsFadeRateModeIntNull()
        {
            return IsNull(tableButton.FadeRateModeColumn);
        }

        public bool IsFadeRateNull()
        {
            return IsNull(tableButton.FadeRateColumn);
        }

        public bool IsRampRateModeIntNull()
        {
            return IsNull(tableButton.RampRateModeColumn);
        }

        public bool IsRampRateNull()
        {
            return IsNull(tableButton.RampRateColumn);
        }

        public bool IsUseLoadFTOnNull()
        {
            return IsNull(tableButton.UseLoadFTOnColumn);
        }

        public bool IsFadeTimeOnNull()
        {
            return IsNull(tableButton.FadeTimeOnColumn);
        }

        public bool IsUseLoadFTOffNull()
        {
            return IsNull(tableButton.UseLoadFTOffColumn);
        }

        public bool IsFadeTimeOffNull()
        {
            return IsNull(tableButton.FadeTimeOffColumn);
        }

        public bool IsIsPresetOnLNZNull()
        {
            return IsNull(tableButton.IsPresetOnLNZColumn);
        }

        public bool IsPresetOnNull()
        {
            return IsNull(tableButton.PresetOnColumn);
        }

        public bool IsIsPresetOffRelNull()
        {
            return IsNull(tableButton.IsPresetOffRelColumn);
        }

        public bool IsPresetOffNull()
        {
            return IsNull(tableButton.PresetOffColumn);
        }

        public bool ActiveDimEnabled
        {
            get => this[tableButton.ActiveDimEnabledColumn] is bool v ? v : throw new StrongTypingException("The value for column 'ActiveDimEnabled' in table 'Button' is DBNull.", null);
            set => this[tableButton.ActiveDimEnabledColumn] = value;
        }

        public int ButtonModeInt
        {
            get => this[tableButton.ButtonModeColumn] is int v ? v : throw new StrongTypingException("The value for column 'ButtonMode' in table 'Button' is DBNull.", null);
            set => this[tableButton.ButtonModeColumn] = value;
        }

        public int EventPriorityInt
        {
            get => this[tableButton.EventPriorityColumn] is int v ? v : throw new StrongTypingException("The value for column 'EventPriority' in table 'Button' is DBNull.", null);
            set => this[tableButton.EventPriorityColumn] = value;
        }

        public int CCTLevelTypeInt
        {
            get => this[tableButton.CCTLevelTypeColumn] is int v ? v : throw new StrongTypingException("The value for column 'CCTLevelType' in table 'Button' is DBNull.", null);
            set => this[tableButton.CCTLevelTypeColumn] = value;
        }

        public bool IsCCTLevelTypeIntNull()
        {
            return IsNull(tableButton.CCTLevelTypeColumn);
        }

        public SwitchRow SwitchRow
        {
            get => (SwitchRow)GetParentRow(Table.ParentRelations["Switch_Buttons"]);
            set => SetParentRow(value, Table.ParentRelations["Switch_Buttons"]);
        }

        public SceneButtonRow[] GetSceneButtonRows()
        {
            if (Table.ChildRelations["FK_Button_SceneButton"] == null)
                return new SceneButtonRow[0];
            return (SceneButtonRow[])GetChildRows(Table.ChildRelations["FK_Button_SceneButton"]);
        }

        public InputProfileRow[] GetInputProfileRows()
        {
            if (Table.ChildRelations["FK_Button_ButtonProfile"] == null)
                return new InputProfileRow[0];
            return (InputProfileRow[])GetChildRows(Table.ChildRelations["FK_Button_ButtonProfile"]);
        }
    }

    public partial class SceneButtonRow : DataRow
    {
        private SceneButtonDataTable tableSceneButton;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal SceneButtonRow(DataRowBuilder rb) : base(rb)
        {
            tableSceneButton = (SceneButtonDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int ButtonKey
        {
            get => this[tableSceneButton.ButtonKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'ButtonKey' in table 'SceneButton' is DBNull.", null);
            set => this[tableSceneButton.ButtonKeyColumn] = value;
        }

        public bool IsButtonKeyNull()
        {
            return IsNull(tableSceneButton.ButtonKeyColumn);
        }

        public int SceneKey
        {
            get => this[tableSceneButton.SceneKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'SceneKey' in table 'SceneButton' is DBNull.", null);
            set => this[tableSceneButton.SceneKeyColumn] = value;
        }

        public bool IsSceneKeyNull()
        {
            return IsNull(tableSceneButton.SceneKeyColumn);
        }

        public void SetSceneKeyNull()
        {
            this[tableSceneButton.SceneKeyColumn] = Convert.DBNull;
        }

        public ButtonRow ButtonRow
        {
            get => (ButtonRow)GetParentRow(Table.ParentRelations["FK_Button_SceneButton"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Button_SceneButton"]);
        }

        public SceneRow SceneRow
        {
            get => (SceneRow)GetParentRow(Table.ParentRelations["FK_Scene_SceneButton"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Scene_SceneButton"]);
        }
    }

    public partial class InputProfileRow : DataRow
    {
        private InputProfileDataTable tableInputProfile;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal InputProfileRow(DataRowBuilder rb) : base(rb)
        {
            tableInputProfile = (InputProfileDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int ButtonKey
        {
            get => this[tableInputProfile.ButtonKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'ButtonKey' in table 'InputProfile' is DBNull.", null);
            set => this[tableInputProfile.ButtonKeyColumn] = value;
        }

        public bool IsButtonKeyNull()
        {
            return IsNull(tableInputProfile.ButtonKeyColumn);
        }

        public int ProfileKey
        {
            get => this[tableInputProfile.ProfileKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'ProfileKey' in table 'InputProfile' is DBNull.", null);
            set => this[tableInputProfile.ProfileKeyColumn] = value;
        }

        public GARRIVAN.DeviceTypes.ButtonTypeEnum InputType
        {
            get => this[tableInputProfile.InputTypeColumn] is int v ? (GARRIVAN.DeviceTypes.ButtonTypeEnum)v : throw new StrongTypingException("The value for column 'InputType' in table 'InputProfile' is DBNull.", null);
            set => this[tableInputProfile.InputTypeColumn] = (int)value;
        }

        public ButtonRow ButtonRow
        {
            get => (ButtonRow)GetParentRow(Table.ParentRelations["FK_Button_ButtonProfile"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Button_ButtonProfile"]);
        }

        public ProfileRow ProfileRow
        {
            get => (ProfileRow)GetParentRow(Table.ParentRelations["FK_Profile_ButtonProfile"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Profile_ButtonProfile"]);
        }
    }

    public partial class LMINRow : DataRow
    {
        private LMINDataTable tableLMIN;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal LMINRow(DataRowBuilder rb) : base(rb)
        {
            tableLMIN = (LMINDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableLMIN.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'LMIN' is DBNull.", null);
            set => this[tableLMIN.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableLMIN.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableLMIN.DeviceKeyColumn] = Convert.DBNull;
        }

        public SwitchRow SwitchRow
        {
            get => (SwitchRow)GetParentRow(Table.ParentRelations["FK_Switch_LMIN"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Switch_LMIN"]);
        }

        public SensorRow SensorRow
        {
            get => (SensorRow)GetParentRow(Table.ParentRelations["FK_Sensor_LMIN"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Sensor_LMIN"]);
        }

        public InputRow[] GetInputRows()
        {
            if (Table.ChildRelations["FK_LMIN_Input"] == null)
                return new InputRow[0];
            return (InputRow[])GetChildRows(Table.ChildRelations["FK_LMIN_Input"]);
        }
    }

    public partial class InputRow : DataRow
    {
        private InputDataTable tableInput;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal InputRow(DataRowBuilder rb) : base(rb)
        {
            tableInput = (InputDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableInput.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'Input' is DBNull.", null);
            set => this[tableInput.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableInput.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableInput.DeviceKeyColumn] = Convert.DBNull;
        }

        public int SensorKey
        {
            get => this[tableInput.SensorKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'SensorKey' in table 'Input' is DBNull.", null);
            set => this[tableInput.SensorKeyColumn] = value;
        }

        public bool IsSensorKeyNull()
        {
            return IsNull(tableInput.SensorKeyColumn);
        }

        public GARRIVAN.DeviceTypes.SwitchModeEnum SwitchMode
        {
            get => this[tableInput.SwitchModeColumn] is int v ? (GARRIVAN.DeviceTypes.SwitchModeEnum)v : throw new StrongTypingException("The value for column 'SwitchMode' in table 'Input' is DBNull.", null);
            set => this[tableInput.SwitchModeColumn] = (int)value;
        }

        public GARRIVAN.DeviceTypes.SwitchWiringEnum SwitchWiring
        {
            get => this[tableInput.SwitchWiringColumn] is int v ? (GARRIVAN.DeviceTypes.SwitchWiringEnum)v : throw new StrongTypingException("The value for column 'SwitchWiring' in table 'Input' is DBNull.", null);
            set => this[tableInput.SwitchWiringColumn] = (int)value;
        }

        public int ButtonKey
        {
            get => this[tableInput.ButtonKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'ButtonKey' in table 'Input' is DBNull.", null);
            set => this[tableInput.ButtonKeyColumn] = value;
        }

        public bool IsButtonKeyNull()
        {
            return IsNull(tableInput.ButtonKeyColumn);
        }

        public int Id
        {
            get => this[tableInput.IdColumn] is int v ? v : throw new StrongTypingException("The value for column 'Id' in table 'Input' is DBNull.", null);
            set => this[tableInput.IdColumn] = value;
        }

        public bool IsActive
        {
            get => this[tableInput.IsActiveColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsActive' in table 'Input' is DBNull.", null);
            set => this[tableInput.IsActiveColumn] = value;
        }

        public GARRIVAN.DeviceTypes.NormalInputTypeEnum NormalInputType
        {
            get => this[tableInput.NormalInputTypeColumn] is int v ? (GARRIVAN.DeviceTypes.NormalInputTypeEnum)v : throw new StrongTypingException("The value for column 'NormalInputType' in table 'Input' is DBNull.", null);
            set => this[tableInput.NormalInputTypeColumn] = (int)value;
        }
    }

    public partial class LMEQRow : DataRow
    {
        private LMEQDataTable tableLMEQ;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal LMEQRow(DataRowBuilder rb) : base(rb)
        {
            tableLMEQ = (LMEQDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableLMEQ.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'LMEQ' is DBNull.", null);
            set => this[tableLMEQ.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableLMEQ.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableLMEQ.DeviceKeyColumn] = Convert.DBNull;
        }

        public int LMTIKey
        {
            get => this[tableLMEQ.LMTIKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'LMTIKey' in table 'LMEQ' is DBNull.", null);
            set => this[tableLMEQ.LMTIKeyColumn] = value;
        }

        public SwitchRow SwitchRow
        {
            get => (SwitchRow)GetParentRow(Table.ParentRelations["FK_Device_LMEQ"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Device_LMEQ"]);
        }

        public LMEQLoadsRow[] GetLMEQLoadsRows()
        {
            if (Table.ChildRelations["FK_LMEQ_LMEQLoads"] == null)
                return new LMEQLoadsRow[0];
            return (LMEQLoadsRow[])GetChildRows(Table.ChildRelations["FK_LMEQ_LMEQLoads"]);
        }

        public LMEQGroupRow[] GetLMEQGroupRows()
        {
            if (Table.ChildRelations["FK_LMEQ_LMEQGroup"] == null)
                return new LMEQGroupRow[0];
            return (LMEQGroupRow[])GetChildRows(Table.ChildRelations["FK_LMEQ_LMEQGroup"]);
        }

        public LMTIRow LMTIRow
        {
            get => (LMTIRow)GetParentRow(Table.ParentRelations["LMTI_LMEQ"]);
            set => SetParentRow(value, Table.ParentRelations["LMTI_LMEQ"]);
        }
    }

    public partial class LMEQLoadsRow : DataRow
    {
        private LMEQLoadsDataTable tableLMEQLoads;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal LMEQLoadsRow(DataRowBuilder rb) : base(rb)
        {
            tableLMEQLoads = (LMEQLoadsDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int LMEQKey
        {
            get => this[tableLMEQLoads.LMEQKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'LMEQKey' in table 'LMEQLoads' is DBNull.", null);
            set => this[tableLMEQLoads.LMEQKeyColumn] = value;
        }

        public int LoadsKey
        {
            get => this[tableLMEQLoads.LoadsKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'LoadsKey' in table 'LMEQLoads' is DBNull.", null);
            set => this[tableLMEQLoads.LoadsKeyColumn] = value;
        }

        public int FavoritesPosition
        {
            get => this[tableLMEQLoads.FavoritesPositionColumn] is int v ? v : throw new StrongTypingException("The value for column 'FavoritesPosition' in table 'LMEQLoads' is DBNull.", null);
            set => this[tableLMEQLoads.FavoritesPositionColumn] = value;
        }

        public int PagePosition
        {
            get => this[tableLMEQLoads.PagePositionColumn] is int v ? v : throw new StrongTypingException("The value for column 'PagePosition' in table 'LMEQLoads' is DBNull.", null);
            set => this[tableLMEQLoads.PagePositionColumn] = value;
        }

        public LMEQRow LMEQRow
        {
            get => (LMEQRow)GetParentRow(Table.ParentRelations["FK_LMEQ_LMEQLoads"]);
            set => SetParentRow(value, Table.ParentRelations["FK_LMEQ_LMEQLoads"]);
        }

        public LoadsRow LoadsRow
        {
            get => (LoadsRow)GetParentRow(Table.ParentRelations["FK_Loads_LMEQLoads"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Loads_LMEQLoads"]);
        }
    }

    public partial class LMEQSceneRow : DataRow
    {
        private LMEQSceneDataTable tableLMEQScene;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal LMEQSceneRow(DataRowBuilder rb) : base(rb)
        {
            tableLMEQScene = (LMEQSceneDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int LMEQKey
        {
            get => this[tableLMEQScene.LMEQKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'LMEQKey' in table 'LMEQScene' is DBNull.", null);
            set => this[tableLMEQScene.LMEQKeyColumn] = value;
        }

        public int SceneKey
        {
            get => this[tableLMEQScene.SceneKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'SceneKey' in table 'LMEQScene' is DBNull.", null);
            set => this[tableLMEQScene.SceneKeyColumn] = value;
        }

        public bool IsSceneKeyNull()
        {
            return IsNull(tableLMEQScene.SceneKeyColumn);
        }

        public void SetSceneKeyNull()
        {
            this[tableLMEQScene.SceneKeyColumn] = Convert.DBNull;
        }

        public LMEQRow LMEQRow
        {
            get => (LMEQRow)GetParentRow(Table.ParentRelations["FK_LMEQ_LMEQScene"]);
            set => SetParentRow(value, Table.ParentRelations["FK_LMEQ_LMEQScene"]);
        }

        public SceneRow SceneRow
        {
            get => (SceneRow)GetParentRow(Table.ParentRelations["FK_Scene_LMEQScene"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Scene_LMEQScene"]);
        }
    }

    public partial class LMEQGroupRow : DataRow
    {
        private LMEQGroupDataTable tableLMEQGroup;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal LMEQGroupRow(DataRowBuilder rb) : base(rb)
        {
            tableLMEQGroup = (LMEQGroupDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int LMEQKey
        {
            get => this[tableLMEQGroup.LMEQKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'LMEQKey' in table 'LMEQGroup' is DBNull.", null);
            set => this[tableLMEQGroup.LMEQKeyColumn] = value;
        }

        public int GroupKey
        {
            get => this[tableLMEQGroup.GroupKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'GroupKey' in table 'LMEQGroup' is DBNull.", null);
            set => this[tableLMEQGroup.GroupKeyColumn] = value;
        }

        public bool IsGroupKeyNull()
        {
            return IsNull(tableLMEQGroup.GroupKeyColumn);
        }

        public void SetGroupKeyNull()
        {
            this[tableLMEQGroup.GroupKeyColumn] = Convert.DBNull;
        }

        public int FavoritesPosition
        {
            get => this[tableLMEQGroup.FavoritesPositionColumn] is int v ? v : throw new StrongTypingException("The value for column 'FavoritesPosition' in table 'LMEQGroup' is DBNull.", null);
            set => this[tableLMEQGroup.FavoritesPositionColumn] = value;
        }

        public int PagePosition
        {
            get => this[tableLMEQGroup.PagePositionColumn] is int v ? v : throw new StrongTypingException("The value for column 'PagePosition' in table 'LMEQGroup' is DBNull.", null);
            set => this[tableLMEQGroup.PagePositionColumn] = value;
        }

        public LMEQRow LMEQRow
        {
            get => (LMEQRow)GetParentRow(Table.ParentRelations["FK_LMEQ_LMEQGroup"]);
            set => SetParentRow(value, Table.ParentRelations["FK_LMEQ_LMEQGroup"]);
        }

        public GroupRow GroupRow
        {
            get => (GroupRow)GetParentRow(Table.ParentRelations["FK_Group_LMEQGroup"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Group_LMEQGroup"]);
        }
    }

    public partial class DaylightingRow : DataRow
    {
        private DaylightingDataTable tableDaylighting;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal DaylightingRow(DataRowBuilder rb) : base(rb)
        {
            tableDaylighting = (DaylightingDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableDaylighting.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'Daylighting' is DBNull.", null);
            set => this[tableDaylighting.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableDaylighting.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableDaylighting.DeviceKeyColumn] = Convert.DBNull;
        }

        public int GroupKey
        {
            get => this[tableDaylighting.GroupKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'GroupKey' in table 'Daylighting' is DBNull.", null);
            set => this[tableDaylighting.GroupKeyColumn] = value;
        }

        public bool IsGroupKeyNull()
        {
            return IsNull(tableDaylighting.GroupKeyColumn);
        }

        public void SetGroupKeyNull()
        {
            this[tableDaylighting.GroupKeyColumn] = Convert.DBNull;
        }

        public void SetCanSceneDisableNull()
        {
            this[tableDaylighting.CanSceneDisableColumn] = Convert.DBNull;
        }

        public void SetIsFollowAfterHoursNull()
        {
            this[tableDaylighting.IsFollowAfterHoursColumn] = Convert.DBNull;
        }

        public ushort MinimumCOVUpdateX10
        {
            get => this[tableDaylighting.MinimumCOVUpdateX10Column] is ushort v ? v : (ushort)100;
            set => this[tableDaylighting.MinimumCOVUpdateX10Column] = value;
        }

        public bool IsMinimumCOVUpdateX10Null()
        {
            return IsNull(tableDaylighting.MinimumCOVUpdateX10Column);
        }

        public void SetMinimumCOVUpdateX10Null()
        {
            this[tableDaylighting.MinimumCOVUpdateX10Column] = Convert.DBNull;
        }

        public byte MinimumTimeUpdate
        {
            get => this[tableDaylighting.MinimumTimeUpdateColumn] is byte v ? v : (byte)30;
            set => this[tableDaylighting.MinimumTimeUpdateColumn] = value;
        }

        public bool IsMinimumTimeUpdateNull()
        {
            return IsNull(tableDaylighting.MinimumTimeUpdateColumn);
        }

        public void SetMinimumTimeUpdateNull()
        {
            this[tableDaylighting.MinimumTimeUpdateColumn] = Convert.DBNull;
        }

        public int LminFootCandleRange
        {
            get => this[tableDaylighting.LminFootCandleRangeColumn] is int v ? v : throw new StrongTypingException("The value for column 'LminFootCandleRange' in table 'Daylighting' is DBNull.", null);
            set => this[tableDaylighting.LminFootCandleRangeColumn] = value;
        }

        public GARRIVAN.DeviceTypes.ControlModeEnum ControlMode
        {
            get => this[tableDaylighting.ControlModeColumn] is int v ? (GARRIVAN.DeviceTypes.ControlModeEnum)v : throw new StrongTypingException("The value for column 'ControlMode' in table 'Daylighting' is DBNull.", null);
            set => this[tableDaylighting.ControlModeColumn] = (int)value;
        }

        public bool IsHoldOff
        {
            get => this[tableDaylighting.IsHoldOffColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsHoldOff' in table 'Daylighting' is DBNull.", null);
            set => this[tableDaylighting.IsHoldOffColumn] = value;
        }

        public bool IsIsHoldOffNull()
        {
            return IsNull(tableDaylighting.IsHoldOffColumn);
        }

        public void SetIsHoldOffNull()
        {
            this[tableDaylighting.IsHoldOffColumn] = Convert.DBNull;
        }

        public bool IsOverrideAllowed
        {
            get => this[tableDaylighting.IsOverrideAllowedColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsOverrideAllowed' in table 'Daylighting' is DBNull.", null);
            set => this[tableDaylighting.IsOverrideAllowedColumn] = value;
        }

        public bool IsIsOverrideAllowedNull()
        {
            return IsNull(tableDaylighting.IsOverrideAllowedColumn);
        }

        public void SetIsOverrideAllowedNull()
        {
            this[tableDaylighting.IsOverrideAllowedColumn] = Convert.DBNull;
        }

        public byte OverrideTimeout
        {
            get => this[tableDaylighting.OverrideTimeoutColumn] is byte v ? v : throw new StrongTypingException("The value for column 'OverrideTimeout' in table 'Daylighting' is DBNull.", null);
            set => this[tableDaylighting.OverrideTimeoutColumn] = value;
        }

        public bool IsOverrideTimeoutNull()
        {
            return IsNull(tableDaylighting.OverrideTimeoutColumn);
        }

        public void SetOverrideTimeoutNull()
        {
            this[tableDaylighting.OverrideTimeoutColumn] = Convert.DBNull;
        }

        public byte ZoneCount
        {
            get => this[tableDaylighting.ZoneCountColumn] is byte v ? v : throw new StrongTypingException("The value for column 'ZoneCount' in table 'Daylighting' is DBNull.", null);
            set => this[tableDaylighting.ZoneCountColumn] = value;
        }

        public bool IsZoneCountNull()
        {
            return IsNull(tableDaylighting.ZoneCountColumn);
        }

        public void SetZoneCountNull()
        {
            this[tableDaylighting.ZoneCountColumn] = Convert.DBNull;
        }

        public double MinimumCOVUpdate
        {
            get => this[tableDaylighting.MinimumCOVUpdateColumn] is double v ? v : throw new StrongTypingException("The value for column 'MinimumCOVUpdate' in table 'Daylighting' is DBNull.", null);
            set => this[tableDaylighting.MinimumCOVUpdateColumn] = value;
        }

        public bool IsActive
        {
            get => this[tableDaylighting.IsActiveColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsActive' in table 'Daylighting' is DBNull.", null);
            set => this[tableDaylighting.IsActiveColumn] = value;
        }

        public DeviceRow DeviceRow
        {
            get => (DeviceRow)GetParentRow(Table.ParentRelations["Devices_Daylighting"]);
            set => SetParentRow(value, Table.ParentRelations["Devices_Daylighting"]);
        }

        public DaylightingZoneRow[] GetDaylightingZoneRows()
        {
            if (Table.ChildRelations["FK_Daylighting_Zone"] == null)
                return new DaylightingZoneRow[0];
            return (DaylightingZoneRow[])GetChildRows(Table.ChildRelations["FK_Daylighting_Zone"]);
        }

        public LMLS600Row[] GetLMLS600Rows()
        {
            if (Table.ChildRelations["Daylighting_LMLS600"] == null)
                return new LMLS600Row[0];
            return (LMLS600Row[])GetChildRows(Table.ChildRelations["Daylighting_LMLS600"]);
        }

        public GroupRow GroupRow
        {
            get => (GroupRow)GetParentRow(Table.ParentRelations["Group_Daylighting"]);
            set => SetParentRow(value, Table.ParentRelations["Group_Daylighting"]);
        }
    }

    public partial class DaylightingZoneRow : DataRow
    {
        private DaylightingZoneDataTable tableDaylightingZone;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal DaylightingZoneRow(DataRowBuilder rb) : base(rb)
        {
            tableDaylightingZone = (DaylightingZoneDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableDaylightingZone.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'DaylightingZone' is DBNull.", null);
            set => this[tableDaylightingZone.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableDaylightingZone.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableDaylightingZone.DeviceKeyColumn] = Convert.DBNull;
        }

        public int Key
        {
            get => this[tableDaylightingZone.KeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'Key' in table 'DaylightingZone' is DBNull.", null);
            set => this[tableDaylightingZone.KeyColumn] = value;
        }

        public byte ZoneId
        {
            get => this[tableDaylightingZone.ZoneIdColumn] is byte v ? v : throw new StrongTypingException("The value for column 'ZoneId' in table 'DaylightingZone' is DBNull.", null);
            set => this[tableDaylightingZone.ZoneIdColumn] = value;
        }

        public ushort OnSetpointX10
        {
            get => this[tableDaylightingZone.OnSetpointX10Column] is ushort v ? v : throw new StrongTypingException("The value for column 'OnSetpointX10' in table 'DaylightingZone' is DBNull.", null);
            set => this[tableDaylightingZone.OnSetpointX10Column] = value;
        }

        public ushort OffSetpoint
        {
            get => this[tableDaylightingZone.OffSetpointColumn] is ushort v ? v : throw new StrongTypingException("The value for column 'OffSetpoint' in table 'DaylightingZone' is DBNull.", null);
            set => this[tableDaylightingZone.OffSetpointColumn] = value;
        }

        public byte OnSetpointDelay
        {
            get => this[tableDaylightingZone.OnSetpointDelayColumn] is byte v ? v : throw new StrongTypingException("The value for column 'OnSetpointDelay' in table 'DaylightingZone' is DBNull.", null);
            set => this[tableDaylightingZone.OnSetpointDelayColumn] = value;
        }

        public byte OffSetpointDelay
        {
            get => this[tableDaylightingZone.OffSetpointDelayColumn] is byte v ? v : throw new StrongTypingException("The value for column 'OffSetpointDelay' in table 'DaylightingZone' is DBNull.", null);
            set => this[tableDaylightingZone.OffSetpointDelayColumn] = value;
        }

        public byte SetpointELMultiplierX10
        {
            get => this[tableDaylightingZone.SetpointELMultiplierX10Column] is byte v ? v : throw new StrongTypingException("The value for column 'SetpointELMultiplierX10' in table 'DaylightingZone' is DBNull.", null);
            set => this[tableDaylightingZone.SetpointELMultiplierX10Column] = value;
        }

        public DaylightingRow DaylightingRow
        {
            get => (DaylightingRow)GetParentRow(Table.ParentRelations["FK_Daylighting_Zone"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Daylighting_Zone"]);
        }

        public LoadsRow LoadsRow
        {
            get => (LoadsRow)GetParentRow(Table.ParentRelations["DaylightingZone_Loads_CircuitA"]);
            set => SetParentRow(value, Table.ParentRelations["DaylightingZone_Loads_CircuitA"]);
        }
    }

    public partial class LMLS600Row : DataRow
    {
        private LMLS600DataTable tableLMLS600;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal LMLS600Row(DataRowBuilder rb) : base(rb)
        {
            tableLMLS600 = (LMLS600DataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableLMLS600.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'LMLS600' is DBNull.", null);
            set => this[tableLMLS600.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableLMLS600.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableLMLS600.DeviceKeyColumn] = Convert.DBNull;
        }

        public int ParamFailLoadKey
        {
            get => this[tableLMLS600.ParamFailLoadKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'ParamFailLoadKey' in table 'LMLS600' is DBNull.", null);
            set => this[tableLMLS600.ParamFailLoadKeyColumn] = value;
        }

        public bool IsParamFailLoadKeyNull()
        {
            return IsNull(tableLMLS600.ParamFailLoadKeyColumn);
        }

        public void SetParamFailLoadKeyNull()
        {
            this[tableLMLS600.ParamFailLoadKeyColumn] = Convert.DBNull;
        }

        public int SensorFailLoadKey
        {
            get => this[tableLMLS600.SensorFailLoadKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'SensorFailLoadKey' in table 'LMLS600' is DBNull.", null);
            set => this[tableLMLS600.SensorFailLoadKeyColumn] = value;
        }

        public bool IsSensorFailLoadKeyNull()
        {
            return IsNull(tableLMLS600.SensorFailLoadKeyColumn);
        }

        public void SetSensorFailLoadKeyNull()
        {
            this[tableLMLS600.SensorFailLoadKeyColumn] = Convert.DBNull;
        }

        public ushort MinimumCOVUpdateX10Secondary
        {
            get => this[tableLMLS600.MinimumCOVUpdateX10SecondaryColumn] is ushort v ? v : throw new StrongTypingException("The value for column 'MinimumCOVUpdateX10Secondary' in table 'LMLS600' is DBNull.", null);
            set => this[tableLMLS600.MinimumCOVUpdateX10SecondaryColumn] = value;
        }

        public byte MinimumTimeUpdateSecondary
        {
            get => this[tableLMLS600.MinimumTimeUpdateSecondaryColumn] is byte v ? v : throw new StrongTypingException("The value for column 'MinimumTimeUpdateSecondary' in table 'LMLS600' is DBNull.", null);
            set => this[tableLMLS600.MinimumTimeUpdateSecondaryColumn] = value;
        }

        public byte RecommThresh
        {
            get => this[tableLMLS600.RecommThreshColumn] is byte v ? v : throw new StrongTypingException("The value for column 'RecommThresh' in table 'LMLS600' is DBNull.", null);
            set => this[tableLMLS600.RecommThreshColumn] = value;
        }

        public byte RecommTimeDelay
        {
            get => this[tableLMLS600.RecommTimeDelayColumn] is byte v ? v : throw new StrongTypingException("The value for column 'RecommTimeDelay' in table 'LMLS600' is DBNull.", null);
            set => this[tableLMLS600.RecommTimeDelayColumn] = value;
        }

        public byte DiagnosticFlags
        {
            get => this[tableLMLS600.DiagnosticFlagsColumn] is byte v ? v : throw new StrongTypingException("The value for column 'DiagnosticFlags' in table 'LMLS600' is DBNull.", null);
            set => this[tableLMLS600.DiagnosticFlagsColumn] = value;
        }

        public byte DimSetPtPercent
        {
            get => this[tableLMLS600.DimSetPtPercentColumn] is byte v ? v : throw new StrongTypingException("The value for column 'DimSetPtPercent' in table 'LMLS600' is DBNull.", null);
            set => this[tableLMLS600.DimSetPtPercentColumn] = value;
        }

        public byte OnSetPtPercent
        {
            get => this[tableLMLS600.OnSetPtPercentColumn] is byte v ? v : throw new StrongTypingException("The value for column 'OnSetPtPercent' in table 'LMLS600' is DBNull.", null);
            set => this[tableLMLS600.OnSetPtPercentColumn] = value;
        }

        public byte LoopCorrThreshAbs
        {
            get => this[tableLMLS600.LoopCorrThreshAbsColumn] is byte v ? v : throw new StrongTypingException("The value for column 'LoopCorrThreshAbs' in table 'LMLS600' is DBNull.", null);
            set => this[tableLMLS600.LoopCorrThreshAbsColumn] = value;
        }

        public byte LoopCorrThreshRel
        {
            get => this[tableLMLS600.LoopCorrThreshRelColumn] is byte v ? v : throw new StrongTypingException("The value for column 'LoopCorrThreshRel' in table 'LMLS600' is DBNull.", null);
            set => this[tableLMLS600.LoopCorrThreshRelColumn] = value;
        }

        public bool IsOpenLoopOnly
        {
            get => this[tableLMLS600.IsOpenLoopOnlyColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsOpenLoopOnly' in table 'LMLS600' is DBNull.", null);
            set => this[tableLMLS600.IsOpenLoopOnlyColumn] = value;
        }

        public byte ParamFailThreshPer
        {
            get => this[tableLMLS600.ParamFailThreshPerColumn] is byte v ? v : throw new StrongTypingException("The value for column 'ParamFailThreshPer' in table 'LMLS600' is DBNull.", null);
            set => this[tableLMLS600.ParamFailThreshPerColumn] = value;
        }

        public DaylightingRow DaylightingRow
        {
            get => (DaylightingRow)GetParentRow(Table.ParentRelations["Daylighting_LMLS600"]);
            set => SetParentRow(value, Table.ParentRelations["Daylighting_LMLS600"]);
        }

        public LoadsRow LoadsRow
        {
            get => (LoadsRow)GetParentRow(Table.ParentRelations["LMLS600_ParamFail_Loads"]);
            set => SetParentRow(value, Table.ParentRelations["LMLS600_ParamFail_Loads"]);
        }
    }

    public partial class SensorRow : DataRow
    {
        private SensorDataTable tableSensor;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal SensorRow(DataRowBuilder rb) : base(rb)
        {
            tableSensor = (SensorDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableSensor.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'Sensor' is DBNull.", null);
            set => this[tableSensor.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableSensor.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableSensor.DeviceKeyColumn] = Convert.DBNull;
        }

        public LMINRow[] GetLMINRows()
        {
            if (Table.ChildRelations["FK_Sensor_LMIN"] == null)
                return new LMINRow[0];
            return (LMINRow[])GetChildRows(Table.ChildRelations["FK_Sensor_LMIN"]);
        }

        public DeviceRow DeviceRow
        {
            get => (DeviceRow)GetParentRow(Table.ParentRelations["Devices_Sensors"]);
            set => SetParentRow(value, Table.ParentRelations["Devices_Sensors"]);
        }

        public SensorInputRow[] GetSensorInputRows()
        {
            if (Table.ChildRelations["FK_Sensor_SensorInput"] == null)
                return new SensorInputRow[0];
            return (SensorInputRow[])GetChildRows(Table.ChildRelations["FK_Sensor_SensorInput"]);
        }
    }

    public partial class SensorInputRow : DataRow
    {
        private SensorInputDataTable tableSensorInput;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal SensorInputRow(DataRowBuilder rb) : base(rb)
        {
            tableSensorInput = (SensorInputDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableSensorInput.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'SensorInput' is DBNull.", null);
            set => this[tableSensorInput.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableSensorInput.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableSensorInput.DeviceKeyColumn] = Convert.DBNull;
        }

        public int Key
        {
            get => this[tableSensorInput.KeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'Key' in table 'SensorInput' is DBNull.", null);
            set => this[tableSensorInput.KeyColumn] = value;
        }

        public GARRIVAN.DeviceTypes.SensorInputTypeEnum InputType
        {
            get => this[tableSensorInput.InputTypeColumn] is int v ? (GARRIVAN.DeviceTypes.SensorInputTypeEnum)v : throw new StrongTypingException("The value for column 'InputType' in table 'SensorInput' is DBNull.", null);
            set => this[tableSensorInput.InputTypeColumn] = (int)value;
        }

        public bool IsFollowAfterHours
        {
            get => this[tableSensorInput.IsFollowAfterHoursColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsFollowAfterHours' in table 'SensorInput' is DBNull.", null);
            set => this[tableSensorInput.IsFollowAfterHoursColumn] = value;
        }

        public void SetIsFollowAfterHoursNull()
        {
            this[tableSensorInput.IsFollowAfterHoursColumn] = Convert.DBNull;
        }

        public bool DetectionLEDs
        {
            get => this[tableSensorInput.DetectionLEDsColumn] is bool v ? v : throw new StrongTypingException("The value for column 'DetectionLEDs' in table 'SensorInput' is DBNull.", null);
            set => this[tableSensorInput.DetectionLEDsColumn] = value;
        }

        public bool IsLoadTracking
        {
            get => this[tableSensorInput.IsLoadTrackingColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsLoadTracking' in table 'SensorInput' is DBNull.", null);
            set => this[tableSensorInput.IsLoadTrackingColumn] = value;
        }

        public bool IsPresetOnLNZ
        {
            get => this[tableSensorInput.IsPresetOnLNZColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsPresetOnLNZ' in table 'SensorInput' is DBNull.", null);
            set => this[tableSensorInput.IsPresetOnLNZColumn] = value;
        }

        public bool IsIsPresetOnLNZNull()
        {
            return IsNull(tableSensorInput.IsPresetOnLNZColumn);
        }

        public bool IsPresetOffRelinquish
        {
            get => this[tableSensorInput.IsPresetOffRelinquishColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsPresetOffRelinquish' in table 'SensorInput' is DBNull.", null);
            set => this[tableSensorInput.IsPresetOffRelinquishColumn] = value;
        }

        public byte PresetValueOff
        {
            get => this[tableSensorInput.PresetValueOffColumn] is byte v ? v : throw new StrongTypingException("The value for column 'PresetValueOff' in table 'SensorInput' is DBNull.", null);
            set => this[tableSensorInput.PresetValueOffColumn] = value;
        }

        public byte PresetValueOn
        {
            get => this[tableSensorInput.PresetValueOnColumn] is byte v ? v : throw new StrongTypingException("The value for column 'PresetValueOn' in table 'SensorInput' is DBNull.", null);
            set => this[tableSensorInput.PresetValueOnColumn] = value;
        }

        public SensorRow SensorRow
        {
            get => (SensorRow)GetParentRow(Table.ParentRelations["FK_Sensor_SensorInput"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Sensor_SensorInput"]);
        }

        public SensorProfileRow[] GetSensorProfileRows()
        {
            if (Table.ChildRelations["FK_SensorInput_SensorProfile"] == null)
                return new SensorProfileRow[0];
            return (SensorProfileRow[])GetChildRows(Table.ChildRelations["FK_SensorInput_SensorProfile"]);
        }

        public SensorOperatingModeRow[] GetSensorOperatingModeRows()
        {
            if (Table.ChildRelations["FK_SensorInput_SensorOperatingMode"] == null)
                return new SensorOperatingModeRow[0];
            return (SensorOperatingModeRow[])GetChildRows(Table.ChildRelations["FK_SensorInput_SensorOperatingMode"]);
        }

        public SceneSensorRow[] GetSceneSensorRows()
        {
            if (Table.ChildRelations["FK_SensorInput_SceneSensor"] == null)
                return new SceneSensorRow[0];
            return (SceneSensorRow[])GetChildRows(Table.ChildRelations["FK_SensorInput_SceneSensor"]);
        }
    }

    public partial class SensorProfileRow : DataRow
    {
        private SensorProfileDataTable tableSensorProfile;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal SensorProfileRow(DataRowBuilder rb) : base(rb)
        {
            tableSensorProfile = (SensorProfileDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int SensorKey
        {
            get => this[tableSensorProfile.SensorKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'SensorKey' in table 'SensorProfile' is DBNull.", null);
            set => this[tableSensorProfile.SensorKeyColumn] = value;
        }

        public bool IsSensorKeyNull()
        {
            return IsNull(tableSensorProfile.SensorKeyColumn);
        }

        public int ProfileKey
        {
            get => this[tableSensorProfile.ProfileKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'ProfileKey' in table 'SensorProfile' is DBNull.", null);
            set => this[tableSensorProfile.ProfileKeyColumn] = value;
        }

        public GARRIVAN.DeviceTypes.SensorInputTypeEnum InputType
        {
            get => this[tableSensorProfile.InputTypeColumn] is int v ? (GARRIVAN.DeviceTypes.SensorInputTypeEnum)v : throw new StrongTypingException("The value for column 'InputType' in table 'SensorProfile' is DBNull.", null);
            set => this[tableSensorProfile.InputTypeColumn] = (int)value;
        }

        public SensorInputRow SensorInputRow
        {
            get => (SensorInputRow)GetParentRow(Table.ParentRelations["FK_SensorInput_SensorProfile"]);
            set => SetParentRow(value, Table.ParentRelations["FK_SensorInput_SensorProfile"]);
        }

        public ProfileRow ProfileRow
        {
            get => (ProfileRow)GetParentRow(Table.ParentRelations["FK_Profile_SensorProfile"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Profile_SensorProfile"]);
        }
    }

    public partial class SensorOperatingModeRow : DataRow
    {
        private SensorOperatingModeDataTable tableSensorOperatingMode;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal SensorOperatingModeRow(DataRowBuilder rb) : base(rb)
        {
            tableSensorOperatingMode = (SensorOperatingModeDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int SensorKey
        {
            get => this[tableSensorOperatingMode.SensorKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'SensorKey' in table 'SensorOperatingMode' is DBNull.", null);
            set => this[tableSensorOperatingMode.SensorKeyColumn] = value;
        }

        public bool IsSensorKeyNull()
        {
            return IsNull(tableSensorOperatingMode.SensorKeyColumn);
        }

        public byte TimeDelay
        {
            get => this[tableSensorOperatingMode.TimeDelayColumn] is byte v ? v : throw new StrongTypingException("The value for column 'TimeDelay' in table 'SensorOperatingMode' is DBNull.", null);
            set => this[tableSensorOperatingMode.TimeDelayColumn] = value;
        }

        public GARRIVAN.DeviceTypes.OperatingModeEnum OperatingMode
        {
            get => this[tableSensorOperatingMode.OperatingModeColumn] is int v ? (GARRIVAN.DeviceTypes.OperatingModeEnum)v : throw new StrongTypingException("The value for column 'OperatingMode' in table 'SensorOperatingMode' is DBNull.", null);
            set => this[tableSensorOperatingMode.OperatingModeColumn] = (int)value;
        }

        public GARRIVAN.DeviceTypes.DetectionSchemeEnum DetectionTrigger
        {
            get => this[tableSensorOperatingMode.DetectionTriggerColumn] is int v ? (GARRIVAN.DeviceTypes.DetectionSchemeEnum)v : throw new StrongTypingException("The value for column 'DetectionTrigger' in table 'SensorOperatingMode' is DBNull.", null);
            set => this[tableSensorOperatingMode.DetectionTriggerColumn] = (int)value;
        }

        public GARRIVAN.DeviceTypes.DetectionSchemeEnum DetectionRetrigger
        {
            get => this[tableSensorOperatingMode.DetectionRetriggerColumn] is int v ? (GARRIVAN.DeviceTypes.DetectionSchemeEnum)v : throw new StrongTypingException("The value for column 'DetectionRetrigger' in table 'SensorOperatingMode' is DBNull.", null);
            set => this[tableSensorOperatingMode.DetectionRetriggerColumn] = (int)value;
        }

        public bool IsWalkThruMode
        {
            get => this[tableSensorOperatingMode.IsWalkThruModeColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsWalkThruMode' in table 'SensorOperatingMode' is DBNull.", null);
            set => this[tableSensorOperatingMode.IsWalkThruModeColumn] = value;
        }

        public bool IsIsWalkThruModeNull()
        {
            return IsNull(tableSensorOperatingMode.IsWalkThruModeColumn);
        }

        public void SetIsWalkThruModeNull()
        {
            this[tableSensorOperatingMode.IsWalkThruModeColumn] = Convert.DBNull;
        }

        public bool IsNormalHour
        {
            get => this[tableSensorOperatingMode.IsNormalHourColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsNormalHour' in table 'SensorOperatingMode' is DBNull.", null);
            set => this[tableSensorOperatingMode.IsNormalHourColumn] = value;
        }

        public bool IsOverridden
        {
            get => this[tableSensorOperatingMode.IsOverriddenColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsOverridden' in table 'SensorOperatingMode' is DBNull.", null);
            set => this[tableSensorOperatingMode.IsOverriddenColumn] = value;
        }

        public bool IsIsOverriddenNull()
        {
            return IsNull(tableSensorOperatingMode.IsOverriddenColumn);
        }

        public void SetIsOverriddenNull()
        {
            this[tableSensorOperatingMode.IsOverriddenColumn] = Convert.DBNull;
        }

        public byte UsSensitivity
        {
            get => this[tableSensorOperatingMode.UsSensitivityColumn] is byte v ? v : throw new StrongTypingException("The value for column 'UsSensitivity' in table 'SensorOperatingMode' is DBNull.", null);
            set => this[tableSensorOperatingMode.UsSensitivityColumn] = value;
        }

        public bool IsUsSensitivityNull()
        {
            return IsNull(tableSensorOperatingMode.UsSensitivityColumn);
        }

        public void SetUsSensitivityNull()
        {
            this[tableSensorOperatingMode.UsSensitivityColumn] = Convert.DBNull;
        }

        public byte PirSensitivity
        {
            get => this[tableSensorOperatingMode.PirSensitivityColumn] is byte v ? v : throw new StrongTypingException("The value for column 'PirSensitivity' in table 'SensorOperatingMode' is DBNull.", null);
            set => this[tableSensorOperatingMode.PirSensitivityColumn] = value;
        }

        public bool IsPirSensitivityNull()
        {
            return IsNull(tableSensorOperatingMode.PirSensitivityColumn);
        }

        public void SetPirSensitivityNull()
        {
            this[tableSensorOperatingMode.PirSensitivityColumn] = Convert.DBNull;
        }

        public SensorInputRow SensorInputRow
        {
            get => (SensorInputRow)GetParentRow(Table.ParentRelations["FK_SensorInput_SensorOperatingMode"]);
            set => SetParentRow(value, Table.ParentRelations["FK_SensorInput_SensorOperatingMode"]);
        }
    }

    public partial class SceneSensorRow : DataRow
    {
        private SceneSensorDataTable tableSceneSensor;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal SceneSensorRow(DataRowBuilder rb) : base(rb)
        {
            tableSceneSensor = (SceneSensorDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int SensorKey
        {
            get => this[tableSceneSensor.SensorKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'SensorKey' in table 'SceneSensor' is DBNull.", null);
            set => this[tableSceneSensor.SensorKeyColumn] = value;
        }

        public bool IsSensorKeyNull()
        {
            return IsNull(tableSceneSensor.SensorKeyColumn);
        }

        public int SceneKey
        {
            get => this[tableSceneSensor.SceneKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'SceneKey' in table 'SceneSensor' is DBNull.", null);
            set => this[tableSceneSensor.SceneKeyColumn] = value;
        }

        public bool IsSceneKeyNull()
        {
            return IsNull(tableSceneSensor.SceneKeyColumn);
        }

        public void SetSceneKeyNull()
        {
            this[tableSceneSensor.SceneKeyColumn] = Convert.DBNull;
        }

        public SensorInputRow SensorInputRow
        {
            get => (SensorInputRow)GetParentRow(Table.ParentRelations["FK_SensorInput_SceneSensor"]);
            set => SetParentRow(value, Table.ParentRelations["FK_SensorInput_SceneSensor"]);
        }

        public SceneRow SceneRow
        {
            get => (SceneRow)GetParentRow(Table.ParentRelations["FK_Scene_SceneSensor"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Scene_SceneSensor"]);
        }
    }

    public partial class BridgeRow : DataRow
    {
        private BridgeDataTable tableBridge;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal BridgeRow(DataRowBuilder rb) : base(rb)
        {
            tableBridge = (BridgeDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableBridge.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'Bridge' is DBNull.", null);
            set => this[tableBridge.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableBridge.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableBridge.DeviceKeyColumn] = Convert.DBNull;
        }

        public int NetworkDeviceKey
        {
            get => this[tableBridge.NetworkDeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'NetworkDeviceKey' in table 'Bridge' is DBNull.", null);
            set => this[tableBridge.NetworkDeviceKeyColumn] = value;
        }

        public int RouterKey
        {
            get => this[tableBridge.RouterKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'RouterKey' in table 'Bridge' is DBNull.", null);
            set => this[tableBridge.RouterKeyColumn] = value;
        }

        public int HarnessKey
        {
            get => this[tableBridge.HarnessKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'HarnessKey' in table 'Bridge' is DBNull.", null);
            set => this[tableBridge.HarnessKeyColumn] = value;
        }

        public int NetworkKey
        {
            get => this[tableBridge.NetworkKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'NetworkKey' in table 'Bridge' is DBNull.", null);
            set => this[tableBridge.NetworkKeyColumn] = value;
        }

        public bool IsNetworkKeyNull()
        {
            return IsNull(tableBridge.NetworkKeyColumn);
        }

        public void SetNetworkKeyNull()
        {
            this[tableBridge.NetworkKeyColumn] = Convert.DBNull;
        }

        public int NetworkPosition
        {
            get => this[tableBridge.NetworkPositionColumn] is int v ? v : throw new StrongTypingException("The value for column 'NetworkPosition' in table 'Bridge' is DBNull.", null);
            set => this[tableBridge.NetworkPositionColumn] = value;
        }

        public byte ActualMACAddress
        {
            get => this[tableBridge.ActualMACAddressColumn] is byte v ? v : throw new StrongTypingException("The value for column 'ActualMACAddress' in table 'Bridge' is DBNull.", null);
            set => this[tableBridge.ActualMACAddressColumn] = value;
        }

        public byte NetMACAddress
        {
            get => this[tableBridge.NetMACAddressColumn] is byte v ? v : throw new StrongTypingException("The value for column 'NetMACAddress' in table 'Bridge' is DBNull.", null);
            set => this[tableBridge.NetMACAddressColumn] = value;
        }

        public byte NetMaxPrimaries
        {
            get => this[tableBridge.NetMaxPrimariesColumn] is byte v ? v : throw new StrongTypingException("The value for column 'NetMaxPrimaries' in table 'Bridge' is DBNull.", null);
            set => this[tableBridge.NetMaxPrimariesColumn] = value;
        }

        public GARRIVAN.DeviceTypes.NetBAUDRateEnum NetBAUDRate
        {
            get => this[tableBridge.NetBAUDRateColumn] is int v ? (GARRIVAN.DeviceTypes.NetBAUDRateEnum)v : throw new StrongTypingException("The value for column 'NetBAUDRate' in table 'Bridge' is DBNull.", null);
            set => this[tableBridge.NetBAUDRateColumn] = (int)value;
        }

        public byte RefreshMinutes
        {
            get => this[tableBridge.RefreshMinutesColumn] is byte v ? v : throw new StrongTypingException("The value for column 'RefreshMinutes' in table 'Bridge' is DBNull.", null);
            set => this[tableBridge.RefreshMinutesColumn] = value;
        }

        public ushort SquareFootage
        {
            get => this[tableBridge.SquareFootageColumn] is ushort v ? v : throw new StrongTypingException("The value for column 'SquareFootage' in table 'Bridge' is DBNull.", null);
            set => this[tableBridge.SquareFootageColumn] = value;
        }

        public DeviceRow DeviceRow
        {
            get => (DeviceRow)GetParentRow(Table.ParentRelations["FK_Device_Bridge"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Device_Bridge"]);
        }

        public NetworkDeviceRow NetworkDeviceRow
        {
            get => (NetworkDeviceRow)GetParentRow(Table.ParentRelations["FK_NetworkDevice_Bridge"]);
            set => SetParentRow(value, Table.ParentRelations["FK_NetworkDevice_Bridge"]);
        }

        public RouterRow RouterRow
        {
            get => (RouterRow)GetParentRow(Table.ParentRelations["Router_Bridge"]);
            set => SetParentRow(value, Table.ParentRelations["Router_Bridge"]);
        }

        public BridgeHarnessRow BridgeHarnessRow
        {
            get => (BridgeHarnessRow)GetParentRow(Table.ParentRelations["BridgeHarness_Bridge"]);
            set => SetParentRow(value, Table.ParentRelations["BridgeHarness_Bridge"]);
        }

        public NetworkRow NetworkRow
        {
            get => (NetworkRow)GetParentRow(Table.ParentRelations["Network_Bridge"]);
            set => SetParentRow(value, Table.ParentRelations["Network_Bridge"]);
        }

        public DeviceRow[] GetDeviceRows()
        {
            if (Table.ChildRelations["Bridge_Device"] == null)
                return new DeviceRow[0];
            return (DeviceRow[])GetChildRows(Table.ChildRelations["Bridge_Device"]);
        }
    }

    public partial class DeviceSlotRow : DataRow
    {
        private DeviceSlotDataTable tableDeviceSlot;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal DeviceSlotRow(DataRowBuilder rb) : base(rb)
        {
            tableDeviceSlot = (DeviceSlotDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableDeviceSlot.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'DeviceSlot' is DBNull.", null);
            set => this[tableDeviceSlot.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableDeviceSlot.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableDeviceSlot.DeviceKeyColumn] = Convert.DBNull;
        }

        public int GroupKey
        {
            get => this[tableDeviceSlot.GroupKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'GroupKey' in table 'DeviceSlot' is DBNull.", null);
            set => this[tableDeviceSlot.GroupKeyColumn] = value;
        }

        public bool IsGroupKeyNull()
        {
            return IsNull(tableDeviceSlot.GroupKeyColumn);
        }

        public void SetGroupKeyNull()
        {
            this[tableDeviceSlot.GroupKeyColumn] = Convert.DBNull;
        }

        public DeviceRow DeviceRow
        {
            get => (DeviceRow)GetParentRow(Table.ParentRelations["FK_Device_DeviceSlot"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Device_DeviceSlot"]);
        }

        public GroupRow GroupRow
        {
            get => (GroupRow)GetParentRow(Table.ParentRelations["Group_DeviceSlot"]);
            set => SetParentRow(value, Table.ParentRelations["Group_DeviceSlot"]);
        }
    }

    public partial class EventRow : DataRow
    {
        public bool IsDeviceKeyNull()
        {
            return IsNull(tableEvent.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableEvent.DeviceKeyColumn] = Convert.DBNull;
        }

        public void SetMo2Null()
        {
            this[tableEvent.Mo2Column] = Convert.DBNull;
        }

        public bool IsTu3Null()
        {
            return IsNull(tableEvent.Tu3Column);
        }

        public void SetTu3Null()
        {
            this[tableEvent.Tu3Column] = Convert.DBNull;
        }

        public bool IsWe4Null()
        {
            return IsNull(tableEvent.We4Column);
        }

        public void SetWe4Null()
        {
            this[tableEvent.We4Column] = Convert.DBNull;
        }

        public bool IsTh5Null()
        {
            return IsNull(tableEvent.Th5Column);
        }

        public void SetTh5Null()
        {
            this[tableEvent.Th5Column] = Convert.DBNull;
        }

        public bool IsFr6Null()
        {
            return IsNull(tableEvent.Fr6Column);
        }

        public void SetFr6Null()
        {
            this[tableEvent.Fr6Column] = Convert.DBNull;
        }

        public bool IsSa7Null()
        {
            return IsNull(tableEvent.Sa7Column);
        }

        public void SetSa7Null()
        {
            this[tableEvent.Sa7Column] = Convert.DBNull;
        }

        public bool IsSu8Null()
        {
            return IsNull(tableEvent.Su8Column);
        }

        public void SetSu8Null()
        {
            this[tableEvent.Su8Column] = Convert.DBNull;
        }
    }

    public partial class AstroRow : DataRow
    {
        private AstroDataTable tableAstro;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal AstroRow(DataRowBuilder rb) : base(rb)
        {
            tableAstro = (AstroDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableAstro.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'Astro' is DBNull.", null);
            set => this[tableAstro.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableAstro.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableAstro.DeviceKeyColumn] = Convert.DBNull;
        }

        public int GroupKey
        {
            get => this[tableAstro.GroupKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'GroupKey' in table 'Astro' is DBNull.", null);
            set => this[tableAstro.GroupKeyColumn] = value;
        }

        public bool IsGroupKeyNull()
        {
            return IsNull(tableAstro.GroupKeyColumn);
        }

        public void SetGroupKeyNull()
        {
            this[tableAstro.GroupKeyColumn] = Convert.DBNull;
        }

        public int SceneKey
        {
            get => this[tableAstro.SceneKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'SceneKey' in table 'Astro' is DBNull.", null);
            set => this[tableAstro.SceneKeyColumn] = value;
        }

        public bool IsSceneKeyNull()
        {
            return IsNull(tableAstro.SceneKeyColumn);
        }

        public void SetSceneKeyNull()
        {
            this[tableAstro.SceneKeyColumn] = Convert.DBNull;
        }

        public byte Slot
        {
            get => this[tableAstro.SlotColumn] is byte v ? v : throw new StrongTypingException("The value for column 'Slot' in table 'Astro' is DBNull.", null);
            set => this[tableAstro.SlotColumn] = value;
        }

        public DeviceRow DeviceRow
        {
            get => (DeviceRow)GetParentRow(Table.ParentRelations["FK_Device_Astro"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Device_Astro"]);
        }

        public GroupRow GroupRow
        {
            get => (GroupRow)GetParentRow(Table.ParentRelations["Group_Astro"]);
            set => SetParentRow(value, Table.ParentRelations["Group_Astro"]);
        }

        public SceneRow SceneRow
        {
            get => (SceneRow)GetParentRow(Table.ParentRelations["Scene_Astro"]);
            set => SetParentRow(value, Table.ParentRelations["Scene_Astro"]);
        }
    }

    public partial class ClockRow : DataRow
    {
        private ClockDataTable tableClock;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal ClockRow(DataRowBuilder rb) : base(rb)
        {
            tableClock = (ClockDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableClock.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'Clock' is DBNull.", null);
            set => this[tableClock.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableClock.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableClock.DeviceKeyColumn] = Convert.DBNull;
        }

        public void SetSyncInterNull()
        {
            this[tableClock.SyncInterColumn] = Convert.DBNull;
        }

        public bool DSTIsAuto
        {
            get => this[tableClock.DSTIsAutoColumn] is bool v ? v : throw new StrongTypingException("The value for column 'DSTIsAuto' in table 'Clock' is DBNull.", null);
            set => this[tableClock.DSTIsAutoColumn] = value;
        }

        public string TimeZoneId
        {
            get => IsNull(tableClock.TimeZoneIdColumn) ? string.Empty : (string)this[tableClock.TimeZoneIdColumn];
            set => this[tableClock.TimeZoneIdColumn] = value;
        }

        public bool IsTimeZoneIdNull()
        {
            return IsNull(tableClock.TimeZoneIdColumn);
        }

        public byte WeekDayByte
        {
            get => this[tableClock.WeekDayByteColumn] is byte v ? v : throw new StrongTypingException("The value for column 'WeekDayByte' in table 'Clock' is DBNull.", null);
            set => this[tableClock.WeekDayByteColumn] = value;
        }

        public byte DSTByte
        {
            get => this[tableClock.DSTByteColumn] is byte v ? v : throw new StrongTypingException("The value for column 'DSTByte' in table 'Clock' is DBNull.", null);
            set => this[tableClock.DSTByteColumn] = value;
        }

        public byte HolidayByte
        {
            get => this[tableClock.HolidayByteColumn] is byte v ? v : throw new StrongTypingException("The value for column 'HolidayByte' in table 'Clock' is DBNull.", null);
            set => this[tableClock.HolidayByteColumn] = value;
        }

        public byte AlignInter
        {
            get => this[tableClock.AlignInterColumn] is byte v ? v : throw new StrongTypingException("The value for column 'AlignInter' in table 'Clock' is DBNull.", null);
            set => this[tableClock.AlignInterColumn] = value;
        }

        public ushort InterOffset
        {
            get => this[tableClock.InterOffsetColumn] is ushort v ? v : throw new StrongTypingException("The value for column 'InterOffset' in table 'Clock' is DBNull.", null);
            set => this[tableClock.InterOffsetColumn] = value;
        }

        public short Lat
        {
            get => this[tableClock.LatColumn] is short v ? v : throw new StrongTypingException("The value for column 'Lat' in table 'Clock' is DBNull.", null);
            set => this[tableClock.LatColumn] = value;
        }

        public short Long
        {
            get => this[tableClock.LongColumn] is short v ? v : throw new StrongTypingException("The value for column 'Long' in table 'Clock' is DBNull.", null);
            set => this[tableClock.LongColumn] = value;
        }

        public short LocOffset
        {
            get => this[tableClock.LocOffsetColumn] is short v ? v : throw new StrongTypingException("The value for column 'LocOffset' in table 'Clock' is DBNull.", null);
            set => this[tableClock.LocOffsetColumn] = value;
        }

        public bool IsLocOffsetNull()
        {
            return IsNull(tableClock.LocOffsetColumn);
        }

        public void SetLocOffsetNull()
        {
            this[tableClock.LocOffsetColumn] = Convert.DBNull;
        }

        public GARRIVAN.DeviceTypes.DateFormatEnum DateFormat
        {
            get => this[tableClock.DateFormatColumn] is int v ? (GARRIVAN.DeviceTypes.DateFormatEnum)v : throw new StrongTypingException("The value for column 'DateFormat' in table 'Clock' is DBNull.", null);
            set => this[tableClock.DateFormatColumn] = (int)value;
        }

        public GARRIVAN.DeviceTypes.TimeFormatEnum TimeFormat
        {
            get => this[tableClock.TimeFormatColumn] is int v ? (GARRIVAN.DeviceTypes.TimeFormatEnum)v : throw new StrongTypingException("The value for column 'TimeFormat' in table 'Clock' is DBNull.", null);
            set => this[tableClock.TimeFormatColumn] = (int)value;
        }

        public bool DSTEnabled
        {
            get => this[tableClock.DSTEnabledColumn] is bool v ? v : throw new StrongTypingException("The value for column 'DSTEnabled' in table 'Clock' is DBNull.", null);
            set => this[tableClock.DSTEnabledColumn] = value;
        }

        public byte BegMonth
        {
            get => this[tableClock.BegMonthColumn] is byte v ? v : throw new StrongTypingException("The value for column 'BegMonth' in table 'Clock' is DBNull.", null);
            set => this[tableClock.BegMonthColumn] = value;
        }

        public byte BegWeek
        {
            get => this[tableClock.BegWeekColumn] is byte v ? v : throw new StrongTypingException("The value for column 'BegWeek' in table 'Clock' is DBNull.", null);
            set => this[tableClock.BegWeekColumn] = value;
        }

        public byte BegDay
        {
            get => this[tableClock.BegDayColumn] is byte v ? v : throw new StrongTypingException("The value for column 'BegDay' in table 'Clock' is DBNull.", null);
            set => this[tableClock.BegDayColumn] = value;
        }

        public byte BegDayOfWk
        {
            get => this[tableClock.BegDayOfWkColumn] is byte v ? v : throw new StrongTypingException("The value for column 'BegDayOfWk' in table 'Clock' is DBNull.", null);
            set => this[tableClock.BegDayOfWkColumn] = value;
        }

        public byte EndMonth
        {
            get => this[tableClock.EndMonthColumn] is byte v ? v : throw new StrongTypingException("The value for column 'EndMonth' in table 'Clock' is DBNull.", null);
            set => this[tableClock.EndMonthColumn] = value;
        }

        public byte EndWeek
        {
            get => this[tableClock.EndWeekColumn] is byte v ? v : throw new StrongTypingException("The value for column 'EndWeek' in table 'Clock' is DBNull.", null);
            set => this[tableClock.EndWeekColumn] = value;
        }

        public byte EndDay
        {
            get => this[tableClock.EndDayColumn] is byte v ? v : throw new StrongTypingException("The value for column 'EndDay' in table 'Clock' is DBNull.", null);
            set => this[tableClock.EndDayColumn] = value;
        }

        public byte EndDayOfWk
        {
            get => this[tableClock.EndDayOfWkColumn] is byte v ? v : throw new StrongTypingException("The value for column 'EndDayOfWk' in table 'Clock' is DBNull.", null);
            set => this[tableClock.EndDayOfWkColumn] = value;
        }

        public DeviceRow DeviceRow
        {
            get => (DeviceRow)GetParentRow(Table.ParentRelations["Device_Clock"]);
            set => SetParentRow(value, Table.ParentRelations["Device_Clock"]);
        }
    }

    public partial class OccupyRow : DataRow
    {
        private OccupyDataTable tableOccupy;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal OccupyRow(DataRowBuilder rb) : base(rb)
        {
            tableOccupy = (OccupyDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableOccupy.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'Occupy' is DBNull.", null);
            set => this[tableOccupy.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableOccupy.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableOccupy.DeviceKeyColumn] = Convert.DBNull;
        }

        public int GroupKey
        {
            get => this[tableOccupy.GroupKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'GroupKey' in table 'Occupy' is DBNull.", null);
            set => this[tableOccupy.GroupKeyColumn] = value;
        }

        public bool IsGroupKeyNull()
        {
            return IsNull(tableOccupy.GroupKeyColumn);
        }

        public void SetGroupKeyNull()
        {
            this[tableOccupy.GroupKeyColumn] = Convert.DBNull;
        }

        public int SceneKey
        {
            get => this[tableOccupy.SceneKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'SceneKey' in table 'Occupy' is DBNull.", null);
            set => this[tableOccupy.SceneKeyColumn] = value;
        }

        public bool IsSceneKeyNull()
        {
            return IsNull(tableOccupy.SceneKeyColumn);
        }

        public void SetSceneKeyNull()
        {
            this[tableOccupy.SceneKeyColumn] = Convert.DBNull;
        }

        public byte OccuActLevel
        {
            get => this[tableOccupy.OccuActLevelColumn] is byte v ? v : (byte)0;
            set => this[tableOccupy.OccuActLevelColumn] = value;
        }

        public void SetOccuActLevelNull()
        {
            this[tableOccupy.OccuActLevelColumn] = Convert.DBNull;
        }

        public byte VacantActLevel
        {
            get => this[tableOccupy.VacantActLevelColumn] is byte v ? v : (byte)0;
            set => this[tableOccupy.VacantActLevelColumn] = value;
        }

        public void SetVacantActLevelNull()
        {
            this[tableOccupy.VacantActLevelColumn] = Convert.DBNull;
        }

        public byte ActiveDays
        {
            get => this[tableOccupy.ActiveDaysColumn] is byte v ? v : throw new StrongTypingException("The value for column 'ActiveDays' in table 'Occupy' is DBNull.", null);
            set => this[tableOccupy.ActiveDaysColumn] = value;
        }

        public bool IsActiveDaysNull()
        {
            return IsNull(tableOccupy.ActiveDaysColumn);
        }

        public void SetActiveDaysNull()
        {
            this[tableOccupy.ActiveDaysColumn] = Convert.DBNull;
        }

        public byte Input
        {
            get => this[tableOccupy.InputColumn] is byte v ? v : throw new StrongTypingException("The value for column 'Input' in table 'Occupy' is DBNull.", null);
            set => this[tableOccupy.InputColumn] = value;
        }

        public byte Slot
        {
            get => this[tableOccupy.SlotColumn] is byte v ? v : throw new StrongTypingException("The value for column 'Slot' in table 'Occupy' is DBNull.", null);
            set => this[tableOccupy.SlotColumn] = value;
        }

        public byte OccupiedAction
        {
            get => this[tableOccupy.OccupiedActionColumn] is byte v ? v : throw new StrongTypingException("The value for column 'OccupiedAction' in table 'Occupy' is DBNull.", null);
            set => this[tableOccupy.OccupiedActionColumn] = value;
        }

        public byte VacantAction
        {
            get => this[tableOccupy.VacantActionColumn] is byte v ? v : throw new StrongTypingException("The value for column 'VacantAction' in table 'Occupy' is DBNull.", null);
            set => this[tableOccupy.VacantActionColumn] = value;
        }

        public byte Priority
        {
            get => this[tableOccupy.PriorityColumn] is byte v ? v : throw new StrongTypingException("The value for column 'Priority' in table 'Occupy' is DBNull.", null);
            set => this[tableOccupy.PriorityColumn] = value;
        }

        public int OccupancySensorKey
        {
            get => this[tableOccupy.OccupancySensorKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'OccupancySensorKey' in table 'Occupy' is DBNull.", null);
            set => this[tableOccupy.OccupancySensorKeyColumn] = value;
        }

        public bool IsOccupancySensorKeyNull()
        {
            return IsNull(tableOccupy.OccupancySensorKeyColumn);
        }

        public void SetOccupancySensorKeyNull()
        {
            this[tableOccupy.OccupancySensorKeyColumn] = Convert.DBNull;
        }

        public DeviceRow DeviceRow
        {
            get => (DeviceRow)GetParentRow(Table.ParentRelations["FK_Device_Occupy"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Device_Occupy"]);
        }

        public GroupRow GroupRow
        {
            get => (GroupRow)GetParentRow(Table.ParentRelations["Group_Occupy"]);
            set => SetParentRow(value, Table.ParentRelations["Group_Occupy"]);
        }

        public SceneRow SceneRow
        {
            get => (SceneRow)GetParentRow(Table.ParentRelations["Scene_Occupy"]);
            set => SetParentRow(value, Table.ParentRelations["Scene_Occupy"]);
        }
    }

    public partial class CCTScheduleRow : DataRow
    {
        private CCTScheduleDataTable tableCCTSchedule;

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }
    }

    public partial class CCTEventRow : DataRow
    {
        private CCTEventDataTable tableCCTEvent;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal CCTEventRow(DataRowBuilder rb) : base(rb)
        {
            tableCCTEvent = (CCTEventDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int ScheduleKey
        {
            get => this[tableCCTEvent.ScheduleKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'ScheduleKey' in table 'CCTEvent' is DBNull.", null);
            set => this[tableCCTEvent.ScheduleKeyColumn] = value;
        }

        public string Description
        {
            get => IsNull(tableCCTEvent.DescriptionColumn) ? string.Empty : (string)this[tableCCTEvent.DescriptionColumn];
            set => this[tableCCTEvent.DescriptionColumn] = value;
        }

        public bool IsDescriptionNull()
        {
            return IsNull(tableCCTEvent.DescriptionColumn);
        }

        public void SetDescriptionNull()
        {
            this[tableCCTEvent.DescriptionColumn] = Convert.DBNull;
        }

        public byte StartHour
        {
            get => this[tableCCTEvent.StartHourColumn] is byte v ? v : throw new StrongTypingException("The value for column 'StartHour' in table 'CCTEvent' is DBNull.", null);
            set => this[tableCCTEvent.StartHourColumn] = value;
        }

        public byte StartMinute
        {
            get => this[tableCCTEvent.StartMinuteColumn] is byte v ? v : throw new StrongTypingException("The value for column 'StartMinute' in table 'CCTEvent' is DBNull.", null);
            set => this[tableCCTEvent.StartMinuteColumn] = value;
        }

        public int StartOffset
        {
            get => this[tableCCTEvent.StartOffsetColumn] is int v ? v : throw new StrongTypingException("The value for column 'StartOffset' in table 'CCTEvent' is DBNull.", null);
            set => this[tableCCTEvent.StartOffsetColumn] = value;
        }

        public byte EndHour
        {
            get => this[tableCCTEvent.EndHourColumn] is byte v ? v : throw new StrongTypingException("The value for column 'EndHour' in table 'CCTEvent' is DBNull.", null);
            set => this[tableCCTEvent.EndHourColumn] = value;
        }

        public byte EndMinute
        {
            get => this[tableCCTEvent.EndMinuteColumn] is byte v ? v : throw new StrongTypingException("The value for column 'EndMinute' in table 'CCTEvent' is DBNull.", null);
            set => this[tableCCTEvent.EndMinuteColumn] = value;
        }

        public int EndOffset
        {
            get => this[tableCCTEvent.EndOffsetColumn] is int v ? v : throw new StrongTypingException("The value for column 'EndOffset' in table 'CCTEvent' is DBNull.", null);
            set => this[tableCCTEvent.EndOffsetColumn] = value;
        }

        public GARRIVAN.DeviceTypes.CCTLevelTypeEnum CCTLevelType
        {
            get => this[tableCCTEvent.CCTLevelTypeColumn] is int v ? (GARRIVAN.DeviceTypes.CCTLevelTypeEnum)v : throw new StrongTypingException("The value for column 'CCTLevelType' in table 'CCTEvent' is DBNull.", null);
            set => this[tableCCTEvent.CCTLevelTypeColumn] = (int)value;
        }

        public bool IsCCTLevelTypeNull()
        {
            return IsNull(tableCCTEvent.CCTLevelTypeColumn);
        }

        public uint TargetCCT
        {
            get => this[tableCCTEvent.TargetCCTColumn] is uint v ? v : throw new StrongTypingException("The value for column 'TargetCCT' in table 'CCTEvent' is DBNull.", null);
            set => this[tableCCTEvent.TargetCCTColumn] = value;
        }

        public uint TargetDLM
        {
            get => this[tableCCTEvent.TargetDLMColumn] is uint v ? v : throw new StrongTypingException("The value for column 'TargetDLM' in table 'CCTEvent' is DBNull.", null);
            set => this[tableCCTEvent.TargetDLMColumn] = value;
        }

        public int EventNumber
        {
            get => this[tableCCTEvent.EventNumberColumn] is int v ? v : throw new StrongTypingException("The value for column 'EventNumber' in table 'CCTEvent' is DBNull.", null);
            set => this[tableCCTEvent.EventNumberColumn] = value;
        }

        public int DeviceKey
        {
            get => this[tableCCTEvent.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'CCTEvent' is DBNull.", null);
            set => this[tableCCTEvent.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableCCTEvent.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableCCTEvent.DeviceKeyColumn] = Convert.DBNull;
        }

        public DateTime StartTime
        {
            get => this[tableCCTEvent.StartTimeColumn] is DateTime v ? v : throw new StrongTypingException("The value for column 'StartTime' in table 'CCTEvent' is DBNull.", null);
            set => this[tableCCTEvent.StartTimeColumn] = value;
        }

        public DateTime EndTime
        {
            get => this[tableCCTEvent.EndTimeColumn] is DateTime v ? v : throw new StrongTypingException("The value for column 'EndTime' in table 'CCTEvent' is DBNull.", null);
            set => this[tableCCTEvent.EndTimeColumn] = value;
        }

        public CCTScheduleRow CCTScheduleRow
        {
            get => (CCTScheduleRow)GetParentRow(Table.ParentRelations["FK_CCTSchedule_CCTEvent"]);
            set => SetParentRow(value, Table.ParentRelations["FK_CCTSchedule_CCTEvent"]);
        }
    }

    public partial class ButtonEventRow : DataRow
    {
        private ButtonEventDataTable tableButtonEvent;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal ButtonEventRow(DataRowBuilder rb) : base(rb)
        {
            tableButtonEvent = (ButtonEventDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableButtonEvent.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'ButtonEvent' is DBNull.", null);
            set => this[tableButtonEvent.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableButtonEvent.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableButtonEvent.DeviceKeyColumn] = Convert.DBNull;
        }

        public int ButtonKey
        {
            get => this[tableButtonEvent.ButtonKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'ButtonKey' in table 'ButtonEvent' is DBNull.", null);
            set => this[tableButtonEvent.ButtonKeyColumn] = value;
        }

        public bool IsButtonKeyNull()
        {
            return IsNull(tableButtonEvent.ButtonKeyColumn);
        }

        public int GroupKey
        {
            get => this[tableButtonEvent.GroupKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'GroupKey' in table 'ButtonEvent' is DBNull.", null);
            set => this[tableButtonEvent.GroupKeyColumn] = value;
        }

        public bool IsGroupKeyNull()
        {
            return IsNull(tableButtonEvent.GroupKeyColumn);
        }

        public void SetGroupKeyNull()
        {
            this[tableButtonEvent.GroupKeyColumn] = Convert.DBNull;
        }

        public int SceneKey
        {
            get => this[tableButtonEvent.SceneKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'SceneKey' in table 'ButtonEvent' is DBNull.", null);
            set => this[tableButtonEvent.SceneKeyColumn] = value;
        }

        public bool IsSceneKeyNull()
        {
            return IsNull(tableButtonEvent.SceneKeyColumn);
        }

        public void SetSceneKeyNull()
        {
            this[tableButtonEvent.SceneKeyColumn] = Convert.DBNull;
        }

        public byte Slot
        {
            get => this[tableButtonEvent.SlotColumn] is byte v ? v : throw new StrongTypingException("The value for column 'Slot' in table 'ButtonEvent' is DBNull.", null);
            set => this[tableButtonEvent.SlotColumn] = value;
        }

        public byte Input
        {
            get => this[tableButtonEvent.InputColumn] is byte v ? v : throw new StrongTypingException("The value for column 'Input' in table 'ButtonEvent' is DBNull.", null);
            set => this[tableButtonEvent.InputColumn] = value;
        }

        public byte OnActLevel
        {
            get => this[tableButtonEvent.OnActLevelColumn] is byte v ? v : throw new StrongTypingException("The value for column 'OnActLevel' in table 'ButtonEvent' is DBNull.", null);
            set => this[tableButtonEvent.OnActLevelColumn] = value;
        }

        public byte OffActLevel
        {
            get => this[tableButtonEvent.OffActLevelColumn] is byte v ? v : throw new StrongTypingException("The value for column 'OffActLevel' in table 'ButtonEvent' is DBNull.", null);
            set => this[tableButtonEvent.OffActLevelColumn] = value;
        }

        public byte OnAction
        {
            get => this[tableButtonEvent.OnActionColumn] is byte v ? v : throw new StrongTypingException("The value for column 'OnAction' in table 'ButtonEvent' is DBNull.", null);
            set => this[tableButtonEvent.OnActionColumn] = value;
        }

        public byte OffAction
        {
            get => this[tableButtonEvent.OffActionColumn] is byte v ? v : throw new StrongTypingException("The value for column 'OffAction' in table 'ButtonEvent' is DBNull.", null);
            set => this[tableButtonEvent.OffActionColumn] = value;
        }

        public byte ActiveDays
        {
            get => this[tableButtonEvent.ActiveDaysColumn] is byte v ? v : throw new StrongTypingException("The value for column 'ActiveDays' in table 'ButtonEvent' is DBNull.", null);
            set => this[tableButtonEvent.ActiveDaysColumn] = value;
        }

        public byte Priority
        {
            get => this[tableButtonEvent.PriorityColumn] is byte v ? v : throw new StrongTypingException("The value for column 'Priority' in table 'ButtonEvent' is DBNull.", null);
            set => this[tableButtonEvent.PriorityColumn] = value;
        }

        public DeviceRow DeviceRow
        {
            get => (DeviceRow)GetParentRow(Table.ParentRelations["FK_Device_ButtonEvent"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Device_ButtonEvent"]);
        }

        public ButtonRow ButtonRow
        {
            get => (ButtonRow)GetParentRow(Table.ParentRelations["FK_Button_ButtonEvent"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Button_ButtonEvent"]);
        }

        public GroupRow GroupRow
        {
            get => (GroupRow)GetParentRow(Table.ParentRelations["Group_ButtonEvent"]);
            set => SetParentRow(value, Table.ParentRelations["Group_ButtonEvent"]);
        }

        public SceneRow SceneRow
        {
            get => (SceneRow)GetParentRow(Table.ParentRelations["Scene_ButtonEvent"]);
            set => SetParentRow(value, Table.ParentRelations["Scene_ButtonEvent"]);
        }
    }

    public partial class LmgsRow : DataRow
    {
        private LmgsDataTable tableLmgs;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal LmgsRow(DataRowBuilder rb) : base(rb)
        {
            tableLmgs = (LmgsDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableLmgs.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'Lmgs' is DBNull.", null);
            set => this[tableLmgs.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableLmgs.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableLmgs.DeviceKeyColumn] = Convert.DBNull;
        }

        public DeviceRow DeviceRow
        {
            get => (DeviceRow)GetParentRow(Table.ParentRelations["Device_Lmgs"]);
            set => SetParentRow(value, Table.ParentRelations["Device_Lmgs"]);
        }
    }

    public partial class LmgsScreenRow : DataRow
    {
        private LmgsScreenDataTable tableLmgsScreen;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal LmgsScreenRow(DataRowBuilder rb) : base(rb)
        {
            tableLmgsScreen = (LmgsScreenDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableLmgsScreen.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'LmgsScreen' is DBNull.", null);
            set => this[tableLmgsScreen.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableLmgsScreen.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableLmgsScreen.DeviceKeyColumn] = Convert.DBNull;
        }

        public DeviceRow DeviceRow
        {
            get => (DeviceRow)GetParentRow(Table.ParentRelations["FK_Device_LmgsScreen"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Device_LmgsScreen"]);
        }
    }

    public partial class ProfileRow : DataRow
    {
        private ProfileDataTable tableProfile;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal ProfileRow(DataRowBuilder rb) : base(rb)
        {
            tableProfile = (ProfileDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int Key
        {
            get => this[tableProfile.KeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'Key' in table 'Profile' is DBNull.", null);
            set => this[tableProfile.KeyColumn] = value;
        }

        public int RoomKey
        {
            get => this[tableProfile.RoomKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'RoomKey' in table 'Profile' is DBNull.", null);
            set => this[tableProfile.RoomKeyColumn] = value;
        }

        public byte Id
        {
            get => this[tableProfile.IdColumn] is byte v ? v : throw new StrongTypingException("The value for column 'Id' in table 'Profile' is DBNull.", null);
            set => this[tableProfile.IdColumn] = value;
        }

        public InputProfileRow[] GetInputProfileRows()
        {
            if (Table.ChildRelations["FK_Profile_ButtonProfile"] == null)
                return new InputProfileRow[0];
            return (InputProfileRow[])GetChildRows(Table.ChildRelations["FK_Profile_ButtonProfile"]);
        }

        public SensorProfileRow[] GetSensorProfileRows()
        {
            if (Table.ChildRelations["FK_Profile_SensorProfile"] == null)
                return new SensorProfileRow[0];
            return (SensorProfileRow[])GetChildRows(Table.ChildRelations["FK_Profile_SensorProfile"]);
        }

        public RoomRow RoomRow
        {
            get => (RoomRow)GetParentRow(Table.ParentRelations["FK_Room_Profile"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Room_Profile"]);
        }

        public SceneRow[] GetSceneRows()
        {
            if (Table.ChildRelations["FK_Profile_Scene"] == null)
                return new SceneRow[0];
            return (SceneRow[])GetChildRows(Table.ChildRelations["FK_Profile_Scene"]);
        }
    }

    public partial class SceneRow : DataRow
    {
        private SceneDataTable tableScene;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal SceneRow(DataRowBuilder rb) : base(rb)
        {
            tableScene = (SceneDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int Key
        {
            get => this[tableScene.KeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'Key' in table 'Scene' is DBNull.", null);
            set => this[tableScene.KeyColumn] = value;
        }

        public int ProfileKey
        {
            get => this[tableScene.ProfileKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'ProfileKey' in table 'Scene' is DBNull.", null);
            set => this[tableScene.ProfileKeyColumn] = value;
        }

        public byte Id
        {
            get => this[tableScene.IdColumn] is byte v ? v : throw new StrongTypingException("The value for column 'Id' in table 'Scene' is DBNull.", null);
            set => this[tableScene.IdColumn] = value;
        }

        public LoadSceneRow[] GetLoadSceneRows()
        {
            if (Table.ChildRelations["FK_Scene_LoadScene"] == null)
                return new LoadSceneRow[0];
            return (LoadSceneRow[])GetChildRows(Table.ChildRelations["FK_Scene_LoadScene"]);
        }

        public SceneButtonRow[] GetSceneButtonRows()
        {
            if (Table.ChildRelations["FK_Scene_SceneButton"] == null)
                return new SceneButtonRow[0];
            return (SceneButtonRow[])GetChildRows(Table.ChildRelations["FK_Scene_SceneButton"]);
        }

        public SceneSensorRow[] GetSceneSensorRows()
        {
            if (Table.ChildRelations["FK_Scene_SceneSensor"] == null)
                return new SceneSensorRow[0];
            return (SceneSensorRow[])GetChildRows(Table.ChildRelations["FK_Scene_SceneSensor"]);
        }

        public ProfileRow ProfileRow
        {
            get => (ProfileRow)GetParentRow(Table.ParentRelations["FK_Profile_Scene"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Profile_Scene"]);
        }
    }

    public partial class RoomTagRow : DataRow
    {
        private RoomTagDataTable tableRoomTag;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal RoomTagRow(DataRowBuilder rb) : base(rb)
        {
            tableRoomTag = (RoomTagDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int RoomKey
        {
            get => this[tableRoomTag.RoomKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'RoomKey' in table 'RoomTag' is DBNull.", null);
            set => this[tableRoomTag.RoomKeyColumn] = value;
        }

        public int TagKey
        {
            get => this[tableRoomTag.TagKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'TagKey' in table 'RoomTag' is DBNull.", null);
            set => this[tableRoomTag.TagKeyColumn] = value;
        }

        public RoomRow RoomRow
        {
            get => (RoomRow)GetParentRow(Table.ParentRelations["FK_Room_RoomTag"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Room_RoomTag"]);
        }
    }

    public partial class NetworkDeviceRow : DataRow
    {
        private NetworkDeviceDataTable tableNetworkDevice;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal NetworkDeviceRow(DataRowBuilder rb) : base(rb)
        {
            tableNetworkDevice = (NetworkDeviceDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int Key
        {
            get => this[tableNetworkDevice.KeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'Key' in table 'NetworkDevice' is DBNull.", null);
            set => this[tableNetworkDevice.KeyColumn] = value;
        }

        public int BuildingKey
        {
            get => this[tableNetworkDevice.BuildingKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'BuildingKey' in table 'NetworkDevice' is DBNull.", null);
            set => this[tableNetworkDevice.BuildingKeyColumn] = value;
        }

        public bool IsBuildingKeyNull()
        {
            return IsNull(tableNetworkDevice.BuildingKeyColumn);
        }

        public void SetBuildingKeyNull()
        {
            this[tableNetworkDevice.BuildingKeyColumn] = Convert.DBNull;
        }

        public int ParentDeviceType
        {
            get => this[tableNetworkDevice.ParentDeviceTypeColumn] is int v ? v : throw new StrongTypingException("The value for column 'ParentDeviceType' in table 'NetworkDevice' is DBNull.", null);
            set => this[tableNetworkDevice.ParentDeviceTypeColumn] = value;
        }

        public string Description
        {
            get => IsNull(tableNetworkDevice.DescriptionColumn) ? string.Empty : (string)this[tableNetworkDevice.DescriptionColumn];
            set => this[tableNetworkDevice.DescriptionColumn] = value;
        }

        public bool IsDescriptionNull()
        {
            return IsNull(tableNetworkDevice.DescriptionColumn);
        }

        public void SetDescriptionNull()
        {
            this[tableNetworkDevice.DescriptionColumn] = Convert.DBNull;
        }

        public int DeviceType
        {
            get => this[tableNetworkDevice.DeviceTypeColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceType' in table 'NetworkDevice' is DBNull.", null);
            set => this[tableNetworkDevice.DeviceTypeColumn] = value;
        }

        public BridgeRow[] GetBridgeRows()
        {
            if (Table.ChildRelations["FK_NetworkDevice_Bridge"] == null)
                return new BridgeRow[0];
            return (BridgeRow[])GetChildRows(Table.ChildRelations["FK_NetworkDevice_Bridge"]);
        }

        public BuildingRow BuildingRow
        {
            get => (BuildingRow)GetParentRow(Table.ParentRelations["FK_Building_NetworkDevice"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Building_NetworkDevice"]);
        }

        public NetworkEnclosureRow[] GetNetworkEnclosureRows()
        {
            if (Table.ChildRelations["FK_NetworkDevice_NetworkEnclosure"] == null)
                return new NetworkEnclosureRow[0];
            return (NetworkEnclosureRow[])GetChildRows(Table.ChildRelations["FK_NetworkDevice_NetworkEnclosure"]);
        }

        public NetworkSwitchRow[] GetNetworkSwitchRows()
        {
            if (Table.ChildRelations["FK_NetworkDevice_NetworkSwitch"] == null)
                return new NetworkSwitchRow[0];
            return (NetworkSwitchRow[])GetChildRows(Table.ChildRelations["FK_NetworkDevice_NetworkSwitch"]);
        }

        public SegmanRow[] GetSegmanRows()
        {
            if (Table.ChildRelations["FK_NetworkDevice_Segman"] == null)
                return new SegmanRow[0];
            return (SegmanRow[])GetChildRows(Table.ChildRelations["FK_NetworkDevice_Segman"]);
        }

        public RouterRow[] GetRouterRows()
        {
            if (Table.ChildRelations["FK_NetworkDevice_Router"] == null)
                return new RouterRow[0];
            return (RouterRow[])GetChildRows(Table.ChildRelations["FK_NetworkDevice_Router"]);
        }
    }

    public partial class NetworkEnclosureRow : DataRow
    {
        private NetworkEnclosureDataTable tableNetworkEnclosure;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal NetworkEnclosureRow(DataRowBuilder rb) : base(rb)
        {
            tableNetworkEnclosure = (NetworkEnclosureDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableNetworkEnclosure.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'NetworkEnclosure' is DBNull.", null);
            set => this[tableNetworkEnclosure.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableNetworkEnclosure.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableNetworkEnclosure.DeviceKeyColumn] = Convert.DBNull;
        }

        public NetworkDeviceRow NetworkDeviceRow
        {
            get => (NetworkDeviceRow)GetParentRow(Table.ParentRelations["FK_NetworkDevice_NetworkEnclosure"]);
            set => SetParentRow(value, Table.ParentRelations["FK_NetworkDevice_NetworkEnclosure"]);
        }

        public NetworkSwitchRow[] GetNetworkSwitchRows()
        {
            if (Table.ChildRelations["NetworkEnclosure_NetworkSwitch"] == null)
                return new NetworkSwitchRow[0];
            return (NetworkSwitchRow[])GetChildRows(Table.ChildRelations["NetworkEnclosure_NetworkSwitch"]);
        }

        public SegmanRow[] GetSegmanRows()
        {
            if (Table.ChildRelations["NetworkEnclosure_Segman"] == null)
                return new SegmanRow[0];
            return (SegmanRow[])GetChildRows(Table.ChildRelations["NetworkEnclosure_Segman"]);
        }

        public RouterRow[] GetRouterRows()
        {
            if (Table.ChildRelations["NetworkEnclosure_Router"] == null)
                return new RouterRow[0];
            return (RouterRow[])GetChildRows(Table.ChildRelations["NetworkEnclosure_Router"]);
        }
    }

    public partial class ModemRow : DataRow
    {
        private ModemDataTable tableModem;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal ModemRow(DataRowBuilder rb) : base(rb)
        {
            tableModem = (ModemDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableModem.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'Modem' is DBNull.", null);
            set => this[tableModem.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableModem.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableModem.DeviceKeyColumn] = Convert.DBNull;
        }

        public int SwitchKey
        {
            get => this[tableModem.SwitchKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'SwitchKey' in table 'Modem' is DBNull.", null);
            set => this[tableModem.SwitchKeyColumn] = value;
        }

        public int SegmanKey
        {
            get => this[tableModem.SegmanKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'SegmanKey' in table 'Modem' is DBNull.", null);
            set => this[tableModem.SegmanKeyColumn] = value;
        }

        public int EnclosureKey
        {
            get => this[tableModem.EnclosureKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'EnclosureKey' in table 'Modem' is DBNull.", null);
            set => this[tableModem.EnclosureKeyColumn] = value;
        }

        public int RouterKey
        {
            get => this[tableModem.RouterKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'RouterKey' in table 'Modem' is DBNull.", null);
            set => this[tableModem.RouterKeyColumn] = value;
        }

        public string IPAddress
        {
            get => IsNull(tableModem.IPAddressColumn) ? string.Empty : (string)this[tableModem.IPAddressColumn];
            set => this[tableModem.IPAddressColumn] = value;
        }

        public NetworkDeviceRow NetworkDeviceRow
        {
            get => (NetworkDeviceRow)GetParentRow(Table.ParentRelations["FK_NetworkDevice_Modem"]);
            set => SetParentRow(value, Table.ParentRelations["FK_NetworkDevice_Modem"]);
        }

        public NetworkSwitchRow NetworkSwitchRow
        {
            get => (NetworkSwitchRow)GetParentRow(Table.ParentRelations["NetworkSwitch_Modem"]);
            set => SetParentRow(value, Table.ParentRelations["NetworkSwitch_Modem"]);
        }

        public SegmanRow SegmanRow
        {
            get => (SegmanRow)GetParentRow(Table.ParentRelations["Segman_Modem"]);
            set => SetParentRow(value, Table.ParentRelations["Segman_Modem"]);
        }

        public NetworkEnclosureRow NetworkEnclosureRow
        {
            get => (NetworkEnclosureRow)GetParentRow(Table.ParentRelations["NetworkEnclosure_Modem"]);
            set => SetParentRow(value, Table.ParentRelations["NetworkEnclosure_Modem"]);
        }

        public RouterRow RouterRow
        {
            get => (RouterRow)GetParentRow(Table.ParentRelations["Router_Modem"]);
            set => SetParentRow(value, Table.ParentRelations["Router_Modem"]);
        }
    }

    public partial class NetworkSwitchRow : DataRow
    {
        private NetworkSwitchDataTable tableNetworkSwitch;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal NetworkSwitchRow(DataRowBuilder rb) : base(rb)
        {
            tableNetworkSwitch = (NetworkSwitchDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableNetworkSwitch.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'NetworkSwitch' is DBNull.", null);
            set => this[tableNetworkSwitch.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableNetworkSwitch.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableNetworkSwitch.DeviceKeyColumn] = Convert.DBNull;
        }

        public int EnclosureKey
        {
            get => this[tableNetworkSwitch.EnclosureKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'EnclosureKey' in table 'NetworkSwitch' is DBNull.", null);
            set => this[tableNetworkSwitch.EnclosureKeyColumn] = value;
        }

        public int SwitchKey
        {
            get => this[tableNetworkSwitch.SwitchKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'SwitchKey' in table 'NetworkSwitch' is DBNull.", null);
            set => this[tableNetworkSwitch.SwitchKeyColumn] = value;
        }

        public string IPAddress
        {
            get => IsNull(tableNetworkSwitch.IPAddressColumn) ? string.Empty : (string)this[tableNetworkSwitch.IPAddressColumn];
            set => this[tableNetworkSwitch.IPAddressColumn] = value;
        }

        public NetworkDeviceRow NetworkDeviceRow
        {
            get => (NetworkDeviceRow)GetParentRow(Table.ParentRelations["FK_NetworkDevice_NetworkSwitch"]);
            set => SetParentRow(value, Table.ParentRelations["FK_NetworkDevice_NetworkSwitch"]);
        }

        public NetworkEnclosureRow NetworkEnclosureRow
        {
            get => (NetworkEnclosureRow)GetParentRow(Table.ParentRelations["NetworkEnclosure_NetworkSwitch"]);
            set => SetParentRow(value, Table.ParentRelations["NetworkEnclosure_NetworkSwitch"]);
        }

        public SegmanRow[] GetSegmanRows()
        {
            if (Table.ChildRelations["NetworkSwitch_Segman"] == null)
                return new SegmanRow[0];
            return (SegmanRow[])GetChildRows(Table.ChildRelations["NetworkSwitch_Segman"]);
        }

        public RouterRow[] GetRouterRows()
        {
            if (Table.ChildRelations["NetworkSwitch_Router"] == null)
                return new RouterRow[0];
            return (RouterRow[])GetChildRows(Table.ChildRelations["NetworkSwitch_Router"]);
        }

        public NetworkSwitchRow[] GetNetworkSwitchRows()
        {
            if (Table.ChildRelations["NetworkSwitch_NetworkSwitch"] == null)
                return new NetworkSwitchRow[0];
            return (NetworkSwitchRow[])GetChildRows(Table.ChildRelations["NetworkSwitch_NetworkSwitch"]);
        }
    }

    public partial class LMTIRow : DataRow
    {
        private LMTIDataTable tableLMTI;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal LMTIRow(DataRowBuilder rb) : base(rb)
        {
            tableLMTI = (LMTIDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int SwitchKey
        {
            get => this[tableLMTI.SwitchKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'SwitchKey' in table 'LMTI' is DBNull.", null);
            set => this[tableLMTI.SwitchKeyColumn] = value;
        }

        public int DeviceKey
        {
            get => this[tableLMTI.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'LMTI' is DBNull.", null);
            set => this[tableLMTI.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableLMTI.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableLMTI.DeviceKeyColumn] = Convert.DBNull;
        }

        public int NetworkDeviceKey
        {
            get => this[tableLMTI.NetworkDeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'NetworkDeviceKey' in table 'LMTI' is DBNull.", null);
            set => this[tableLMTI.NetworkDeviceKeyColumn] = value;
        }

        public NetworkSwitchRow NetworkSwitchRow
        {
            get => (NetworkSwitchRow)GetParentRow(Table.ParentRelations["NetworkSwitch_LMTI"]);
            set => SetParentRow(value, Table.ParentRelations["NetworkSwitch_LMTI"]);
        }

        public DeviceRow DeviceRow
        {
            get => (DeviceRow)GetParentRow(Table.ParentRelations["Device_LMTI"]);
            set => SetParentRow(value, Table.ParentRelations["Device_LMTI"]);
        }

        public NetworkDeviceRow NetworkDeviceRow
        {
            get => (NetworkDeviceRow)GetParentRow(Table.ParentRelations["NetworkDevice_LMTI"]);
            set => SetParentRow(value, Table.ParentRelations["NetworkDevice_LMTI"]);
        }

        public LMEQRow[] GetLMEQRows()
        {
            if (Table.ChildRelations["LMTI_LMEQ"] == null)
                return new LMEQRow[0];
            return (LMEQRow[])GetChildRows(Table.ChildRelations["LMTI_LMEQ"]);
        }
    }

    public partial class SegmanRow : DataRow
    {
        private SegmanDataTable tableSegman;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal SegmanRow(DataRowBuilder rb) : base(rb)
        {
            tableSegman = (SegmanDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableSegman.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'Segman' is DBNull.", null);
            set => this[tableSegman.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableSegman.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableSegman.DeviceKeyColumn] = Convert.DBNull;
        }

        public int SwitchKey
        {
            get => this[tableSegman.SwitchKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'SwitchKey' in table 'Segman' is DBNull.", null);
            set => this[tableSegman.SwitchKeyColumn] = value;
        }

        public int EnclosureKey
        {
            get => this[tableSegman.EnclosureKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'EnclosureKey' in table 'Segman' is DBNull.", null);
            set => this[tableSegman.EnclosureKeyColumn] = value;
        }

        public string IPAddress
        {
            get => IsNull(tableSegman.IPAddressColumn) ? string.Empty : (string)this[tableSegman.IPAddressColumn];
            set => this[tableSegman.IPAddressColumn] = value;
        }

        public NetworkDeviceRow NetworkDeviceRow
        {
            get => (NetworkDeviceRow)GetParentRow(Table.ParentRelations["FK_NetworkDevice_Segman"]);
            set => SetParentRow(value, Table.ParentRelations["FK_NetworkDevice_Segman"]);
        }

        public NetworkSwitchRow NetworkSwitchRow
        {
            get => (NetworkSwitchRow)GetParentRow(Table.ParentRelations["NetworkSwitch_Segman"]);
            set => SetParentRow(value, Table.ParentRelations["NetworkSwitch_Segman"]);
        }

        public NetworkEnclosureRow NetworkEnclosureRow
        {
            get => (NetworkEnclosureRow)GetParentRow(Table.ParentRelations["NetworkEnclosure_Segman"]);
            set => SetParentRow(value, Table.ParentRelations["NetworkEnclosure_Segman"]);
        }

        public RouterRow[] GetRouterRows()
        {
            if (Table.ChildRelations["Segman_Router"] == null)
                return new RouterRow[0];
            return (RouterRow[])GetChildRows(Table.ChildRelations["Segman_Router"]);
        }
    }

    public partial class BridgeHarnessRow : DataRow
    {
        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableBridgeHarness.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableBridgeHarness.DeviceKeyColumn] = Convert.DBNull;
        }

        public bool IsNetworkKeyNull()
        {
            return IsNull(tableBridgeHarness.NetworkKeyColumn);
        }

        public void SetNetworkKeyNull()
        {
            this[tableBridgeHarness.NetworkKeyColumn] = Convert.DBNull;
        }

        public NetworkDeviceRow NetworkDeviceRow
        {
            get => (NetworkDeviceRow)GetParentRow(Table.ParentRelations["FK_NetworkDevice_BridgeHarness"]);
            set => SetParentRow(value, Table.ParentRelations["FK_NetworkDevice_BridgeHarness"]);
        }

        public BridgeRow[] GetBridgeRows()
        {
            if (Table.ChildRelations["BridgeHarness_Bridge"] == null)
                return new BridgeRow[0];
            return (BridgeRow[])GetChildRows(Table.ChildRelations["BridgeHarness_Bridge"]);
        }

        public NetworkRow NetworkRow
        {
            get => (NetworkRow)GetParentRow(Table.ParentRelations["Network_BridgeHarness"]);
            set => SetParentRow(value, Table.ParentRelations["Network_BridgeHarness"]);
        }
    }

    public partial class RouterRow : DataRow
    {
        private RouterDataTable tableRouter;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal RouterRow(DataRowBuilder rb) : base(rb)
        {
            tableRouter = (RouterDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int NetworkDeviceKey
        {
            get => this[tableRouter.NetworkDeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'NetworkDeviceKey' in table 'Router' is DBNull.", null);
            set => this[tableRouter.NetworkDeviceKeyColumn] = value;
        }

        public int Key
        {
            get => this[tableRouter.KeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'Key' in table 'Router' is DBNull.", null);
            set => this[tableRouter.KeyColumn] = value;
        }

        public int SegmanKey
        {
            get => this[tableRouter.SegmanKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'SegmanKey' in table 'Router' is DBNull.", null);
            set => this[tableRouter.SegmanKeyColumn] = value;
        }

        public int EnclosureKey
        {
            get => this[tableRouter.EnclosureKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'EnclosureKey' in table 'Router' is DBNull.", null);
            set => this[tableRouter.EnclosureKeyColumn] = value;
        }

        public int SwitchKey
        {
            get => this[tableRouter.SwitchKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'SwitchKey' in table 'Router' is DBNull.", null);
            set => this[tableRouter.SwitchKeyColumn] = value;
        }

        public string Model
        {
            get => IsNull(tableRouter.ModelColumn) ? string.Empty : (string)this[tableRouter.ModelColumn];
            set => this[tableRouter.ModelColumn] = value;
        }

        public int NetDeviceId
        {
            get => this[tableRouter.NetDeviceIdColumn] is int v ? v : throw new StrongTypingException("The value for column 'NetDeviceId' in table 'Router' is DBNull.", null);
            set => this[tableRouter.NetDeviceIdColumn] = value;
        }

        public string MACAddress
        {
            get => IsNull(tableRouter.MACAddressColumn) ? string.Empty : (string)this[tableRouter.MACAddressColumn];
            set => this[tableRouter.MACAddressColumn] = value;
        }

        public int NetworkNumber
        {
            get => this[tableRouter.NetworkNumberColumn] is int v ? v : throw new StrongTypingException("The value for column 'NetworkNumber' in table 'Router' is DBNull.", null);
            set => this[tableRouter.NetworkNumberColumn] = value;
        }

        public string IPAddress
        {
            get => IsNull(tableRouter.IPAddressColumn) ? string.Empty : (string)this[tableRouter.IPAddressColumn];
            set => this[tableRouter.IPAddressColumn] = value;
        }

        public string SubnetMask
        {
            get => IsNull(tableRouter.SubnetMaskColumn) ? string.Empty : (string)this[tableRouter.SubnetMaskColumn];
            set => this[tableRouter.SubnetMaskColumn] = value;
        }

        public string Gateway
        {
            get => IsNull(tableRouter.GatewayColumn) ? string.Empty : (string)this[tableRouter.GatewayColumn];
            set => this[tableRouter.GatewayColumn] = value;
        }

        public bool IsBBMD
        {
            get => this[tableRouter.IsBBMDColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsBBMD' in table 'Router' is DBNull.", null);
            set => this[tableRouter.IsBBMDColumn] = value;
        }

        public int Port
        {
            get => this[tableRouter.PortColumn] is int v ? v : throw new StrongTypingException("The value for column 'Port' in table 'Router' is DBNull.", null);
            set => this[tableRouter.PortColumn] = value;
        }

        public NetworkDeviceRow NetworkDeviceRow
        {
            get => (NetworkDeviceRow)GetParentRow(Table.ParentRelations["FK_NetworkDevice_Router"]);
            set => SetParentRow(value, Table.ParentRelations["FK_NetworkDevice_Router"]);
        }

        public BridgeRow[] GetBridgeRows()
        {
            if (Table.ChildRelations["Router_Bridge"] == null)
                return new BridgeRow[0];
            return (BridgeRow[])GetChildRows(Table.ChildRelations["Router_Bridge"]);
        }

        public SegmanRow SegmanRow
        {
            get => (SegmanRow)GetParentRow(Table.ParentRelations["Segman_Router"]);
            set => SetParentRow(value, Table.ParentRelations["Segman_Router"]);
        }

        public NetworkEnclosureRow NetworkEnclosureRow
        {
            get => (NetworkEnclosureRow)GetParentRow(Table.ParentRelations["NetworkEnclosure_Router"]);
            set => SetParentRow(value, Table.ParentRelations["NetworkEnclosure_Router"]);
        }

        public NetworkSwitchRow NetworkSwitchRow
        {
            get => (NetworkSwitchRow)GetParentRow(Table.ParentRelations["NetworkSwitch_Router"]);
            set => SetParentRow(value, Table.ParentRelations["NetworkSwitch_Router"]);
        }
    }

    public partial class FoldersRow : DataRow
    {
        private FoldersDataTable tableFolders;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal FoldersRow(DataRowBuilder rb) : base(rb)
        {
            tableFolders = (FoldersDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int ID
        {
            get => this[tableFolders.IDColumn] is int v ? v : throw new StrongTypingException("The value for column 'ID' in table 'Folders' is DBNull.", null);
            set => this[tableFolders.IDColumn] = value;
        }

        public bool IsIDNull()
        {
            return IsNull(tableFolders.IDColumn);
        }

        public void SetIDNull()
        {
            this[tableFolders.IDColumn] = Convert.DBNull;
        }

        public int Parent
        {
            get => this[tableFolders.ParentColumn] is int v ? v : throw new StrongTypingException("The value for column 'Parent' in table 'Folders' is DBNull.", null);
            set => this[tableFolders.ParentColumn] = value;
        }

        public bool IsParentNull()
        {
            return IsNull(tableFolders.ParentColumn);
        }

        public string Name
        {
            get => IsNull(tableFolders.NameColumn) ? string.Empty : (string)this[tableFolders.NameColumn];
            set => this[tableFolders.NameColumn] = value;
        }

        public bool IsNameNull()
        {
            return IsNull(tableFolders.NameColumn);
        }

        public void SetNameNull()
        {
            this[tableFolders.NameColumn] = Convert.DBNull;
        }

        public string UUID
        {
            get => IsNull(tableFolders.UUIDColumn) ? string.Empty : (string)this[tableFolders.UUIDColumn];
            set => this[tableFolders.UUIDColumn] = value;
        }

        public FolderScheduleRow[] GetFolderScheduleRows()
        {
            if (Table.ChildRelations["Folders_FolderSchedule"] == null)
                return new FolderScheduleRow[0];
            return (FolderScheduleRow[])GetChildRows(Table.ChildRelations["Folders_FolderSchedule"]);
        }

        public WirelessSceneRow[] GetWirelessSceneRows()
        {
            if (Table.ChildRelations["FK_Folders_WirelessScene"] == null)
                return new WirelessSceneRow[0];
            return (WirelessSceneRow[])GetChildRows(Table.ChildRelations["FK_Folders_WirelessScene"]);
        }

        public FoldersRow FoldersRowParent
        {
            get => (FoldersRow)GetParentRow(Table.ParentRelations["Folders_Folders"]);
            set => SetParentRow(value, Table.ParentRelations["Folders_Folders"]);
        }
    }

    public partial class FolderScheduleRow : DataRow
    {
        private FolderScheduleDataTable tableFolderSchedule;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal FolderScheduleRow(DataRowBuilder rb) : base(rb)
        {
            tableFolderSchedule = (FolderScheduleDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int Folder
        {
            get => this[tableFolderSchedule.FolderColumn] is int v ? v : throw new StrongTypingException("The value for column 'Folder' in table 'FolderSchedule' is DBNull.", null);
            set => this[tableFolderSchedule.FolderColumn] = value;
        }

        public int Schedule
        {
            get => this[tableFolderSchedule.ScheduleColumn] is int v ? v : throw new StrongTypingException("The value for column 'Schedule' in table 'FolderSchedule' is DBNull.", null);
            set => this[tableFolderSchedule.ScheduleColumn] = value;
        }

        public FoldersRow FoldersRow
        {
            get => (FoldersRow)GetParentRow(Table.ParentRelations["Folders_FolderSchedule"]);
            set => SetParentRow(value, Table.ParentRelations["Folders_FolderSchedule"]);
        }

        public WirelessScheduleRow WirelessScheduleRow
        {
            get => (WirelessScheduleRow)GetParentRow(Table.ParentRelations["WirelessSchedule_FolderSchedule"]);
            set => SetParentRow(value, Table.ParentRelations["WirelessSchedule_FolderSchedule"]);
        }
    }

    public partial class VersionRow : DataRow
    {
        private VersionDataTable tableVersion;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal VersionRow(DataRowBuilder rb) : base(rb)
        {
            tableVersion = (VersionDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int Major
        {
            get => this[tableVersion.MajorColumn] is int v ? v : throw new StrongTypingException("The value for column 'Major' in table 'Version' is DBNull.", null);
            set => this[tableVersion.MajorColumn] = value;
        }

        public int Minor
        {
            get => this[tableVersion.MinorColumn] is int v ? v : throw new StrongTypingException("The value for column 'Minor' in table 'Version' is DBNull.", null);
            set => this[tableVersion.MinorColumn] = value;
        }

        public int Build
        {
            get => this[tableVersion.BuildColumn] is int v ? v : throw new StrongTypingException("The value for column 'Build' in table 'Version' is DBNull.", null);
            set => this[tableVersion.BuildColumn] = value;
        }

        public int Revision
        {
            get => this[tableVersion.RevisionColumn] is int v ? v : throw new StrongTypingException("The value for column 'Revision' in table 'Version' is DBNull.", null);
            set => this[tableVersion.RevisionColumn] = value;
        }
    }

    public partial class ParameterVersionRow : DataRow
    {
        private ParameterVersionDataTable tableParameterVersion;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal ParameterVersionRow(DataRowBuilder rb) : base(rb)
        {
            tableParameterVersion = (ParameterVersionDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }
    }

    public partial class GroupRow : DataRow
    {
        private GroupDataTable tableGroup;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal GroupRow(DataRowBuilder rb) : base(rb)
        {
            tableGroup = (GroupDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int Key
        {
            get => this[tableGroup.KeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'Key' in table 'Group' is DBNull.", null);
            set => this[tableGroup.KeyColumn] = value;
        }

        public ushort Id
        {
            get => this[tableGroup.IdColumn] is ushort v ? v : throw new StrongTypingException("The value for column 'Id' in table 'Group' is DBNull.", null);
            set => this[tableGroup.IdColumn] = value;
        }

        public string Description
        {
            get => IsNull(tableGroup.DescriptionColumn) ? string.Empty : (string)this[tableGroup.DescriptionColumn];
            set => this[tableGroup.DescriptionColumn] = value;
        }

        public bool IsDescriptionNull()
        {
            return IsNull(tableGroup.DescriptionColumn);
        }

        public void SetDescriptionNull()
        {
            this[tableGroup.DescriptionColumn] = Convert.DBNull;
        }

        public LMEQGroupRow[] GetLMEQGroupRows()
        {
            if (Table.ChildRelations["FK_Group_LMEQGroup"] == null)
                return new LMEQGroupRow[0];
            return (LMEQGroupRow[])GetChildRows(Table.ChildRelations["FK_Group_LMEQGroup"]);
        }

        public DaylightingRow[] GetDaylightingRows()
        {
            if (Table.ChildRelations["Group_Daylighting"] == null)
                return new DaylightingRow[0];
            return (DaylightingRow[])GetChildRows(Table.ChildRelations["Group_Daylighting"]);
        }
    }

    public partial class GroupLoadRow : DataRow
    {
        private GroupLoadDataTable tableGroupLoad;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal GroupLoadRow(DataRowBuilder rb) : base(rb)
        {
            tableGroupLoad = (GroupLoadDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int GroupKey
        {
            get => this[tableGroupLoad.GroupKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'GroupKey' in table 'GroupLoad' is DBNull.", null);
            set => this[tableGroupLoad.GroupKeyColumn] = value;
        }

        public bool IsGroupKeyNull()
        {
            return IsNull(tableGroupLoad.GroupKeyColumn);
        }

        public void SetGroupKeyNull()
        {
            this[tableGroupLoad.GroupKeyColumn] = Convert.DBNull;
        }

        public int LoadKey
        {
            get => this[tableGroupLoad.LoadKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'LoadKey' in table 'GroupLoad' is DBNull.", null);
            set => this[tableGroupLoad.LoadKeyColumn] = value;
        }

        public GroupRow GroupRow
        {
            get => (GroupRow)GetParentRow(Table.ParentRelations["FK_Group_GroupLoad"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Group_GroupLoad"]);
        }

        public LoadsRow LoadsRow
        {
            get => (LoadsRow)GetParentRow(Table.ParentRelations["FK_Loads_GroupLoad"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Loads_GroupLoad"]);
        }
    }

    public partial class ProjectRow : DataRow
    {
        private ProjectDataTable tableProject;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal ProjectRow(DataRowBuilder rb) : base(rb)
        {
            tableProject = (ProjectDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public string SiteId
        {
            get => IsNull(tableProject.SiteIdColumn) ? string.Empty : (string)this[tableProject.SiteIdColumn];
            set => this[tableProject.SiteIdColumn] = value;
        }
    }

    public partial class TypWiringRow : DataRow
    {
        private TypWiringDataTable tableTypWiring;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal TypWiringRow(DataRowBuilder rb) : base(rb)
        {
            tableTypWiring = (TypWiringDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }
    }

    public partial class FirmwareRow : DataRow
    {
        private FirmwareDataTable tableFirmware;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal FirmwareRow(DataRowBuilder rb) : base(rb)
        {
            tableFirmware = (FirmwareDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }
    }

    public partial class HolidayRow : DataRow
    {
        private HolidayDataTable tableHoliday;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal HolidayRow(DataRowBuilder rb) : base(rb)
        {
            tableHoliday = (HolidayDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableHoliday.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'Holiday' is DBNull.", null);
            set => this[tableHoliday.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableHoliday.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableHoliday.DeviceKeyColumn] = Convert.DBNull;
        }

        public byte Slot
        {
            get => this[tableHoliday.SlotColumn] is byte v ? v : throw new StrongTypingException("The value for column 'Slot' in table 'Holiday' is DBNull.", null);
            set => this[tableHoliday.SlotColumn] = value;
        }

        public DateTime Date
        {
            get => this[tableHoliday.DateColumn] is DateTime v ? v : throw new StrongTypingException("The value for column 'Date' in table 'Holiday' is DBNull.", null);
            set => this[tableHoliday.DateColumn] = value;
        }

        public byte Dur
        {
            get => this[tableHoliday.DurColumn] is byte v ? v : throw new StrongTypingException("The value for column 'Dur' in table 'Holiday' is DBNull.", null);
            set => this[tableHoliday.DurColumn] = value;
        }

        public string Description
        {
            get => IsNull(tableHoliday.DescriptionColumn) ? string.Empty : (string)this[tableHoliday.DescriptionColumn];
            set => this[tableHoliday.DescriptionColumn] = value;
        }

        public bool IsDescriptionNull()
        {
            return IsNull(tableHoliday.DescriptionColumn);
        }

        public void SetDescriptionNull()
        {
            this[tableHoliday.DescriptionColumn] = Convert.DBNull;
        }

        public bool Enabled
        {
            get => this[tableHoliday.EnabledColumn] is bool v ? v : throw new StrongTypingException("The value for column 'Enabled' in table 'Holiday' is DBNull.", null);
            set => this[tableHoliday.EnabledColumn] = value;
        }

        public int Key
        {
            get => this[tableHoliday.KeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'Key' in table 'Holiday' is DBNull.", null);
            set => this[tableHoliday.KeyColumn] = value;
        }

        public DeviceRow DeviceRow
        {
            get => (DeviceRow)GetParentRow(Table.ParentRelations["Device_Holiday"]);
            set => SetParentRow(value, Table.ParentRelations["Device_Holiday"]);
        }
    }

    public partial class TagRow : DataRow
    {
        private TagDataTable tableTag;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal TagRow(DataRowBuilder rb) : base(rb)
        {
            tableTag = (TagDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int Key
        {
            get => this[tableTag.KeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'Key' in table 'Tag' is DBNull.", null);
            set => this[tableTag.KeyColumn] = value;
        }
    }

    public partial class ELCURow : DataRow
    {
        private ELCUDataTable tableELCU;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal ELCURow(DataRowBuilder rb) : base(rb)
        {
            tableELCU = (ELCUDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableELCU.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'ELCU' is DBNull.", null);
            set => this[tableELCU.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableELCU.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableELCU.DeviceKeyColumn] = Convert.DBNull;
        }

        public DeviceRow DeviceRow
        {
            get => (DeviceRow)GetParentRow(Table.ParentRelations["FK_Device_ELCU"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Device_ELCU"]);
        }
    }

    public partial class NetworkRow : DataRow
    {
        private NetworkDataTable tableNetwork;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal NetworkRow(DataRowBuilder rb) : base(rb)
        {
            tableNetwork = (NetworkDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int ConnectionObjectKey
        {
            get => this[tableNetwork.ConnectionObjectKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'ConnectionObjectKey' in table 'Network' is DBNull.", null);
            set => this[tableNetwork.ConnectionObjectKeyColumn] = value;
        }

        public int Key
        {
            get => this[tableNetwork.KeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'Key' in table 'Network' is DBNull.", null);
            set => this[tableNetwork.KeyColumn] = value;
        }

        public int ParentDeviceKey
        {
            get => this[tableNetwork.ParentDeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'ParentDeviceKey' in table 'Network' is DBNull.", null);
            set => this[tableNetwork.ParentDeviceKeyColumn] = value;
        }

        public bool IsRouter
        {
            get => this[tableNetwork.IsRouterColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsRouter' in table 'Network' is DBNull.", null);
            set => this[tableNetwork.IsRouterColumn] = value;
        }

        public string Description
        {
            get => IsNull(tableNetwork.DescriptionColumn) ? string.Empty : (string)this[tableNetwork.DescriptionColumn];
            set => this[tableNetwork.DescriptionColumn] = value;
        }

        public bool IsDescriptionNull()
        {
            return IsNull(tableNetwork.DescriptionColumn);
        }

        public void SetDescriptionNull()
        {
            this[tableNetwork.DescriptionColumn] = Convert.DBNull;
        }

        public int NetworkID
        {
            get => this[tableNetwork.NetworkIDColumn] is int v ? v : throw new StrongTypingException("The value for column 'NetworkID' in table 'Network' is DBNull.", null);
            set => this[tableNetwork.NetworkIDColumn] = value;
        }

        public bool IsNetworkIDNull()
        {
            return IsNull(tableNetwork.NetworkIDColumn);
        }

        public int Channel
        {
            get => this[tableNetwork.ChannelColumn] is int v ? v : throw new StrongTypingException("The value for column 'Channel' in table 'Network' is DBNull.", null);
            set => this[tableNetwork.ChannelColumn] = value;
        }

        public bool IsChannelNull()
        {
            return IsNull(tableNetwork.ChannelColumn);
        }

        public string Model
        {
            get => IsNull(tableNetwork.ModelColumn) ? string.Empty : (string)this[tableNetwork.ModelColumn];
            set => this[tableNetwork.ModelColumn] = value;
        }

        public string LMBRID
        {
            get => IsNull(tableNetwork.LMBRIDColumn) ? string.Empty : (string)this[tableNetwork.LMBRIDColumn];
            set => this[tableNetwork.LMBRIDColumn] = value;
        }

        public string Name
        {
            get => IsNull(tableNetwork.NameColumn) ? string.Empty : (string)this[tableNetwork.NameColumn];
            set => this[tableNetwork.NameColumn] = value;
        }

        public bool IsNameNull()
        {
            return IsNull(tableNetwork.NameColumn);
        }

        public void SetNameNull()
        {
            this[tableNetwork.NameColumn] = Convert.DBNull;
        }

        public BridgeRow[] GetBridgeRows()
        {
            if (Table.ChildRelations["Network_Bridge"] == null)
                return new BridgeRow[0];
            return (BridgeRow[])GetChildRows(Table.ChildRelations["Network_Bridge"]);
        }
    }

    public partial class ConnectionObjectRow : DataRow
    {
        private ConnectionObjectDataTable tableConnectionObject;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal ConnectionObjectRow(DataRowBuilder rb) : base(rb)
        {
            tableConnectionObject = (ConnectionObjectDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int Key
        {
            get => this[tableConnectionObject.KeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'Key' in table 'ConnectionObject' is DBNull.", null);
            set => this[tableConnectionObject.KeyColumn] = value;
        }
    }

    public partial class ActionFunctionRow : DataRow
    {
        private ActionFunctionDataTable tableActionFunction;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal ActionFunctionRow(DataRowBuilder rb) : base(rb)
        {
            tableActionFunction = (ActionFunctionDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableActionFunction.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'ActionFunction' is DBNull.", null);
            set => this[tableActionFunction.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableActionFunction.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableActionFunction.DeviceKeyColumn] = Convert.DBNull;
        }

        public int link_id
        {
            get => this[tableActionFunction.link_idColumn] is int v ? v : throw new StrongTypingException("The value for column 'link_id' in table 'ActionFunction' is DBNull.", null);
            set => this[tableActionFunction.link_idColumn] = value;
        }

        public int Key
        {
            get => this[tableActionFunction.KeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'Key' in table 'ActionFunction' is DBNull.", null);
            set => this[tableActionFunction.KeyColumn] = value;
        }

        public int var_1
        {
            get => this[tableActionFunction.var_1Column] is int v ? v : throw new StrongTypingException("The value for column 'var_1' in table 'ActionFunction' is DBNull.", null);
            set => this[tableActionFunction.var_1Column] = value;
        }

        public DeviceRow DeviceRow
        {
            get => (DeviceRow)GetParentRow(Table.ParentRelations["Device_ActionFunction"]);
            set => SetParentRow(value, Table.ParentRelations["Device_ActionFunction"]);
        }

        public WirelessSceneRow WirelessSceneRow
        {
            get => (WirelessSceneRow)GetParentRow(Table.ParentRelations["FK_WirelessScene_ActionFunction"]);
            set => SetParentRow(value, Table.ParentRelations["FK_WirelessScene_ActionFunction"]);
        }
    }

    public partial class WirelessSceneRow : DataRow
    {
        private WirelessSceneDataTable tableWirelessScene;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal WirelessSceneRow(DataRowBuilder rb) : base(rb)
        {
            tableWirelessScene = (WirelessSceneDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int LinkID
        {
            get => this[tableWirelessScene.LinkIDColumn] is int v ? v : throw new StrongTypingException("The value for column 'LinkID' in table 'WirelessScene' is DBNull.", null);
            set => this[tableWirelessScene.LinkIDColumn] = value;
        }

        public int Location_Id
        {
            get => this[tableWirelessScene.Location_IdColumn] is int v ? v : throw new StrongTypingException("The value for column 'Location_Id' in table 'WirelessScene' is DBNull.", null);
            set => this[tableWirelessScene.Location_IdColumn] = value;
        }

        public void SetLocation_IdNull()
        {
            this[tableWirelessScene.Location_IdColumn] = Convert.DBNull;
        }

        public int Key
        {
            get => this[tableWirelessScene.KeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'Key' in table 'WirelessScene' is DBNull.", null);
            set => this[tableWirelessScene.KeyColumn] = value;
        }

        public string ID
        {
            get => IsNull(tableWirelessScene.IDColumn) ? string.Empty : (string)this[tableWirelessScene.IDColumn];
            set => this[tableWirelessScene.IDColumn] = value;
        }

        public bool IsIDNull()
        {
            return IsNull(tableWirelessScene.IDColumn);
        }

        public void SetIDNull()
        {
            this[tableWirelessScene.IDColumn] = Convert.DBNull;
        }

        public string Name
        {
            get => IsNull(tableWirelessScene.NameColumn) ? string.Empty : (string)this[tableWirelessScene.NameColumn];
            set => this[tableWirelessScene.NameColumn] = value;
        }

        public bool IsNameNull()
        {
            return IsNull(tableWirelessScene.NameColumn);
        }

        public void SetNameNull()
        {
            this[tableWirelessScene.NameColumn] = Convert.DBNull;
        }

        public int Active
        {
            get => this[tableWirelessScene.ActiveColumn] is int v ? v : throw new StrongTypingException("The value for column 'Active' in table 'WirelessScene' is DBNull.", null);
            set => this[tableWirelessScene.ActiveColumn] = value;
        }

        public int Hidden
        {
            get => this[tableWirelessScene.HiddenColumn] is int v ? v : throw new StrongTypingException("The value for column 'Hidden' in table 'WirelessScene' is DBNull.", null);
            set => this[tableWirelessScene.HiddenColumn] = value;
        }

        public string Description
        {
            get => IsNull(tableWirelessScene.DescriptionColumn) ? string.Empty : (string)this[tableWirelessScene.DescriptionColumn];
            set => this[tableWirelessScene.DescriptionColumn] = value;
        }

        public bool IsDescriptionNull()
        {
            return IsNull(tableWirelessScene.DescriptionColumn);
        }

        public void SetDescriptionNull()
        {
            this[tableWirelessScene.DescriptionColumn] = Convert.DBNull;
        }

        public int DisplayIndex
        {
            get => this[tableWirelessScene.DisplayIndexColumn] is int v ? v : throw new StrongTypingException("The value for column 'DisplayIndex' in table 'WirelessScene' is DBNull.", null);
            set => this[tableWirelessScene.DisplayIndexColumn] = value;
        }

        public int BacnetEnabled
        {
            get => this[tableWirelessScene.BacnetEnabledColumn] is int v ? v : throw new StrongTypingException("The value for column 'BacnetEnabled' in table 'WirelessScene' is DBNull.", null);
            set => this[tableWirelessScene.BacnetEnabledColumn] = value;
        }

        public ActionFunctionRow[] GetActionFunctionRows()
        {
            if (Table.ChildRelations["FK_WirelessScene_ActionFunction"] == null)
                return new ActionFunctionRow[0];
            return (ActionFunctionRow[])GetChildRows(Table.ChildRelations["FK_WirelessScene_ActionFunction"]);
        }

        public FoldersRow FoldersRow
        {
            get => (FoldersRow)GetParentRow(Table.ParentRelations["FK_Folders_WirelessScene"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Folders_WirelessScene"]);
        }

        public WirelessEventRow[] GetWirelessEventRows()
        {
            if (Table.ChildRelations["FK_WirelessScene_WirelessEvent"] == null)
                return new WirelessEventRow[0];
            return (WirelessEventRow[])GetChildRows(Table.ChildRelations["FK_WirelessScene_WirelessEvent"]);
        }
    }

    public partial class WirelessEventRow : DataRow
    {
        private WirelessEventDataTable tableWirelessEvent;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal WirelessEventRow(DataRowBuilder rb) : base(rb)
        {
            tableWirelessEvent = (WirelessEventDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int WirelessSceneKey
        {
            get => this[tableWirelessEvent.WirelessSceneKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'WirelessSceneKey' in table 'WirelessEvent' is DBNull.", null);
            set => this[tableWirelessEvent.WirelessSceneKeyColumn] = value;
        }

        public int WirelessScheduleKey
        {
            get => this[tableWirelessEvent.WirelessScheduleKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'WirelessScheduleKey' in table 'WirelessEvent' is DBNull.", null);
            set => this[tableWirelessEvent.WirelessScheduleKeyColumn] = value;
        }

        public int ScheduledEventID
        {
            get => this[tableWirelessEvent.ScheduledEventIDColumn] is int v ? v : throw new StrongTypingException("The value for column 'ScheduledEventID' in table 'WirelessEvent' is DBNull.", null);
            set => this[tableWirelessEvent.ScheduledEventIDColumn] = value;
        }

        public string Name
        {
            get => IsNull(tableWirelessEvent.NameColumn) ? string.Empty : (string)this[tableWirelessEvent.NameColumn];
            set => this[tableWirelessEvent.NameColumn] = value;
        }

        public int EventType
        {
            get => this[tableWirelessEvent.EventTypeColumn] is int v ? v : throw new StrongTypingException("The value for column 'EventType' in table 'WirelessEvent' is DBNull.", null);
            set => this[tableWirelessEvent.EventTypeColumn] = value;
        }

        public int Hour
        {
            get => this[tableWirelessEvent.HourColumn] is int v ? v : throw new StrongTypingException("The value for column 'Hour' in table 'WirelessEvent' is DBNull.", null);
            set => this[tableWirelessEvent.HourColumn] = value;
        }

        public int Minute
        {
            get => this[tableWirelessEvent.MinuteColumn] is int v ? v : throw new StrongTypingException("The value for column 'Minute' in table 'WirelessEvent' is DBNull.", null);
            set => this[tableWirelessEvent.MinuteColumn] = value;
        }

        public int Offset
        {
            get => this[tableWirelessEvent.OffsetColumn] is int v ? v : throw new StrongTypingException("The value for column 'Offset' in table 'WirelessEvent' is DBNull.", null);
            set => this[tableWirelessEvent.OffsetColumn] = value;
        }

        public bool IsStart
        {
            get => this[tableWirelessEvent.IsStartColumn] is bool v ? v : throw new StrongTypingException("The value for column 'IsStart' in table 'WirelessEvent' is DBNull.", null);
            set => this[tableWirelessEvent.IsStartColumn] = value;
        }

        public int DoRetriggers
        {
            get => this[tableWirelessEvent.DoRetriggersColumn] is int v ? v : throw new StrongTypingException("The value for column 'DoRetriggers' in table 'WirelessEvent' is DBNull.", null);
            set => this[tableWirelessEvent.DoRetriggersColumn] = value;
        }

        public WirelessSceneRow WirelessSceneRow
        {
            get => (WirelessSceneRow)GetParentRow(Table.ParentRelations["FK_WirelessScene_WirelessEvent"]);
            set => SetParentRow(value, Table.ParentRelations["FK_WirelessScene_WirelessEvent"]);
        }

        public WirelessScheduleRow WirelessScheduleRow
        {
            get => (WirelessScheduleRow)GetParentRow(Table.ParentRelations["FK_WirelessSchedule_WirelessEvent"]);
            set => SetParentRow(value, Table.ParentRelations["FK_WirelessSchedule_WirelessEvent"]);
        }
    }

    public partial class WirelessHolidayRow : DataRow
    {
        private WirelessHolidayDataTable tableWirelessHoliday;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal WirelessHolidayRow(DataRowBuilder rb) : base(rb)
        {
            tableWirelessHoliday = (WirelessHolidayDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int Key
        {
            get => this[tableWirelessHoliday.KeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'Key' in table 'WirelessHoliday' is DBNull.", null);
            set => this[tableWirelessHoliday.KeyColumn] = value;
        }

        public int ID
        {
            get => this[tableWirelessHoliday.IDColumn] is int v ? v : throw new StrongTypingException("The value for column 'ID' in table 'WirelessHoliday' is DBNull.", null);
            set => this[tableWirelessHoliday.IDColumn] = value;
        }

        public bool IsIDNull()
        {
            return IsNull(tableWirelessHoliday.IDColumn);
        }

        public void SetIDNull()
        {
            this[tableWirelessHoliday.IDColumn] = Convert.DBNull;
        }

        public string Name
        {
            get => IsNull(tableWirelessHoliday.NameColumn) ? string.Empty : (string)this[tableWirelessHoliday.NameColumn];
            set => this[tableWirelessHoliday.NameColumn] = value;
        }

        public bool IsNameNull()
        {
            return IsNull(tableWirelessHoliday.NameColumn);
        }

        public void SetNameNull()
        {
            this[tableWirelessHoliday.NameColumn] = Convert.DBNull;
        }

        public byte Type
        {
            get => this[tableWirelessHoliday.TypeColumn] is byte v ? v : throw new StrongTypingException("The value for column 'Type' in table 'WirelessHoliday' is DBNull.", null);
            set => this[tableWirelessHoliday.TypeColumn] = value;
        }

        public bool IsTypeNull()
        {
            return IsNull(tableWirelessHoliday.TypeColumn);
        }

        public void SetTypeNull()
        {
            this[tableWirelessHoliday.TypeColumn] = Convert.DBNull;
        }

        public byte Ordinal
        {
            get => this[tableWirelessHoliday.OrdinalColumn] is byte v ? v : throw new StrongTypingException("The value for column 'Ordinal' in table 'WirelessHoliday' is DBNull.", null);
            set => this[tableWirelessHoliday.OrdinalColumn] = value;
        }

        public byte Day
        {
            get => this[tableWirelessHoliday.DayColumn] is byte v ? v : throw new StrongTypingException("The value for column 'Day' in table 'WirelessHoliday' is DBNull.", null);
            set => this[tableWirelessHoliday.DayColumn] = value;
        }

        public int Month
        {
            get => this[tableWirelessHoliday.MonthColumn] is int v ? v : throw new StrongTypingException("The value for column 'Month' in table 'WirelessHoliday' is DBNull.", null);
            set => this[tableWirelessHoliday.MonthColumn] = value;
        }

        public int Year
        {
            get => this[tableWirelessHoliday.YearColumn] is int v ? v : throw new StrongTypingException("The value for column 'Year' in table 'WirelessHoliday' is DBNull.", null);
            set => this[tableWirelessHoliday.YearColumn] = value;
        }
    }

    public partial class DeletedUUIDsRow : DataRow
    {
        private DeletedUUIDsDataTable tableDeletedUUIDs;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal DeletedUUIDsRow(DataRowBuilder rb) : base(rb)
        {
            tableDeletedUUIDs = (DeletedUUIDsDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public string UUID
        {
            get => IsNull(tableDeletedUUIDs.UUIDColumn) ? string.Empty : (string)this[tableDeletedUUIDs.UUIDColumn];
            set => this[tableDeletedUUIDs.UUIDColumn] = value;
        }
    }

    public partial class ActionFunctionTriggerRow : DataRow
    {
        private ActionFunctionTriggerDataTable tableActionFunctionTrigger;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal ActionFunctionTriggerRow(DataRowBuilder rb) : base(rb)
        {
            tableActionFunctionTrigger = (ActionFunctionTriggerDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int ActionFunctionKey
        {
            get => this[tableActionFunctionTrigger.ActionFunctionKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'ActionFunctionKey' in table 'ActionFunctionTrigger' is DBNull.", null);
            set => this[tableActionFunctionTrigger.ActionFunctionKeyColumn] = value;
        }

        public int DeviceKey
        {
            get => this[tableActionFunctionTrigger.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'ActionFunctionTrigger' is DBNull.", null);
            set => this[tableActionFunctionTrigger.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableActionFunctionTrigger.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableActionFunctionTrigger.DeviceKeyColumn] = Convert.DBNull;
        }

        public int WirelessSceneKey
        {
            get => this[tableActionFunctionTrigger.WirelessSceneKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'WirelessSceneKey' in table 'ActionFunctionTrigger' is DBNull.", null);
            set => this[tableActionFunctionTrigger.WirelessSceneKeyColumn] = value;
        }

        public bool IsWirelessSceneKeyNull()
        {
            return IsNull(tableActionFunctionTrigger.WirelessSceneKeyColumn);
        }

        public void SetWirelessSceneKeyNull()
        {
            this[tableActionFunctionTrigger.WirelessSceneKeyColumn] = Convert.DBNull;
        }

        public DeviceRow DeviceRow
        {
            get => (DeviceRow)GetParentRow(Table.ParentRelations["FK_Device_ActionFunctionTrigger"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Device_ActionFunctionTrigger"]);
        }

        public WirelessSceneRow WirelessSceneRow
        {
            get => (WirelessSceneRow)GetParentRow(Table.ParentRelations["FK_WirelessScene_ActionFunctionTrigger"]);
            set => SetParentRow(value, Table.ParentRelations["FK_WirelessScene_ActionFunctionTrigger"]);
        }
    }

    public partial class BacnetPointsRow : DataRow
    {
        private BacnetPointsDataTable tableBacnetPoints;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal BacnetPointsRow(DataRowBuilder rb) : base(rb)
        {
            tableBacnetPoints = (BacnetPointsDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableBacnetPoints.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'BacnetPoints' is DBNull.", null);
            set => this[tableBacnetPoints.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableBacnetPoints.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableBacnetPoints.DeviceKeyColumn] = Convert.DBNull;
        }

        public DeviceRow DeviceRow
        {
            get => (DeviceRow)GetParentRow(Table.ParentRelations["Device_BacnetPoints"]);
            set => SetParentRow(value, Table.ParentRelations["Device_BacnetPoints"]);
        }
    }

    public partial class HubRow : DataRow
    {
        private HubDataTable tableHub;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal HubRow(DataRowBuilder rb) : base(rb)
        {
            tableHub = (HubDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int RoomKey
        {
            get => this[tableHub.RoomKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'RoomKey' in table 'Hub' is DBNull.", null);
            set => this[tableHub.RoomKeyColumn] = value;
        }

        public int NetworkDeviceKey
        {
            get => this[tableHub.NetworkDeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'NetworkDeviceKey' in table 'Hub' is DBNull.", null);
            set => this[tableHub.NetworkDeviceKeyColumn] = value;
        }

        public RoomRow RoomRow
        {
            get => (RoomRow)GetParentRow(Table.ParentRelations["Room_Hub"]);
            set => SetParentRow(value, Table.ParentRelations["Room_Hub"]);
        }

        public NetworkDeviceRow NetworkDeviceRow
        {
            get => (NetworkDeviceRow)GetParentRow(Table.ParentRelations["NetworkDevice_Hub"]);
            set => SetParentRow(value, Table.ParentRelations["NetworkDevice_Hub"]);
        }
    }

    public partial class LoadBankRow : DataRow
    {
        private LoadBankDataTable tableLoadBank;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal LoadBankRow(DataRowBuilder rb) : base(rb)
        {
            tableLoadBank = (LoadBankDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableLoadBank.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'LoadBank' is DBNull.", null);
            set => this[tableLoadBank.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableLoadBank.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableLoadBank.DeviceKeyColumn] = Convert.DBNull;
        }

        public int Index
        {
            get => this[tableLoadBank.IndexColumn] is int v ? v : throw new StrongTypingException("The value for column 'Index' in table 'LoadBank' is DBNull.", null);
            set => this[tableLoadBank.IndexColumn] = value;
        }

        public GARRIVAN.DeviceTypes.BankTypeEnum BankType
        {
            get => this[tableLoadBank.BankTypeColumn] is int v ? (GARRIVAN.DeviceTypes.BankTypeEnum)v : throw new StrongTypingException("The value for column 'BankType' in table 'LoadBank' is DBNull.", null);
            set => this[tableLoadBank.BankTypeColumn] = (int)value;
        }

        public int Phase
        {
            get => this[tableLoadBank.PhaseColumn] is int v ? v : throw new StrongTypingException("The value for column 'Phase' in table 'LoadBank' is DBNull.", null);
            set => this[tableLoadBank.PhaseColumn] = value;
        }

        public DeviceRow DeviceRow
        {
            get => (DeviceRow)GetParentRow(Table.ParentRelations["Device_LoadBank"]);
            set => SetParentRow(value, Table.ParentRelations["Device_LoadBank"]);
        }
    }

    public partial class MCARow : DataRow
    {
        private MCADataTable tableMCA;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal MCARow(DataRowBuilder rb) : base(rb)
        {
            tableMCA = (MCADataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int DeviceKey
        {
            get => this[tableMCA.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'MCA' is DBNull.", null);
            set => this[tableMCA.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableMCA.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableMCA.DeviceKeyColumn] = Convert.DBNull;
        }

        public int UpperLimitTicks
        {
            get => this[tableMCA.UpperLimitTicksColumn] is int v ? v : throw new StrongTypingException("The value for column 'UpperLimitTicks' in table 'MCA' is DBNull.", null);
            set => this[tableMCA.UpperLimitTicksColumn] = value;
        }

        public int LowerLimitTicks
        {
            get => this[tableMCA.LowerLimitTicksColumn] is int v ? v : throw new StrongTypingException("The value for column 'LowerLimitTicks' in table 'MCA' is DBNull.", null);
            set => this[tableMCA.LowerLimitTicksColumn] = value;
        }

        public bool SoftLanding
        {
            get => this[tableMCA.SoftLandingColumn] is bool v ? v : throw new StrongTypingException("The value for column 'SoftLanding' in table 'MCA' is DBNull.", null);
            set => this[tableMCA.SoftLandingColumn] = value;
        }

        public int MotorSpeed
        {
            get => this[tableMCA.MotorSpeedColumn] is int v ? v : throw new StrongTypingException("The value for column 'MotorSpeed' in table 'MCA' is DBNull.", null);
            set => this[tableMCA.MotorSpeedColumn] = value;
        }

        public byte ShadeOpenness
        {
            get => this[tableMCA.ShadeOpennessColumn] is byte v ? v : throw new StrongTypingException("The value for column 'ShadeOpenness' in table 'MCA' is DBNull.", null);
            set => this[tableMCA.ShadeOpennessColumn] = value;
        }

        public byte TugPresetLevel1
        {
            get => this[tableMCA.TugPresetLevel1Column] is byte v ? v : throw new StrongTypingException("The value for column 'TugPresetLevel1' in table 'MCA' is DBNull.", null);
            set => this[tableMCA.TugPresetLevel1Column] = value;
        }

        public byte TugPresetLevel2
        {
            get => this[tableMCA.TugPresetLevel2Column] is byte v ? v : throw new StrongTypingException("The value for column 'TugPresetLevel2' in table 'MCA' is DBNull.", null);
            set => this[tableMCA.TugPresetLevel2Column] = value;
        }

        public byte TugPresetLevel3
        {
            get => this[tableMCA.TugPresetLevel3Column] is byte v ? v : throw new StrongTypingException("The value for column 'TugPresetLevel3' in table 'MCA' is DBNull.", null);
            set => this[tableMCA.TugPresetLevel3Column] = value;
        }

        public byte TugPresetLevel4
        {
            get => this[tableMCA.TugPresetLevel4Column] is byte v ? v : throw new StrongTypingException("The value for column 'TugPresetLevel4' in table 'MCA' is DBNull.", null);
            set => this[tableMCA.TugPresetLevel4Column] = value;
        }

        public int PnsLockLevel
        {
            get => this[tableMCA.PnsLockLevelColumn] is int v ? v : throw new StrongTypingException("The value for column 'PnsLockLevel' in table 'MCA' is DBNull.", null);
            set => this[tableMCA.PnsLockLevelColumn] = value;
        }

        public ControllerRow ControllerRow
        {
            get => (ControllerRow)GetParentRow(Table.ParentRelations["FK_Controller_MCA"]);
            set => SetParentRow(value, Table.ParentRelations["FK_Controller_MCA"]);
        }
    }

    public partial class GroupTagRow : DataRow
    {
        private GroupTagDataTable tableGroupTag;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal GroupTagRow(DataRowBuilder rb) : base(rb)
        {
            tableGroupTag = (GroupTagDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int RoomKey
        {
            get => this[tableGroupTag.RoomKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'RoomKey' in table 'GroupTag' is DBNull.", null);
            set => this[tableGroupTag.RoomKeyColumn] = value;
        }

        public int Key
        {
            get => this[tableGroupTag.KeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'Key' in table 'GroupTag' is DBNull.", null);
            set => this[tableGroupTag.KeyColumn] = value;
        }

        public RoomRow RoomRow
        {
            get => (RoomRow)GetParentRow(Table.ParentRelations["Room_GroupTag"]);
            set => SetParentRow(value, Table.ParentRelations["Room_GroupTag"]);
        }
    }

    public partial class GroupTagDeviceRow : DataRow
    {
        private GroupTagDeviceDataTable tableGroupTagDevice;

        [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal GroupTagDeviceRow(DataRowBuilder rb) : base(rb)
        {
            tableGroupTagDevice = (GroupTagDeviceDataTable)Table;
        }

        public void SafeDelete()
        {
            ((DLMdb)Table.DataSet).SafeDelete(this);
        }

        public int GroupTagKey
        {
            get => this[tableGroupTagDevice.GroupTagKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'GroupTagKey' in table 'GroupTagDevice' is DBNull.", null);
            set => this[tableGroupTagDevice.GroupTagKeyColumn] = value;
        }

        public int DeviceKey
        {
            get => this[tableGroupTagDevice.DeviceKeyColumn] is int v ? v : throw new StrongTypingException("The value for column 'DeviceKey' in table 'GroupTagDevice' is DBNull.", null);
            set => this[tableGroupTagDevice.DeviceKeyColumn] = value;
        }

        public bool IsDeviceKeyNull()
        {
            return IsNull(tableGroupTagDevice.DeviceKeyColumn);
        }

        public void SetDeviceKeyNull()
        {
            this[tableGroupTagDevice.DeviceKeyColumn] = Convert.DBNull;
        }

        public DeviceRow DeviceRow
        {
            get => (DeviceRow)GetParentRow(Table.ParentRelations["Device_PrimaryGroupTagDevices"]);
            set => SetParentRow(value, Table.ParentRelations["Device_PrimaryGroupTagDevices"]);
        }
    }

}
