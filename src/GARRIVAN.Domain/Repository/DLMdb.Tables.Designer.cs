// Typed tables of the project database: the columns that InitClass, the relations and the callers use.
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;

namespace GARRIVAN.Domain.Repository;

partial class DLMdb
{
    private AreaDataTable tableArea;
    private RoomDataTable tableRoom;
    private DeviceDataTable tableDevice;
    private ControllerDataTable tableController;
    private LoadsDataTable tableLoads;
    private InputLoadDataTable tableInputLoad;
    private LoadOperatingModeDataTable tableLoadOperatingMode;
    private LoadSceneDataTable tableLoadScene;
    private SwitchDataTable tableSwitch;
    private ButtonDataTable tableButton;
    private GroupButtonDataTable tableGroupButton;
    private SceneButtonDataTable tableSceneButton;
    private InputProfileDataTable tableInputProfile;
    private LMINDataTable tableLMIN;
    private InputDataTable tableInput;
    private LMEQDataTable tableLMEQ;
    private LMEQLoadsDataTable tableLMEQLoads;
    private LMEQSceneDataTable tableLMEQScene;
    private LMEQGroupDataTable tableLMEQGroup;
    private DaylightingDataTable tableDaylighting;
    private DaylightingZoneDataTable tableDaylightingZone;
    private LMLS600DataTable tableLMLS600;
    private SensorDataTable tableSensor;
    private SensorInputDataTable tableSensorInput;
    private SensorProfileDataTable tableSensorProfile;
    private SensorOperatingModeDataTable tableSensorOperatingMode;
    private SceneSensorDataTable tableSceneSensor;
    private BridgeDataTable tableBridge;
    private DeviceSlotDataTable tableDeviceSlot;
    private EventDataTable tableEvent;
    private AstroDataTable tableAstro;
    private ClockDataTable tableClock;
    private OccupyDataTable tableOccupy;
    private CCTScheduleDataTable tableCCTSchedule;
    private CCTEventDataTable tableCCTEvent;
    private ButtonEventDataTable tableButtonEvent;
    private LmgsDataTable tableLmgs;
    private LmgsScreenDataTable tableLmgsScreen;
    private ProfileDataTable tableProfile;
    private SceneDataTable tableScene;
    private RoomTagDataTable tableRoomTag;
    private BuildingDataTable tableBuilding;
    private NetworkDeviceDataTable tableNetworkDevice;
    private NetworkEnclosureDataTable tableNetworkEnclosure;
    private ModemDataTable tableModem;
    private NetworkSwitchDataTable tableNetworkSwitch;
    private LMTIDataTable tableLMTI;
    private SegmanDataTable tableSegman;
    private BridgeHarnessDataTable tableBridgeHarness;
    private RouterDataTable tableRouter;
    private FoldersDataTable tableFolders;
    private FolderScheduleDataTable tableFolderSchedule;
    private VersionDataTable tableVersion;
    private ParameterVersionDataTable tableParameterVersion;
    private GroupDataTable tableGroup;
    private GroupLoadDataTable tableGroupLoad;
    private ProjectDataTable tableProject;
    private TypWiringDataTable tableTypWiring;
    private FirmwareDataTable tableFirmware;
    private HolidayDataTable tableHoliday;
    private TagDataTable tableTag;
    private ELCUDataTable tableELCU;
    private NetworkDataTable tableNetwork;
    private WirelessDataTable tableWireless;
    private ConnectionObjectDataTable tableConnectionObject;
    private ActionFunctionDataTable tableActionFunction;
    private WirelessSceneDataTable tableWirelessScene;
    private WirelessEventDataTable tableWirelessEvent;
    private WirelessHolidayDataTable tableWirelessHoliday;
    private WirelessScheduleDataTable tableWirelessSchedule;
    private DeletedUUIDsDataTable tableDeletedUUIDs;
    private ActionFunctionTriggerDataTable tableActionFunctionTrigger;
    private BacnetPointsDataTable tableBacnetPoints;
    private HubDataTable tableHub;
    private LoadBankDataTable tableLoadBank;
    private MCADataTable tableMCA;
    private GroupTagDataTable tableGroupTag;
    private GroupTagDeviceDataTable tableGroupTagDevice;
    private DataRelation relationFK_Area_Area;
    private DataRelation relationFK_Area_Room;
    private DataRelation relationFK_Room_Device;
    private DataRelation relationFK_Device_Device;
    private DataRelation relationDevices_Controllers;
    private DataRelation relationControllers_Loads;
    private DataRelation relationFK_Loads_InputLoad;
    private DataRelation relationFK_Profile_InputLoad;
    private DataRelation relationFK_Button_InputLoad;
    private DataRelation relationFK_Loads_LoadOperatingMode;
    private DataRelation relationFK_Loads_SceneProfiles;
    private DataRelation relationFK_Scene_LoadScene;
    private DataRelation relationDevices_Switches;
    private DataRelation relationSwitch_Buttons;
    private DataRelation relationFK_Button_GroupButton;
    private DataRelation relationFK_Profile_GroupButton;
    private DataRelation relationFK_Group_GroupButton;
    private DataRelation relationFK_Button_SceneButton;
    private DataRelation relationFK_Scene_SceneButton;
    private DataRelation relationFK_Button_ButtonProfile;
    private DataRelation relationFK_Profile_ButtonProfile;
    private DataRelation relationFK_Switch_LMIN;
    private DataRelation relationFK_Sensor_LMIN;
    private DataRelation relationFK_LMIN_Input;
    private DataRelation relationFK_Device_LMEQ;
    private DataRelation relationFK_LMEQ_LMEQLoads;
    private DataRelation relationFK_Loads_LMEQLoads;
    private DataRelation relationFK_LMEQ_LMEQScene;
    private DataRelation relationFK_Scene_LMEQScene;
    private DataRelation relationFK_LMEQ_LMEQGroup;
    private DataRelation relationFK_Group_LMEQGroup;
    private DataRelation relationDevices_Daylighting;
    private DataRelation relationFK_Daylighting_Zone;
    private DataRelation relationDaylighting_LMLS600;
    private DataRelation relationDevices_Sensors;
    private DataRelation relationFK_Sensor_SensorInput;
    private DataRelation relationFK_SensorInput_SensorProfile;
    private DataRelation relationFK_Profile_SensorProfile;
    private DataRelation relationFK_SensorInput_SensorOperatingMode;
    private DataRelation relationFK_SensorInput_SceneSensor;
    private DataRelation relationFK_Scene_SceneSensor;
    private DataRelation relationFK_Device_Bridge;
    private DataRelation relationFK_NetworkDevice_Bridge;
    private DataRelation relationFK_Device_DeviceSlot;
    private DataRelation relationGroup_DeviceSlot;
    private DataRelation relationFK_Device_Event;
    private DataRelation relationFK_Device_Astro;
    private DataRelation relationDevice_Clock;
    private DataRelation relationFK_Device_Occupy;
    private DataRelation relationFK_Device_CCTSchedule;
    private DataRelation relationFK_CCTSchedule_CCTEvent;
    private DataRelation relationFK_Device_ButtonEvent;
    private DataRelation relationFK_Button_ButtonEvent;
    private DataRelation relationDevice_Lmgs;
    private DataRelation relationFK_Device_LmgsScreen;
    private DataRelation relationFK_Room_Profile;
    private DataRelation relationFK_Profile_Scene;
    private DataRelation relationFK_Room_RoomTag;
    private DataRelation relationFK_Tag_RoomTag;
    private DataRelation relationFK_Building_Building;
    private DataRelation relationFK_Building_NetworkDevice;
    private DataRelation relationFK_NetworkDevice_NetworkEnclosure;
    private DataRelation relationFK_NetworkDevice_Modem;
    private DataRelation relationFK_NetworkDevice_NetworkSwitch;
    private DataRelation relationNetworkEnclosure_NetworkSwitch;
    private DataRelation relationFK_NetworkDevice_Segman;
    private DataRelation relationFK_NetworkDevice_BridgeHarness;
    private DataRelation relationFK_NetworkDevice_Router;
    private DataRelation relationFolders_FolderSchedule;
    private DataRelation relationWirelessSchedule_FolderSchedule;
    private DataRelation relationFK_Group_GroupLoad;
    private DataRelation relationFK_Loads_GroupLoad;
    private DataRelation relationFK_Device_ELCU;
    private DataRelation relationFK_ConnectionObject_Network;
    private DataRelation relationFK_Device_Wireless;
    private DataRelation relationFK_Network_Wireless;
    private DataRelation relationDevice_ActionFunction;
    private DataRelation relationFK_WirelessScene_ActionFunction;
    private DataRelation relationFK_Folders_WirelessScene;
    private DataRelation relationFK_WirelessScene_WirelessEvent;
    private DataRelation relationFK_WirelessSchedule_WirelessEvent;
    private DataRelation relationDataTable1_ActionFunction;
    private DataRelation relationFK_Device_ActionFunctionTrigger;
    private DataRelation relationFK_WirelessScene_ActionFunctionTrigger;
    private DataRelation relationDevice_BacnetPoints;
    private DataRelation relationDevice_LoadBank;
    private DataRelation relationFK_Controller_MCA;
    private DataRelation relationNetworkSwitch_LMTI;
    private DataRelation relationFolders_Folders;
    private DataRelation relationGroup_Daylighting;
    private DataRelation relationRouter_Bridge;
    private DataRelation relationLMLS600_ParamFail_Loads;
    private DataRelation relationLMLS600_SensorFail_Loads;
    private DataRelation relationDaylightingZone_Loads_CircuitA;
    private DataRelation relationDaylightingZone_Loads_CircuitB;
    private DataRelation relationGroup_Event;
    private DataRelation relationScene_Event;
    private DataRelation relationGroup_Astro;
    private DataRelation relationScene_Astro;
    private DataRelation relationDevice_Holiday;
    private DataRelation relationGroup_Occupy;
    private DataRelation relationScene_Occupy;
    private DataRelation relationNetworkSwitch_Segman;
    private DataRelation relationNetworkEnclosure_Segman;
    private DataRelation relationSegman_Router;
    private DataRelation relationBridgeHarness_Bridge;
    private DataRelation relationNetworkEnclosure_Router;
    private DataRelation relationNetworkSwitch_Router;
    private DataRelation relationNetworkSwitch_Modem;
    private DataRelation relationSegman_Modem;
    private DataRelation relationNetworkSwitch_NetworkSwitch;
    private DataRelation relationNetworkEnclosure_Modem;
    private DataRelation relationRouter_Modem;
    private DataRelation relationNetwork_Bridge;
    private DataRelation relationNetwork_BridgeHarness;
    private DataRelation relationSensorInput_InputLoad;
    private DataRelation relationBridge_Device;
    private DataRelation relationDevice_LMTI;
    private DataRelation relationNetworkDevice_LMTI;
    private DataRelation relationLMTI_LMEQ;
    private DataRelation relationRoom_Hub;
    private DataRelation relationNetworkDevice_Hub;
    private DataRelation relationRoom_GroupTag;
    private DataRelation relationGroupTag_PrimaryGroupTagDevices;
    private DataRelation relationDevice_PrimaryGroupTagDevices;
    private DataRelation relationGroup_ButtonEvent;
    private DataRelation relationScene_ButtonEvent;
    private SchemaSerializationMode _schemaSerializationMode = SchemaSerializationMode.IncludeSchema;

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public DLMdb()
    {
        BeginInit();
        InitClass();
        CollectionChangeEventHandler schemaChangedHandler = SchemaChanged;
        base.Tables.CollectionChanged += schemaChangedHandler;
        base.Relations.CollectionChanged += schemaChangedHandler;
        EndInit();
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public override DataSet Clone()
    {
        var cln = (DLMdb)base.Clone();
        cln.InitVars();
        cln.SchemaSerializationMode = SchemaSerializationMode;
        return cln;
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class AreaDataTable : TypedTableBase<AreaRow>
    {
        private DataColumn columnKey;
        private DataColumn columnAreaKey;

        public AreaDataTable()
        {
            TableName = "Area";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal AreaDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn KeyColumn => columnKey;

        public DataColumn AreaKeyColumn => columnAreaKey;

        public int Count => Rows.Count;

        public AreaRow this[int index] => (AreaRow)Rows[index];

        public AreaRow FindByKey(int Key)
        {
            return (AreaRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (AreaDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new AreaDataTable();
        }

        internal void InitVars()
        {
            columnKey = Columns["Key"];
            columnAreaKey = Columns["AreaKey"];
        }

        private void InitClass()
        {
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            columnAreaKey = new DataColumn("AreaKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnAreaKey);
            Constraints.Add(new UniqueConstraint("AreaKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
        }

        public AreaRow NewAreaRow()
        {
            return (AreaRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new AreaRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(AreaRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class RoomDataTable : TypedTableBase<RoomRow>
    {
        private DataColumn columnAreaKey;
        private DataColumn columnKey;
        private DataColumn columnActiveProfileId;
        private DataColumn columnIsAfterHoursEnabled;
        private DataColumn columnName;
        private DataColumn columnIsPartitionSupportEnabled;
        private DataColumn columnRoomType;

        public RoomDataTable()
        {
            TableName = "Room";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal RoomDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn AreaKeyColumn => columnAreaKey;

        public DataColumn KeyColumn => columnKey;

        public DataColumn ActiveProfileIdColumn => columnActiveProfileId;

        public DataColumn IsAfterHoursEnabledColumn => columnIsAfterHoursEnabled;

        public DataColumn NameColumn => columnName;

        public DataColumn IsPartitionSupportEnabledColumn => columnIsPartitionSupportEnabled;

        public DataColumn RoomTypeColumn => columnRoomType;

        public int Count => Rows.Count;

        public RoomRow this[int index] => (RoomRow)Rows[index];

        public void AddRoomRow(RoomRow row)
        {
            Rows.Add(row);
        }

        public RoomRow FindByKey(int Key)
        {
            return (RoomRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (RoomDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new RoomDataTable();
        }

        internal void InitVars()
        {
            columnAreaKey = Columns["AreaKey"];
            columnKey = Columns["Key"];
            columnActiveProfileId = Columns["ActiveProfileId"];
            columnIsAfterHoursEnabled = Columns["IsAfterHoursEnabled"];
            columnName = Columns["Name"];
            columnIsPartitionSupportEnabled = Columns["IsPartitionSupportEnabled"];
            columnRoomType = Columns["RoomType"];
        }

        private void InitClass()
        {
            columnAreaKey = new DataColumn("AreaKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnAreaKey);
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            columnActiveProfileId = new DataColumn("ActiveProfileId", typeof(byte), null, MappingType.Element);
            Columns.Add(columnActiveProfileId);
            columnIsAfterHoursEnabled = new DataColumn("IsAfterHoursEnabled", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsAfterHoursEnabled);
            columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
            Columns.Add(columnName);
            columnIsPartitionSupportEnabled = new DataColumn("IsPartitionSupportEnabled", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsPartitionSupportEnabled);
            columnRoomType = new DataColumn("RoomType", typeof(string), null, MappingType.Element);
            Columns.Add(columnRoomType);
            Constraints.Add(new UniqueConstraint("RoomKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
            columnActiveProfileId.DefaultValue = (byte)0;
            columnIsAfterHoursEnabled.DefaultValue = false;
            columnIsPartitionSupportEnabled.DefaultValue = false;
        }

        public RoomRow NewRoomRow()
        {
            return (RoomRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new RoomRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(RoomRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class DeviceDataTable : TypedTableBase<DeviceRow>
    {
        private DataColumn columnRoomKey;
        private DataColumn columnKey;
        private DataColumn columnParentDevice;
        private DataColumn columnDeviceType;
        private DataColumn columnFirmwareVersion;
        private DataColumn columnHardwareVersion;
        private DataColumn columnDateCode;
        private DataColumn columnInterfaceVersion;
        private DataColumn columnDescription;
        private DataColumn columnLocation;
        private DataColumn columnSerialNumber;
        private DataColumn columnDeviceInstance;

        public DeviceDataTable()
        {
            TableName = "Device";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal DeviceDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn RoomKeyColumn => columnRoomKey;

        public DataColumn KeyColumn => columnKey;

        public DataColumn ParentDeviceColumn => columnParentDevice;

        public DataColumn DeviceTypeColumn => columnDeviceType;

        public DataColumn FirmwareVersionColumn => columnFirmwareVersion;

        public DataColumn HardwareVersionColumn => columnHardwareVersion;

        public DataColumn DateCodeColumn => columnDateCode;

        public DataColumn InterfaceVersionColumn => columnInterfaceVersion;

        public DataColumn DescriptionColumn => columnDescription;

        public DataColumn LocationColumn => columnLocation;

        public DataColumn SerialNumberColumn => columnSerialNumber;

        public DataColumn DeviceInstanceColumn => columnDeviceInstance;

        public int Count => Rows.Count;

        public DeviceRow this[int index] => (DeviceRow)Rows[index];

        public void AddDeviceRow(DeviceRow row)
        {
            Rows.Add(row);
        }

        public DeviceRow FindByKey(int Key)
        {
            return (DeviceRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (DeviceDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new DeviceDataTable();
        }

        internal void InitVars()
        {
            columnRoomKey = Columns["RoomKey"];
            columnKey = Columns["Key"];
            columnParentDevice = Columns["ParentDevice"];
            columnDeviceType = Columns["DeviceType"];
            columnFirmwareVersion = Columns["FirmwareVersion"];
            columnHardwareVersion = Columns["HardwareVersion"];
            columnDateCode = Columns["DateCode"];
            columnInterfaceVersion = Columns["InterfaceVersion"];
            columnDescription = Columns["Description"];
            columnLocation = Columns["Location"];
            columnSerialNumber = Columns["SerialNumber"];
            columnDeviceInstance = Columns["DeviceInstance"];
        }

        private void InitClass()
        {
            columnRoomKey = new DataColumn("RoomKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnRoomKey);
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            columnParentDevice = new DataColumn("ParentDevice", typeof(int), null, MappingType.Element);
            Columns.Add(columnParentDevice);
            columnDeviceType = new DataColumn("DeviceType", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceType);
            columnFirmwareVersion = new DataColumn("FirmwareVersion", typeof(string), null, MappingType.Element);
            Columns.Add(columnFirmwareVersion);
            columnHardwareVersion = new DataColumn("HardwareVersion", typeof(string), null, MappingType.Element);
            Columns.Add(columnHardwareVersion);
            columnDateCode = new DataColumn("DateCode", typeof(string), null, MappingType.Element);
            Columns.Add(columnDateCode);
            columnInterfaceVersion = new DataColumn("InterfaceVersion", typeof(byte), null, MappingType.Element);
            Columns.Add(columnInterfaceVersion);
            columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
            Columns.Add(columnDescription);
            columnLocation = new DataColumn("Location", typeof(string), null, MappingType.Element);
            Columns.Add(columnLocation);
            columnSerialNumber = new DataColumn("SerialNumber", typeof(uint), null, MappingType.Element);
            Columns.Add(columnSerialNumber);
            columnDeviceInstance = new DataColumn("DeviceInstance", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceInstance);
            Constraints.Add(new UniqueConstraint("DeviceKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
            columnDeviceType.DefaultValue = (int)0;
            columnInterfaceVersion.DefaultValue = (byte)0;
            columnSerialNumber.DefaultValue = (uint)0;
            columnDeviceInstance.DefaultValue = (int)0;
        }

        public DeviceRow NewDeviceRow()
        {
            return (DeviceRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new DeviceRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(DeviceRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class ControllerDataTable : TypedTableBase<ControllerRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnLineVoltage;
        private DataColumn columnRawMilliAmps;
        private DataColumn columnPowerFactor;
        private DataColumn columnWattIncrementCOV;
        private DataColumn columnCircuit;
        private DataColumn columnLumenetixFirmwareVersion;

        public ControllerDataTable()
        {
            TableName = "Controller";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal ControllerDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn LineVoltageColumn => columnLineVoltage;

        public DataColumn RawMilliAmpsColumn => columnRawMilliAmps;

        public DataColumn PowerFactorColumn => columnPowerFactor;

        public DataColumn WattIncrementCOVColumn => columnWattIncrementCOV;

        public DataColumn CircuitColumn => columnCircuit;

        public DataColumn LumenetixFirmwareVersionColumn => columnLumenetixFirmwareVersion;

        public int Count => Rows.Count;

        public ControllerRow this[int index] => (ControllerRow)Rows[index];

        public void AddControllerRow(ControllerRow row)
        {
            Rows.Add(row);
        }

        public override DataTable Clone()
        {
            var clone = (ControllerDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new ControllerDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnLineVoltage = Columns["LineVoltage"];
            columnRawMilliAmps = Columns["RawMilliAmps"];
            columnPowerFactor = Columns["PowerFactor"];
            columnWattIncrementCOV = Columns["WattIncrementCOV"];
            columnCircuit = Columns["Circuit"];
            columnLumenetixFirmwareVersion = Columns["LumenetixFirmwareVersion"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnLineVoltage = new DataColumn("LineVoltage", typeof(ushort), null, MappingType.Element);
            Columns.Add(columnLineVoltage);
            columnRawMilliAmps = new DataColumn("RawMilliAmps", typeof(ushort), null, MappingType.Element);
            Columns.Add(columnRawMilliAmps);
            columnPowerFactor = new DataColumn("PowerFactor", typeof(byte), null, MappingType.Element);
            Columns.Add(columnPowerFactor);
            columnWattIncrementCOV = new DataColumn("WattIncrementCOV", typeof(byte), null, MappingType.Element);
            Columns.Add(columnWattIncrementCOV);
            columnCircuit = new DataColumn("Circuit", typeof(string), null, MappingType.Element);
            Columns.Add(columnCircuit);
            columnLumenetixFirmwareVersion = new DataColumn("LumenetixFirmwareVersion", typeof(string), null, MappingType.Element);
            Columns.Add(columnLumenetixFirmwareVersion);
            Constraints.Add(new UniqueConstraint("ControllerKey1", new DataColumn[] { columnDeviceKey }, true));
            columnDeviceKey.AllowDBNull = false;
            columnDeviceKey.Unique = true;
            columnPowerFactor.DefaultValue = (byte)0;
            columnWattIncrementCOV.DefaultValue = (byte)0;
        }

        public ControllerRow NewControllerRow()
        {
            return (ControllerRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new ControllerRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(ControllerRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class LoadsDataTable : TypedTableBase<LoadsRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnKey;
        private DataColumn columnDLCircuitAKey;
        private DataColumn columnDLCircuitBKey;
        private DataColumn columnLoadId;
        private DataColumn columnDescription;
        private DataColumn columnDLHResponsiveness;
        private DataColumn columnIsOutputInverted;
        private DataColumn columnShedMax;
        private DataColumn columnShedLevel;
        private DataColumn columnBurnInTime;
        private DataColumn columnLoadType;
        private DataColumn columnIsOutOfService;
        private DataColumn columnCalibrationLowLimit;
        private DataColumn columnCalibrationHighLimit;
        private DataColumn columnRelayContactPulseSeconds;
        private DataColumn columnShedMode;
        private DataColumn columnBankType;
        private DataColumn columnChannelID;

        public LoadsDataTable()
        {
            TableName = "Loads";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal LoadsDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn KeyColumn => columnKey;

        public DataColumn DLCircuitAKeyColumn => columnDLCircuitAKey;

        public DataColumn DLCircuitBKeyColumn => columnDLCircuitBKey;

        public DataColumn LoadIdColumn => columnLoadId;

        public DataColumn DescriptionColumn => columnDescription;

        public DataColumn DLHResponsivenessColumn => columnDLHResponsiveness;

        public DataColumn IsOutputInvertedColumn => columnIsOutputInverted;

        public DataColumn ShedMaxColumn => columnShedMax;

        public DataColumn ShedLevelColumn => columnShedLevel;

        public DataColumn BurnInTimeColumn => columnBurnInTime;

        public DataColumn LoadTypeColumn => columnLoadType;

        public DataColumn IsOutOfServiceColumn => columnIsOutOfService;

        public DataColumn CalibrationLowLimitColumn => columnCalibrationLowLimit;

        public DataColumn CalibrationHighLimitColumn => columnCalibrationHighLimit;

        public DataColumn RelayContactPulseSecondsColumn => columnRelayContactPulseSeconds;

        public DataColumn ShedModeColumn => columnShedMode;

        public DataColumn BankTypeColumn => columnBankType;

        public DataColumn ChannelIDColumn => columnChannelID;

        public int Count => Rows.Count;

        public LoadsRow this[int index] => (LoadsRow)Rows[index];

        public void AddLoadsRow(LoadsRow row)
        {
            Rows.Add(row);
        }

        public LoadsRow FindByKey(int Key)
        {
            return (LoadsRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (LoadsDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new LoadsDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnKey = Columns["Key"];
            columnDLCircuitAKey = Columns["DLCircuitAKey"];
            columnDLCircuitBKey = Columns["DLCircuitBKey"];
            columnLoadId = Columns["LoadId"];
            columnDescription = Columns["Description"];
            columnDLHResponsiveness = Columns["DLHResponsiveness"];
            columnIsOutputInverted = Columns["IsOutputInverted"];
            columnShedMax = Columns["ShedMax"];
            columnShedLevel = Columns["ShedLevel"];
            columnBurnInTime = Columns["BurnInTime"];
            columnLoadType = Columns["LoadType"];
            columnIsOutOfService = Columns["IsOutOfService"];
            columnCalibrationLowLimit = Columns["CalibrationLowLimit"];
            columnCalibrationHighLimit = Columns["CalibrationHighLimit"];
            columnRelayContactPulseSeconds = Columns["RelayContactPulseSeconds"];
            columnShedMode = Columns["ShedMode"];
            columnBankType = Columns["BankType"];
            columnChannelID = Columns["ChannelID"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            columnDLCircuitAKey = new DataColumn("DLCircuitAKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDLCircuitAKey);
            columnDLCircuitBKey = new DataColumn("DLCircuitBKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDLCircuitBKey);
            columnLoadId = new DataColumn("LoadId", typeof(byte), null, MappingType.Element);
            Columns.Add(columnLoadId);
            columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
            Columns.Add(columnDescription);
            columnDLHResponsiveness = new DataColumn("DLHResponsiveness", typeof(int), null, MappingType.Element);
            Columns.Add(columnDLHResponsiveness);
            columnIsOutputInverted = new DataColumn("IsOutputInverted", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsOutputInverted);
            columnShedMax = new DataColumn("ShedMax", typeof(ushort), null, MappingType.Element);
            Columns.Add(columnShedMax);
            columnShedLevel = new DataColumn("ShedLevel", typeof(byte), null, MappingType.Element);
            Columns.Add(columnShedLevel);
            columnBurnInTime = new DataColumn("BurnInTime", typeof(byte), null, MappingType.Element);
            Columns.Add(columnBurnInTime);
            columnLoadType = new DataColumn("LoadType", typeof(int), null, MappingType.Element);
            Columns.Add(columnLoadType);
            columnIsOutOfService = new DataColumn("IsOutOfService", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsOutOfService);
            columnCalibrationLowLimit = new DataColumn("CalibrationLowLimit", typeof(byte), null, MappingType.Element);
            Columns.Add(columnCalibrationLowLimit);
            columnCalibrationHighLimit = new DataColumn("CalibrationHighLimit", typeof(byte), null, MappingType.Element);
            Columns.Add(columnCalibrationHighLimit);
            columnRelayContactPulseSeconds = new DataColumn("RelayContactPulseSeconds", typeof(byte), null, MappingType.Element);
            Columns.Add(columnRelayContactPulseSeconds);
            columnShedMode = new DataColumn("ShedMode", typeof(byte), null, MappingType.Element);
            Columns.Add(columnShedMode);
            columnBankType = new DataColumn("BankType", typeof(int), null, MappingType.Element);
            Columns.Add(columnBankType);
            columnChannelID = new DataColumn("ChannelID", typeof(byte), null, MappingType.Element);
            Columns.Add(columnChannelID);
            Constraints.Add(new UniqueConstraint("LoadsKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
            columnLoadId.DefaultValue = (byte)0;
            columnDLHResponsiveness.DefaultValue = (int)0;
            columnIsOutputInverted.DefaultValue = false;
            columnShedMax.DefaultValue = (ushort)0;
            columnShedLevel.DefaultValue = (byte)0;
            columnBurnInTime.DefaultValue = (byte)0;
            columnLoadType.DefaultValue = (int)0;
            columnIsOutOfService.DefaultValue = false;
            columnCalibrationLowLimit.DefaultValue = (byte)0;
            columnCalibrationHighLimit.DefaultValue = (byte)0;
            columnRelayContactPulseSeconds.DefaultValue = (byte)0;
            columnShedMode.DefaultValue = (byte)0;
            columnBankType.DefaultValue = (int)0;
            columnChannelID.DefaultValue = (byte)0;
        }

        public LoadsRow NewLoadsRow()
        {
            return (LoadsRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new LoadsRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(LoadsRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class InputLoadDataTable : TypedTableBase<InputLoadRow>
    {
        private DataColumn columnLoadKey;
        private DataColumn columnProfileKey;
        private DataColumn columnButtonKey;
        private DataColumn columnSensorKey;

        public InputLoadDataTable()
        {
            TableName = "InputLoad";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal InputLoadDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn LoadKeyColumn => columnLoadKey;

        public DataColumn ProfileKeyColumn => columnProfileKey;

        public DataColumn ButtonKeyColumn => columnButtonKey;

        public DataColumn SensorKeyColumn => columnSensorKey;

        public int Count => Rows.Count;

        public InputLoadRow this[int index] => (InputLoadRow)Rows[index];

        public void AddInputLoadRow(InputLoadRow row)
        {
            Rows.Add(row);
        }

        public override DataTable Clone()
        {
            var clone = (InputLoadDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new InputLoadDataTable();
        }

        internal void InitVars()
        {
            columnLoadKey = Columns["LoadKey"];
            columnProfileKey = Columns["ProfileKey"];
            columnButtonKey = Columns["ButtonKey"];
            columnSensorKey = Columns["SensorKey"];
        }

        private void InitClass()
        {
            columnLoadKey = new DataColumn("LoadKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnLoadKey);
            columnProfileKey = new DataColumn("ProfileKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnProfileKey);
            columnButtonKey = new DataColumn("ButtonKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnButtonKey);
            columnSensorKey = new DataColumn("SensorKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnSensorKey);
        }

        public InputLoadRow NewInputLoadRow()
        {
            return (InputLoadRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new InputLoadRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(InputLoadRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class LoadOperatingModeDataTable : TypedTableBase<LoadOperatingModeRow>
    {
        private DataColumn columnLoadKey;
        private DataColumn columnCCTFadeTime;
        private DataColumn columnUseCCTFadeTime;
        private DataColumn columnCCTFadeRate;
        private DataColumn columnSensorMode;
        private DataColumn columnTransitionMode;
        private DataColumn columnLS105Mode;
        private DataColumn columnOperatingMode;
        private DataColumn columnButtonAutoMode;
        private DataColumn columnPowerUpMode;
        private DataColumn columnTransitionLevel;
        private DataColumn columnTimeDelay;
        private DataColumn columnUseFadeTime;
        private DataColumn columnDimMax;
        private DataColumn columnDimMin;
        private DataColumn columnOccupancyTimeout;
        private DataColumn columnDLHMode;
        private DataColumn columnDLHMin;
        private DataColumn columnDLHTarget;
        private DataColumn columnFadeTime;
        private DataColumn columnBlinkWarn;
        private DataColumn columnBlinkWarnGrace;
        private DataColumn columnRestore;
        private DataColumn columnPresetLevel;
        private DataColumn columnTransitionType;
        private DataColumn columnDLHOverrideMode;
        private DataColumn columnDLHOverrideDuration;
        private DataColumn columnRelayLevelActive;
        private DataColumn columnRelayLevelInactive;
        private DataColumn columnOverrideTimeout;
        private DataColumn columnTempAutoOnSec;
        private DataColumn columnRelinquishLevel;
        private DataColumn columnFadeRate;

        public LoadOperatingModeDataTable()
        {
            TableName = "LoadOperatingMode";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal LoadOperatingModeDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn LoadKeyColumn => columnLoadKey;

        public DataColumn CCTFadeTimeColumn => columnCCTFadeTime;

        public DataColumn UseCCTFadeTimeColumn => columnUseCCTFadeTime;

        public DataColumn CCTFadeRateColumn => columnCCTFadeRate;

        public DataColumn SensorModeColumn => columnSensorMode;

        public DataColumn TransitionModeColumn => columnTransitionMode;

        public DataColumn LS105ModeColumn => columnLS105Mode;

        public DataColumn OperatingModeColumn => columnOperatingMode;

        public DataColumn ButtonAutoModeColumn => columnButtonAutoMode;

        public DataColumn PowerUpModeColumn => columnPowerUpMode;

        public DataColumn TransitionLevelColumn => columnTransitionLevel;

        public DataColumn TimeDelayColumn => columnTimeDelay;

        public DataColumn UseFadeTimeColumn => columnUseFadeTime;

        public DataColumn DimMaxColumn => columnDimMax;

        public DataColumn DimMinColumn => columnDimMin;

        public DataColumn OccupancyTimeoutColumn => columnOccupancyTimeout;

        public DataColumn DLHModeColumn => columnDLHMode;

        public DataColumn DLHMinColumn => columnDLHMin;

        public DataColumn DLHTargetColumn => columnDLHTarget;

        public DataColumn FadeTimeColumn => columnFadeTime;

        public DataColumn BlinkWarnColumn => columnBlinkWarn;

        public DataColumn BlinkWarnGraceColumn => columnBlinkWarnGrace;

        public DataColumn RestoreColumn => columnRestore;

        public DataColumn PresetLevelColumn => columnPresetLevel;

        public DataColumn TransitionTypeColumn => columnTransitionType;

        public DataColumn DLHOverrideModeColumn => columnDLHOverrideMode;

        public DataColumn DLHOverrideDurationColumn => columnDLHOverrideDuration;

        public DataColumn RelayLevelActiveColumn => columnRelayLevelActive;

        public DataColumn RelayLevelInactiveColumn => columnRelayLevelInactive;

        public DataColumn OverrideTimeoutColumn => columnOverrideTimeout;

        public DataColumn TempAutoOnSecColumn => columnTempAutoOnSec;

        public DataColumn RelinquishLevelColumn => columnRelinquishLevel;

        public DataColumn FadeRateColumn => columnFadeRate;

        public int Count => Rows.Count;

        public LoadOperatingModeRow this[int index] => (LoadOperatingModeRow)Rows[index];

        public void AddLoadOperatingModeRow(LoadOperatingModeRow row)
        {
            Rows.Add(row);
        }

        public override DataTable Clone()
        {
            var clone = (LoadOperatingModeDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new LoadOperatingModeDataTable();
        }

        internal void InitVars()
        {
            columnLoadKey = Columns["LoadKey"];
            columnCCTFadeTime = Columns["CCTFadeTime"];
            columnUseCCTFadeTime = Columns["UseCCTFadeTime"];
            columnCCTFadeRate = Columns["CCTFadeRate"];
            columnSensorMode = Columns["SensorMode"];
            columnTransitionMode = Columns["TransitionMode"];
            columnLS105Mode = Columns["LS105Mode"];
            columnOperatingMode = Columns["OperatingMode"];
            columnButtonAutoMode = Columns["ButtonAutoMode"];
            columnPowerUpMode = Columns["PowerUpMode"];
            columnTransitionLevel = Columns["TransitionLevel"];
            columnTimeDelay = Columns["TimeDelay"];
            columnUseFadeTime = Columns["UseFadeTime"];
            columnDimMax = Columns["DimMax"];
            columnDimMin = Columns["DimMin"];
            columnOccupancyTimeout = Columns["OccupancyTimeout"];
            columnDLHMode = Columns["DLHMode"];
            columnDLHMin = Columns["DLHMin"];
            columnDLHTarget = Columns["DLHTarget"];
            columnFadeTime = Columns["FadeTime"];
            columnBlinkWarn = Columns["BlinkWarn"];
            columnBlinkWarnGrace = Columns["BlinkWarnGrace"];
            columnRestore = Columns["Restore"];
            columnPresetLevel = Columns["PresetLevel"];
            columnTransitionType = Columns["TransitionType"];
            columnDLHOverrideMode = Columns["DLHOverrideMode"];
            columnDLHOverrideDuration = Columns["DLHOverrideDuration"];
            columnRelayLevelActive = Columns["RelayLevelActive"];
            columnRelayLevelInactive = Columns["RelayLevelInactive"];
            columnOverrideTimeout = Columns["OverrideTimeout"];
            columnTempAutoOnSec = Columns["TempAutoOnSec"];
            columnRelinquishLevel = Columns["RelinquishLevel"];
            columnFadeRate = Columns["FadeRate"];
        }

        private void InitClass()
        {
            columnLoadKey = new DataColumn("LoadKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnLoadKey);
            columnCCTFadeTime = new DataColumn("CCTFadeTime", typeof(ushort), null, MappingType.Element);
            Columns.Add(columnCCTFadeTime);
            columnUseCCTFadeTime = new DataColumn("UseCCTFadeTime", typeof(bool), null, MappingType.Element);
            Columns.Add(columnUseCCTFadeTime);
            columnCCTFadeRate = new DataColumn("CCTFadeRate", typeof(byte), null, MappingType.Element);
            Columns.Add(columnCCTFadeRate);
            columnSensorMode = new DataColumn("SensorMode", typeof(int), null, MappingType.Element);
            Columns.Add(columnSensorMode);
            columnTransitionMode = new DataColumn("TransitionMode", typeof(int), null, MappingType.Element);
            Columns.Add(columnTransitionMode);
            columnLS105Mode = new DataColumn("LS105Mode", typeof(int), null, MappingType.Element);
            Columns.Add(columnLS105Mode);
            columnOperatingMode = new DataColumn("OperatingMode", typeof(int), null, MappingType.Element);
            Columns.Add(columnOperatingMode);
            columnButtonAutoMode = new DataColumn("ButtonAutoMode", typeof(int), null, MappingType.Element);
            Columns.Add(columnButtonAutoMode);
            columnPowerUpMode = new DataColumn("PowerUpMode", typeof(int), null, MappingType.Element);
            Columns.Add(columnPowerUpMode);
            columnTransitionLevel = new DataColumn("TransitionLevel", typeof(byte), null, MappingType.Element);
            Columns.Add(columnTransitionLevel);
            columnTimeDelay = new DataColumn("TimeDelay", typeof(int), null, MappingType.Element);
            Columns.Add(columnTimeDelay);
            columnUseFadeTime = new DataColumn("UseFadeTime", typeof(bool), null, MappingType.Element);
            Columns.Add(columnUseFadeTime);
            columnDimMax = new DataColumn("DimMax", typeof(byte), null, MappingType.Element);
            Columns.Add(columnDimMax);
            columnDimMin = new DataColumn("DimMin", typeof(byte), null, MappingType.Element);
            Columns.Add(columnDimMin);
            columnOccupancyTimeout = new DataColumn("OccupancyTimeout", typeof(int), null, MappingType.Element);
            Columns.Add(columnOccupancyTimeout);
            columnDLHMode = new DataColumn("DLHMode", typeof(int), null, MappingType.Element);
            Columns.Add(columnDLHMode);
            columnDLHMin = new DataColumn("DLHMin", typeof(int), null, MappingType.Element);
            Columns.Add(columnDLHMin);
            columnDLHTarget = new DataColumn("DLHTarget", typeof(int), null, MappingType.Element);
            Columns.Add(columnDLHTarget);
            columnFadeTime = new DataColumn("FadeTime", typeof(byte), null, MappingType.Element);
            Columns.Add(columnFadeTime);
            columnBlinkWarn = new DataColumn("BlinkWarn", typeof(bool), null, MappingType.Element);
            Columns.Add(columnBlinkWarn);
            columnBlinkWarnGrace = new DataColumn("BlinkWarnGrace", typeof(byte), null, MappingType.Element);
            Columns.Add(columnBlinkWarnGrace);
            columnRestore = new DataColumn("Restore", typeof(byte), null, MappingType.Element);
            Columns.Add(columnRestore);
            columnPresetLevel = new DataColumn("PresetLevel", typeof(byte), null, MappingType.Element);
            Columns.Add(columnPresetLevel);
            columnTransitionType = new DataColumn("TransitionType", typeof(byte), null, MappingType.Element);
            Columns.Add(columnTransitionType);
            columnDLHOverrideMode = new DataColumn("DLHOverrideMode", typeof(int), null, MappingType.Element);
            Columns.Add(columnDLHOverrideMode);
            columnDLHOverrideDuration = new DataColumn("DLHOverrideDuration", typeof(int), null, MappingType.Element);
            Columns.Add(columnDLHOverrideDuration);
            columnRelayLevelActive = new DataColumn("RelayLevelActive", typeof(byte), null, MappingType.Element);
            Columns.Add(columnRelayLevelActive);
            columnRelayLevelInactive = new DataColumn("RelayLevelInactive", typeof(byte), null, MappingType.Element);
            Columns.Add(columnRelayLevelInactive);
            columnOverrideTimeout = new DataColumn("OverrideTimeout", typeof(byte), null, MappingType.Element);
            Columns.Add(columnOverrideTimeout);
            columnTempAutoOnSec = new DataColumn("TempAutoOnSec", typeof(byte), null, MappingType.Element);
            Columns.Add(columnTempAutoOnSec);
            columnRelinquishLevel = new DataColumn("RelinquishLevel", typeof(byte), null, MappingType.Element);
            Columns.Add(columnRelinquishLevel);
            columnFadeRate = new DataColumn("FadeRate", typeof(byte), null, MappingType.Element);
            Columns.Add(columnFadeRate);
            columnCCTFadeTime.DefaultValue = (ushort)0;
            columnUseCCTFadeTime.DefaultValue = false;
            columnCCTFadeRate.DefaultValue = (byte)0;
            columnSensorMode.DefaultValue = (int)0;
            columnTransitionMode.DefaultValue = (int)0;
            columnLS105Mode.DefaultValue = (int)0;
            columnOperatingMode.DefaultValue = (int)0;
            columnButtonAutoMode.DefaultValue = (int)0;
            columnPowerUpMode.DefaultValue = (int)0;
            columnTransitionLevel.DefaultValue = (byte)0;
            columnTimeDelay.DefaultValue = (int)0;
            columnDimMax.DefaultValue = (byte)0;
            columnDimMin.DefaultValue = (byte)0;
            columnOccupancyTimeout.DefaultValue = (int)0;
            columnDLHMode.DefaultValue = (int)0;
            columnDLHMin.DefaultValue = (int)0;
            columnDLHTarget.DefaultValue = (int)0;
            columnFadeTime.DefaultValue = (byte)0;
            columnBlinkWarn.DefaultValue = false;
            columnBlinkWarnGrace.DefaultValue = (byte)0;
            columnRestore.DefaultValue = (byte)0;
            columnPresetLevel.DefaultValue = (byte)0;
            columnTransitionType.DefaultValue = (byte)0;
            columnDLHOverrideMode.DefaultValue = (int)0;
            columnDLHOverrideDuration.DefaultValue = (int)0;
            columnRelayLevelActive.DefaultValue = (byte)0;
            columnRelayLevelInactive.DefaultValue = (byte)0;
            columnOverrideTimeout.DefaultValue = (byte)0;
            columnTempAutoOnSec.DefaultValue = (byte)0;
            columnRelinquishLevel.DefaultValue = (byte)0;
            columnFadeRate.DefaultValue = (byte)0;
        }

        public LoadOperatingModeRow NewLoadOperatingModeRow()
        {
            return (LoadOperatingModeRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new LoadOperatingModeRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(LoadOperatingModeRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class LoadSceneDataTable : TypedTableBase<LoadSceneRow>
    {
        private DataColumn columnLoadKey;
        private DataColumn columnSceneKey;
        private DataColumn columnLevel;
        private DataColumn columnFadeTime;
        private DataColumn columnUseLoadFT;

        public LoadSceneDataTable()
        {
            TableName = "LoadScene";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal LoadSceneDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn LoadKeyColumn => columnLoadKey;

        public DataColumn SceneKeyColumn => columnSceneKey;

        public DataColumn LevelColumn => columnLevel;

        public DataColumn FadeTimeColumn => columnFadeTime;

        public DataColumn UseLoadFTColumn => columnUseLoadFT;

        public int Count => Rows.Count;

        public LoadSceneRow this[int index] => (LoadSceneRow)Rows[index];

        public void AddLoadSceneRow(LoadSceneRow row)
        {
            Rows.Add(row);
        }

        public override DataTable Clone()
        {
            var clone = (LoadSceneDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new LoadSceneDataTable();
        }

        internal void InitVars()
        {
            columnLoadKey = Columns["LoadKey"];
            columnSceneKey = Columns["SceneKey"];
            columnLevel = Columns["Level"];
            columnFadeTime = Columns["FadeTime"];
            columnUseLoadFT = Columns["UseLoadFT"];
        }

        private void InitClass()
        {
            columnLoadKey = new DataColumn("LoadKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnLoadKey);
            columnSceneKey = new DataColumn("SceneKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnSceneKey);
            columnLevel = new DataColumn("Level", typeof(byte), null, MappingType.Element);
            Columns.Add(columnLevel);
            columnFadeTime = new DataColumn("FadeTime", typeof(byte), null, MappingType.Element);
            Columns.Add(columnFadeTime);
            columnUseLoadFT = new DataColumn("UseLoadFT", typeof(bool), null, MappingType.Element);
            Columns.Add(columnUseLoadFT);
            columnLevel.DefaultValue = (byte)0;
            columnFadeTime.DefaultValue = (byte)0;
            columnUseLoadFT.DefaultValue = false;
        }

        public LoadSceneRow NewLoadSceneRow()
        {
            return (LoadSceneRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new LoadSceneRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(LoadSceneRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class SwitchDataTable : TypedTableBase<SwitchRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnIsActive;
        private DataColumn columnIsFollowKeyLock;
        private DataColumn columnIsLocalLockEnabled;
        private DataColumn columnIsOffLEDLit;
        private DataColumn columnOLEDBrightnessLevel;
        private DataColumn columnOnLEDLevel;
        private DataColumn columnOLEDTimeout;
        private DataColumn columnOverrideDuration;

        public SwitchDataTable()
        {
            TableName = "Switch";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal SwitchDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn IsActiveColumn => columnIsActive;

        public DataColumn IsFollowKeyLockColumn => columnIsFollowKeyLock;

        public DataColumn IsLocalLockEnabledColumn => columnIsLocalLockEnabled;

        public DataColumn IsOffLEDLitColumn => columnIsOffLEDLit;

        public DataColumn OLEDBrightnessLevelColumn => columnOLEDBrightnessLevel;

        public DataColumn OnLEDLevelColumn => columnOnLEDLevel;

        public DataColumn OLEDTimeoutColumn => columnOLEDTimeout;

        public DataColumn OverrideDurationColumn => columnOverrideDuration;

        public int Count => Rows.Count;

        public SwitchRow this[int index] => (SwitchRow)Rows[index];

        public void AddSwitchRow(SwitchRow row)
        {
            Rows.Add(row);
        }

        public override DataTable Clone()
        {
            var clone = (SwitchDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new SwitchDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnIsActive = Columns["IsActive"];
            columnIsFollowKeyLock = Columns["IsFollowKeyLock"];
            columnIsLocalLockEnabled = Columns["IsLocalLockEnabled"];
            columnIsOffLEDLit = Columns["IsOffLEDLit"];
            columnOLEDBrightnessLevel = Columns["OLEDBrightnessLevel"];
            columnOnLEDLevel = Columns["OnLEDLevel"];
            columnOLEDTimeout = Columns["OLEDTimeout"];
            columnOverrideDuration = Columns["OverrideDuration"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnIsActive = new DataColumn("IsActive", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsActive);
            columnIsFollowKeyLock = new DataColumn("IsFollowKeyLock", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsFollowKeyLock);
            columnIsLocalLockEnabled = new DataColumn("IsLocalLockEnabled", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsLocalLockEnabled);
            columnIsOffLEDLit = new DataColumn("IsOffLEDLit", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsOffLEDLit);
            columnOLEDBrightnessLevel = new DataColumn("OLEDBrightnessLevel", typeof(byte), null, MappingType.Element);
            Columns.Add(columnOLEDBrightnessLevel);
            columnOnLEDLevel = new DataColumn("OnLEDLevel", typeof(int), null, MappingType.Element);
            Columns.Add(columnOnLEDLevel);
            columnOLEDTimeout = new DataColumn("OLEDTimeout", typeof(int), null, MappingType.Element);
            Columns.Add(columnOLEDTimeout);
            columnOverrideDuration = new DataColumn("OverrideDuration", typeof(int), null, MappingType.Element);
            Columns.Add(columnOverrideDuration);
            Constraints.Add(new UniqueConstraint("SwitchKey1", new DataColumn[] { columnDeviceKey }, true));
            columnDeviceKey.AllowDBNull = false;
            columnDeviceKey.Unique = true;
            columnIsActive.DefaultValue = false;
            columnIsFollowKeyLock.DefaultValue = false;
            columnIsLocalLockEnabled.DefaultValue = false;
            columnIsOffLEDLit.DefaultValue = false;
            columnOLEDBrightnessLevel.DefaultValue = (byte)0;
            columnOnLEDLevel.DefaultValue = (int)0;
        }

        public SwitchRow NewSwitchRow()
        {
            return (SwitchRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new SwitchRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(SwitchRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class ButtonDataTable : TypedTableBase<ButtonRow>
    {
        private DataColumn columnKey;
        private DataColumn columnDeviceKey;
        private DataColumn columnInputId;
        private DataColumn columnDescription;
        private DataColumn columnIsRocker;
        private DataColumn columnFadeRateMode;
        private DataColumn columnFadeRate;
        private DataColumn columnRampRateMode;
        private DataColumn columnRampRate;
        private DataColumn columnUseLoadFTOn;
        private DataColumn columnFadeTimeOn;
        private DataColumn columnUseLoadFTOff;
        private DataColumn columnFadeTimeOff;
        private DataColumn columnIsPresetOnLNZ;
        private DataColumn columnPresetOn;
        private DataColumn columnIsPresetOffRel;
        private DataColumn columnPresetOff;
        private DataColumn columnActiveDimEnabled;
        private DataColumn columnButtonMode;
        private DataColumn columnEventPriority;
        private DataColumn columnCCTLevelType;

        public ButtonDataTable()
        {
            TableName = "Button";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal ButtonDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn KeyColumn => columnKey;

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn InputIdColumn => columnInputId;

        public DataColumn DescriptionColumn => columnDescription;

        public DataColumn IsRockerColumn => columnIsRocker;

        public DataColumn FadeRateModeColumn => columnFadeRateMode;

        public DataColumn FadeRateColumn => columnFadeRate;

        public DataColumn RampRateModeColumn => columnRampRateMode;

        public DataColumn RampRateColumn => columnRampRate;

        public DataColumn UseLoadFTOnColumn => columnUseLoadFTOn;

        public DataColumn FadeTimeOnColumn => columnFadeTimeOn;

        public DataColumn UseLoadFTOffColumn => columnUseLoadFTOff;

        public DataColumn FadeTimeOffColumn => columnFadeTimeOff;

        public DataColumn IsPresetOnLNZColumn => columnIsPresetOnLNZ;

        public DataColumn PresetOnColumn => columnPresetOn;

        public DataColumn IsPresetOffRelColumn => columnIsPresetOffRel;

        public DataColumn PresetOffColumn => columnPresetOff;

        public DataColumn ActiveDimEnabledColumn => columnActiveDimEnabled;

        public DataColumn ButtonModeColumn => columnButtonMode;

        public DataColumn EventPriorityColumn => columnEventPriority;

        public DataColumn CCTLevelTypeColumn => columnCCTLevelType;

        public int Count => Rows.Count;

        public ButtonRow this[int index] => (ButtonRow)Rows[index];

        public ButtonRow FindByKey(int Key)
        {
            return (ButtonRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (ButtonDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new ButtonDataTable();
        }

        internal void InitVars()
        {
            columnKey = Columns["Key"];
            columnDeviceKey = Columns["DeviceKey"];
            columnInputId = Columns["InputId"];
            columnDescription = Columns["Description"];
            columnIsRocker = Columns["IsRocker"];
            columnFadeRateMode = Columns["FadeRateMode"];
            columnFadeRate = Columns["FadeRate"];
            columnRampRateMode = Columns["RampRateMode"];
            columnRampRate = Columns["RampRate"];
            columnUseLoadFTOn = Columns["UseLoadFTOn"];
            columnFadeTimeOn = Columns["FadeTimeOn"];
            columnUseLoadFTOff = Columns["UseLoadFTOff"];
            columnFadeTimeOff = Columns["FadeTimeOff"];
            columnIsPresetOnLNZ = Columns["IsPresetOnLNZ"];
            columnPresetOn = Columns["PresetOn"];
            columnIsPresetOffRel = Columns["IsPresetOffRel"];
            columnPresetOff = Columns["PresetOff"];
            columnActiveDimEnabled = Columns["ActiveDimEnabled"];
            columnButtonMode = Columns["ButtonMode"];
            columnEventPriority = Columns["EventPriority"];
            columnCCTLevelType = Columns["CCTLevelType"];
        }

        private void InitClass()
        {
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnInputId = new DataColumn("InputId", typeof(byte), null, MappingType.Element);
            Columns.Add(columnInputId);
            columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
            Columns.Add(columnDescription);
            columnIsRocker = new DataColumn("IsRocker", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsRocker);
            columnFadeRateMode = new DataColumn("FadeRateMode", typeof(int), null, MappingType.Element);
            Columns.Add(columnFadeRateMode);
            columnFadeRate = new DataColumn("FadeRate", typeof(byte), null, MappingType.Element);
            Columns.Add(columnFadeRate);
            columnRampRateMode = new DataColumn("RampRateMode", typeof(int), null, MappingType.Element);
            Columns.Add(columnRampRateMode);
            columnRampRate = new DataColumn("RampRate", typeof(byte), null, MappingType.Element);
            Columns.Add(columnRampRate);
            columnUseLoadFTOn = new DataColumn("UseLoadFTOn", typeof(bool), null, MappingType.Element);
            Columns.Add(columnUseLoadFTOn);
            columnFadeTimeOn = new DataColumn("FadeTimeOn", typeof(byte), null, MappingType.Element);
            Columns.Add(columnFadeTimeOn);
            columnUseLoadFTOff = new DataColumn("UseLoadFTOff", typeof(bool), null, MappingType.Element);
            Columns.Add(columnUseLoadFTOff);
            columnFadeTimeOff = new DataColumn("FadeTimeOff", typeof(byte), null, MappingType.Element);
            Columns.Add(columnFadeTimeOff);
            columnIsPresetOnLNZ = new DataColumn("IsPresetOnLNZ", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsPresetOnLNZ);
            columnPresetOn = new DataColumn("PresetOn", typeof(byte), null, MappingType.Element);
            Columns.Add(columnPresetOn);
            columnIsPresetOffRel = new DataColumn("IsPresetOffRel", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsPresetOffRel);
            columnPresetOff = new DataColumn("PresetOff", typeof(byte), null, MappingType.Element);
            Columns.Add(columnPresetOff);
            columnActiveDimEnabled = new DataColumn("ActiveDimEnabled", typeof(bool), null, MappingType.Element);
            Columns.Add(columnActiveDimEnabled);
            columnButtonMode = new DataColumn("ButtonMode", typeof(int), null, MappingType.Element);
            Columns.Add(columnButtonMode);
            columnEventPriority = new DataColumn("EventPriority", typeof(int), null, MappingType.Element);
            Columns.Add(columnEventPriority);
            columnCCTLevelType = new DataColumn("CCTLevelType", typeof(int), null, MappingType.Element);
            Columns.Add(columnCCTLevelType);
            Constraints.Add(new UniqueConstraint("ButtonKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
            columnInputId.DefaultValue = (byte)0;
            columnActiveDimEnabled.DefaultValue = false;
            columnButtonMode.DefaultValue = (int)0;
            columnEventPriority.DefaultValue = (int)0;
            columnCCTLevelType.DefaultValue = (int)0;
        }

        public ButtonRow NewButtonRow()
        {
            return (ButtonRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new ButtonRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(ButtonRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class GroupButtonDataTable : TypedTableBase<GroupButtonRow>
    {
        private DataColumn columnButtonKey;
        private DataColumn columnProfileKey;
        private DataColumn columnGroupKey;
        private DataColumn columnKey;

        public GroupButtonDataTable()
        {
            TableName = "GroupButton";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal GroupButtonDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn ButtonKeyColumn => columnButtonKey;

        public DataColumn ProfileKeyColumn => columnProfileKey;

        public DataColumn GroupKeyColumn => columnGroupKey;

        public DataColumn KeyColumn => columnKey;

        public int Count => Rows.Count;

        public GroupButtonRow this[int index] => (GroupButtonRow)Rows[index];

        public void AddGroupButtonRow(GroupButtonRow row)
        {
            Rows.Add(row);
        }

        public GroupButtonRow FindByKey(int Key)
        {
            return (GroupButtonRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (GroupButtonDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new GroupButtonDataTable();
        }

        internal void InitVars()
        {
            columnButtonKey = Columns["ButtonKey"];
            columnProfileKey = Columns["ProfileKey"];
            columnGroupKey = Columns["GroupKey"];
            columnKey = Columns["Key"];
        }

        private void InitClass()
        {
            columnButtonKey = new DataColumn("ButtonKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnButtonKey);
            columnProfileKey = new DataColumn("ProfileKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnProfileKey);
            columnGroupKey = new DataColumn("GroupKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnGroupKey);
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            Constraints.Add(new UniqueConstraint("GroupButtonKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
        }

        public GroupButtonRow NewGroupButtonRow()
        {
            return (GroupButtonRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new GroupButtonRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(GroupButtonRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class SceneButtonDataTable : TypedTableBase<SceneButtonRow>
    {
        private DataColumn columnButtonKey;
        private DataColumn columnSceneKey;

        public SceneButtonDataTable()
        {
            TableName = "SceneButton";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal SceneButtonDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn ButtonKeyColumn => columnButtonKey;

        public DataColumn SceneKeyColumn => columnSceneKey;

        public int Count => Rows.Count;

        public SceneButtonRow this[int index] => (SceneButtonRow)Rows[index];

        public void AddSceneButtonRow(SceneButtonRow row)
        {
            Rows.Add(row);
        }

        public override DataTable Clone()
        {
            var clone = (SceneButtonDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new SceneButtonDataTable();
        }

        internal void InitVars()
        {
            columnButtonKey = Columns["ButtonKey"];
            columnSceneKey = Columns["SceneKey"];
        }

        private void InitClass()
        {
            columnButtonKey = new DataColumn("ButtonKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnButtonKey);
            columnSceneKey = new DataColumn("SceneKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnSceneKey);
        }

        public SceneButtonRow NewSceneButtonRow()
        {
            return (SceneButtonRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new SceneButtonRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(SceneButtonRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class InputProfileDataTable : TypedTableBase<InputProfileRow>
    {
        private DataColumn columnButtonKey;
        private DataColumn columnProfileKey;
        private DataColumn columnInputType;

        public InputProfileDataTable()
        {
            TableName = "InputProfile";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal InputProfileDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn ButtonKeyColumn => columnButtonKey;

        public DataColumn ProfileKeyColumn => columnProfileKey;

        public DataColumn InputTypeColumn => columnInputType;

        public int Count => Rows.Count;

        public InputProfileRow this[int index] => (InputProfileRow)Rows[index];

        public void AddInputProfileRow(InputProfileRow row)
        {
            Rows.Add(row);
        }

        public override DataTable Clone()
        {
            var clone = (InputProfileDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new InputProfileDataTable();
        }

        internal void InitVars()
        {
            columnButtonKey = Columns["ButtonKey"];
            columnProfileKey = Columns["ProfileKey"];
            columnInputType = Columns["InputType"];
        }

        private void InitClass()
        {
            columnButtonKey = new DataColumn("ButtonKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnButtonKey);
            columnProfileKey = new DataColumn("ProfileKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnProfileKey);
            columnInputType = new DataColumn("InputType", typeof(int), null, MappingType.Element);
            Columns.Add(columnInputType);
            columnInputType.DefaultValue = (int)0;
        }

        public InputProfileRow NewInputProfileRow()
        {
            return (InputProfileRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new InputProfileRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(InputProfileRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class LMINDataTable : TypedTableBase<LMINRow>
    {
        private DataColumn columnDeviceKey;

        public LMINDataTable()
        {
            TableName = "LMIN";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal LMINDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public int Count => Rows.Count;

        public LMINRow this[int index] => (LMINRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (LMINDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new LMINDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            Constraints.Add(new UniqueConstraint("LMINKey1", new DataColumn[] { columnDeviceKey }, true));
            columnDeviceKey.AllowDBNull = false;
            columnDeviceKey.Unique = true;
        }

        public LMINRow NewLMINRow()
        {
            return (LMINRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new LMINRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(LMINRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class InputDataTable : TypedTableBase<InputRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnSensorKey;
        private DataColumn columnSwitchMode;
        private DataColumn columnSwitchWiring;
        private DataColumn columnButtonKey;
        private DataColumn columnId;
        private DataColumn columnIsActive;
        private DataColumn columnNormalInputType;

        public InputDataTable()
        {
            TableName = "Input";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal InputDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn SensorKeyColumn => columnSensorKey;

        public DataColumn SwitchModeColumn => columnSwitchMode;

        public DataColumn SwitchWiringColumn => columnSwitchWiring;

        public DataColumn ButtonKeyColumn => columnButtonKey;

        public DataColumn IdColumn => columnId;

        public DataColumn IsActiveColumn => columnIsActive;

        public DataColumn NormalInputTypeColumn => columnNormalInputType;

        public int Count => Rows.Count;

        public InputRow this[int index] => (InputRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (InputDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new InputDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnSensorKey = Columns["SensorKey"];
            columnSwitchMode = Columns["SwitchMode"];
            columnSwitchWiring = Columns["SwitchWiring"];
            columnButtonKey = Columns["ButtonKey"];
            columnId = Columns["Id"];
            columnIsActive = Columns["IsActive"];
            columnNormalInputType = Columns["NormalInputType"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnSensorKey = new DataColumn("SensorKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnSensorKey);
            columnSwitchMode = new DataColumn("SwitchMode", typeof(int), null, MappingType.Element);
            Columns.Add(columnSwitchMode);
            columnSwitchWiring = new DataColumn("SwitchWiring", typeof(int), null, MappingType.Element);
            Columns.Add(columnSwitchWiring);
            columnButtonKey = new DataColumn("ButtonKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnButtonKey);
            columnId = new DataColumn("Id", typeof(int), null, MappingType.Element);
            Columns.Add(columnId);
            columnIsActive = new DataColumn("IsActive", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsActive);
            columnNormalInputType = new DataColumn("NormalInputType", typeof(int), null, MappingType.Element);
            Columns.Add(columnNormalInputType);
            columnSwitchMode.DefaultValue = (int)0;
            columnSwitchWiring.DefaultValue = (int)0;
            columnId.DefaultValue = (int)0;
            columnIsActive.DefaultValue = false;
            columnNormalInputType.DefaultValue = (int)0;
        }

        public InputRow NewInputRow()
        {
            return (InputRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new InputRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(InputRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class LMEQDataTable : TypedTableBase<LMEQRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnLMTIKey;

        public LMEQDataTable()
        {
            TableName = "LMEQ";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal LMEQDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn LMTIKeyColumn => columnLMTIKey;

        public int Count => Rows.Count;

        public LMEQRow this[int index] => (LMEQRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (LMEQDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new LMEQDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnLMTIKey = Columns["LMTIKey"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnLMTIKey = new DataColumn("LMTIKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnLMTIKey);
            Constraints.Add(new UniqueConstraint("LMEQKey1", new DataColumn[] { columnDeviceKey }, true));
            columnDeviceKey.AllowDBNull = false;
            columnDeviceKey.Unique = true;
        }

        public LMEQRow NewLMEQRow()
        {
            return (LMEQRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new LMEQRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(LMEQRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class LMEQLoadsDataTable : TypedTableBase<LMEQLoadsRow>
    {
        private DataColumn columnLMEQKey;
        private DataColumn columnLoadsKey;
        private DataColumn columnFavoritesPosition;
        private DataColumn columnPagePosition;

        public LMEQLoadsDataTable()
        {
            TableName = "LMEQLoads";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal LMEQLoadsDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn LMEQKeyColumn => columnLMEQKey;

        public DataColumn LoadsKeyColumn => columnLoadsKey;

        public DataColumn FavoritesPositionColumn => columnFavoritesPosition;

        public DataColumn PagePositionColumn => columnPagePosition;

        public int Count => Rows.Count;

        public LMEQLoadsRow this[int index] => (LMEQLoadsRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (LMEQLoadsDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new LMEQLoadsDataTable();
        }

        internal void InitVars()
        {
            columnLMEQKey = Columns["LMEQKey"];
            columnLoadsKey = Columns["LoadsKey"];
            columnFavoritesPosition = Columns["FavoritesPosition"];
            columnPagePosition = Columns["PagePosition"];
        }

        private void InitClass()
        {
            columnLMEQKey = new DataColumn("LMEQKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnLMEQKey);
            columnLoadsKey = new DataColumn("LoadsKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnLoadsKey);
            columnFavoritesPosition = new DataColumn("FavoritesPosition", typeof(int), null, MappingType.Element);
            Columns.Add(columnFavoritesPosition);
            columnPagePosition = new DataColumn("PagePosition", typeof(int), null, MappingType.Element);
            Columns.Add(columnPagePosition);
            columnFavoritesPosition.DefaultValue = (int)0;
            columnPagePosition.DefaultValue = (int)0;
        }

        public LMEQLoadsRow NewLMEQLoadsRow()
        {
            return (LMEQLoadsRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new LMEQLoadsRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(LMEQLoadsRow);
        }

        public void RemoveLMEQLoadsRow(LMEQLoadsRow row)
        {
            Rows.Remove(row);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class LMEQSceneDataTable : TypedTableBase<LMEQSceneRow>
    {
        private DataColumn columnLMEQKey;
        private DataColumn columnSceneKey;

        public LMEQSceneDataTable()
        {
            TableName = "LMEQScene";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal LMEQSceneDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn LMEQKeyColumn => columnLMEQKey;

        public DataColumn SceneKeyColumn => columnSceneKey;

        public int Count => Rows.Count;

        public LMEQSceneRow this[int index] => (LMEQSceneRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (LMEQSceneDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new LMEQSceneDataTable();
        }

        internal void InitVars()
        {
            columnLMEQKey = Columns["LMEQKey"];
            columnSceneKey = Columns["SceneKey"];
        }

        private void InitClass()
        {
            columnLMEQKey = new DataColumn("LMEQKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnLMEQKey);
            columnSceneKey = new DataColumn("SceneKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnSceneKey);
        }

        public LMEQSceneRow NewLMEQSceneRow()
        {
            return (LMEQSceneRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new LMEQSceneRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(LMEQSceneRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class LMEQGroupDataTable : TypedTableBase<LMEQGroupRow>
    {
        private DataColumn columnLMEQKey;
        private DataColumn columnGroupKey;
        private DataColumn columnFavoritesPosition;
        private DataColumn columnPagePosition;

        public LMEQGroupDataTable()
        {
            TableName = "LMEQGroup";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal LMEQGroupDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn LMEQKeyColumn => columnLMEQKey;

        public DataColumn GroupKeyColumn => columnGroupKey;

        public DataColumn FavoritesPositionColumn => columnFavoritesPosition;

        public DataColumn PagePositionColumn => columnPagePosition;

        public int Count => Rows.Count;

        public LMEQGroupRow this[int index] => (LMEQGroupRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (LMEQGroupDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new LMEQGroupDataTable();
        }

        internal void InitVars()
        {
            columnLMEQKey = Columns["LMEQKey"];
            columnGroupKey = Columns["GroupKey"];
            columnFavoritesPosition = Columns["FavoritesPosition"];
            columnPagePosition = Columns["PagePosition"];
        }

        private void InitClass()
        {
            columnLMEQKey = new DataColumn("LMEQKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnLMEQKey);
            columnGroupKey = new DataColumn("GroupKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnGroupKey);
            columnFavoritesPosition = new DataColumn("FavoritesPosition", typeof(int), null, MappingType.Element);
            Columns.Add(columnFavoritesPosition);
            columnPagePosition = new DataColumn("PagePosition", typeof(int), null, MappingType.Element);
            Columns.Add(columnPagePosition);
            columnFavoritesPosition.DefaultValue = (int)0;
            columnPagePosition.DefaultValue = (int)0;
        }

        public LMEQGroupRow NewLMEQGroupRow()
        {
            return (LMEQGroupRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new LMEQGroupRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(LMEQGroupRow);
        }

        public void RemoveLMEQGroupRow(LMEQGroupRow row)
        {
            Rows.Remove(row);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class DaylightingDataTable : TypedTableBase<DaylightingRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnGroupKey;
        private DataColumn columnCanSceneDisable;
        private DataColumn columnIsFollowAfterHours;
        private DataColumn columnMinimumCOVUpdateX10;
        private DataColumn columnMinimumTimeUpdate;
        private DataColumn columnLminFootCandleRange;
        private DataColumn columnControlMode;
        private DataColumn columnIsHoldOff;
        private DataColumn columnIsOverrideAllowed;
        private DataColumn columnOverrideTimeout;
        private DataColumn columnZoneCount;
        private DataColumn columnMinimumCOVUpdate;
        private DataColumn columnIsActive;

        public DaylightingDataTable()
        {
            TableName = "Daylighting";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal DaylightingDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn GroupKeyColumn => columnGroupKey;

        public DataColumn CanSceneDisableColumn => columnCanSceneDisable;

        public DataColumn IsFollowAfterHoursColumn => columnIsFollowAfterHours;

        public DataColumn MinimumCOVUpdateX10Column => columnMinimumCOVUpdateX10;

        public DataColumn MinimumTimeUpdateColumn => columnMinimumTimeUpdate;

        public DataColumn LminFootCandleRangeColumn => columnLminFootCandleRange;

        public DataColumn ControlModeColumn => columnControlMode;

        public DataColumn IsHoldOffColumn => columnIsHoldOff;

        public DataColumn IsOverrideAllowedColumn => columnIsOverrideAllowed;

        public DataColumn OverrideTimeoutColumn => columnOverrideTimeout;

        public DataColumn ZoneCountColumn => columnZoneCount;

        public DataColumn MinimumCOVUpdateColumn => columnMinimumCOVUpdate;

        public DataColumn IsActiveColumn => columnIsActive;

        public int Count => Rows.Count;

        public DaylightingRow this[int index] => (DaylightingRow)Rows[index];

        public void AddDaylightingRow(DaylightingRow row)
        {
            Rows.Add(row);
        }

        public override DataTable Clone()
        {
            var clone = (DaylightingDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new DaylightingDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnGroupKey = Columns["GroupKey"];
            columnCanSceneDisable = Columns["CanSceneDisable"];
            columnIsFollowAfterHours = Columns["IsFollowAfterHours"];
            columnMinimumCOVUpdateX10 = Columns["MinimumCOVUpdateX10"];
            columnMinimumTimeUpdate = Columns["MinimumTimeUpdate"];
            columnLminFootCandleRange = Columns["LminFootCandleRange"];
            columnControlMode = Columns["ControlMode"];
            columnIsHoldOff = Columns["IsHoldOff"];
            columnIsOverrideAllowed = Columns["IsOverrideAllowed"];
            columnOverrideTimeout = Columns["OverrideTimeout"];
            columnZoneCount = Columns["ZoneCount"];
            columnMinimumCOVUpdate = Columns["MinimumCOVUpdate"];
            columnIsActive = Columns["IsActive"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnGroupKey = new DataColumn("GroupKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnGroupKey);
            columnCanSceneDisable = new DataColumn("CanSceneDisable", typeof(bool), null, MappingType.Element);
            Columns.Add(columnCanSceneDisable);
            columnIsFollowAfterHours = new DataColumn("IsFollowAfterHours", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsFollowAfterHours);
            columnMinimumCOVUpdateX10 = new DataColumn("MinimumCOVUpdateX10", typeof(ushort), null, MappingType.Element);
            Columns.Add(columnMinimumCOVUpdateX10);
            columnMinimumTimeUpdate = new DataColumn("MinimumTimeUpdate", typeof(byte), null, MappingType.Element);
            Columns.Add(columnMinimumTimeUpdate);
            columnLminFootCandleRange = new DataColumn("LminFootCandleRange", typeof(int), null, MappingType.Element);
            Columns.Add(columnLminFootCandleRange);
            columnControlMode = new DataColumn("ControlMode", typeof(int), null, MappingType.Element);
            Columns.Add(columnControlMode);
            columnIsHoldOff = new DataColumn("IsHoldOff", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsHoldOff);
            columnIsOverrideAllowed = new DataColumn("IsOverrideAllowed", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsOverrideAllowed);
            columnOverrideTimeout = new DataColumn("OverrideTimeout", typeof(byte), null, MappingType.Element);
            Columns.Add(columnOverrideTimeout);
            columnZoneCount = new DataColumn("ZoneCount", typeof(byte), null, MappingType.Element);
            Columns.Add(columnZoneCount);
            columnMinimumCOVUpdate = new DataColumn("MinimumCOVUpdate", typeof(double), null, MappingType.Element);
            Columns.Add(columnMinimumCOVUpdate);
            columnIsActive = new DataColumn("IsActive", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsActive);
            Constraints.Add(new UniqueConstraint("DaylightingKey1", new DataColumn[] { columnDeviceKey }, true));
            columnDeviceKey.AllowDBNull = false;
            columnDeviceKey.Unique = true;
            columnLminFootCandleRange.DefaultValue = (int)0;
            columnControlMode.DefaultValue = (int)0;
            columnMinimumCOVUpdate.DefaultValue = (double)0;
            columnIsActive.DefaultValue = false;
        }

        public DaylightingRow NewDaylightingRow()
        {
            return (DaylightingRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new DaylightingRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(DaylightingRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class DaylightingZoneDataTable : TypedTableBase<DaylightingZoneRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnKey;
        private DataColumn columnZoneId;
        private DataColumn columnOnSetpointX10;
        private DataColumn columnOffSetpoint;
        private DataColumn columnOnSetpointDelay;
        private DataColumn columnOffSetpointDelay;
        private DataColumn columnSetpointELMultiplierX10;

        public DaylightingZoneDataTable()
        {
            TableName = "DaylightingZone";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal DaylightingZoneDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn KeyColumn => columnKey;

        public DataColumn ZoneIdColumn => columnZoneId;

        public DataColumn OnSetpointX10Column => columnOnSetpointX10;

        public DataColumn OffSetpointColumn => columnOffSetpoint;

        public DataColumn OnSetpointDelayColumn => columnOnSetpointDelay;

        public DataColumn OffSetpointDelayColumn => columnOffSetpointDelay;

        public DataColumn SetpointELMultiplierX10Column => columnSetpointELMultiplierX10;

        public int Count => Rows.Count;

        public DaylightingZoneRow this[int index] => (DaylightingZoneRow)Rows[index];

        public DaylightingZoneRow FindByKey(int Key)
        {
            return (DaylightingZoneRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (DaylightingZoneDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new DaylightingZoneDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnKey = Columns["Key"];
            columnZoneId = Columns["ZoneId"];
            columnOnSetpointX10 = Columns["OnSetpointX10"];
            columnOffSetpoint = Columns["OffSetpoint"];
            columnOnSetpointDelay = Columns["OnSetpointDelay"];
            columnOffSetpointDelay = Columns["OffSetpointDelay"];
            columnSetpointELMultiplierX10 = Columns["SetpointELMultiplierX10"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            columnZoneId = new DataColumn("ZoneId", typeof(byte), null, MappingType.Element);
            Columns.Add(columnZoneId);
            columnOnSetpointX10 = new DataColumn("OnSetpointX10", typeof(ushort), null, MappingType.Element);
            Columns.Add(columnOnSetpointX10);
            columnOffSetpoint = new DataColumn("OffSetpoint", typeof(ushort), null, MappingType.Element);
            Columns.Add(columnOffSetpoint);
            columnOnSetpointDelay = new DataColumn("OnSetpointDelay", typeof(byte), null, MappingType.Element);
            Columns.Add(columnOnSetpointDelay);
            columnOffSetpointDelay = new DataColumn("OffSetpointDelay", typeof(byte), null, MappingType.Element);
            Columns.Add(columnOffSetpointDelay);
            columnSetpointELMultiplierX10 = new DataColumn("SetpointELMultiplierX10", typeof(byte), null, MappingType.Element);
            Columns.Add(columnSetpointELMultiplierX10);
            Constraints.Add(new UniqueConstraint("DaylightingZoneKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
            columnZoneId.DefaultValue = (byte)0;
            columnOnSetpointX10.DefaultValue = (ushort)0;
            columnOffSetpoint.DefaultValue = (ushort)0;
            columnOnSetpointDelay.DefaultValue = (byte)0;
            columnOffSetpointDelay.DefaultValue = (byte)0;
            columnSetpointELMultiplierX10.DefaultValue = (byte)0;
        }

        public DaylightingZoneRow NewDaylightingZoneRow()
        {
            return (DaylightingZoneRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new DaylightingZoneRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(DaylightingZoneRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class LMLS600DataTable : TypedTableBase<LMLS600Row>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnParamFailLoadKey;
        private DataColumn columnSensorFailLoadKey;
        private DataColumn columnMinimumCOVUpdateX10Secondary;
        private DataColumn columnMinimumTimeUpdateSecondary;
        private DataColumn columnRecommThresh;
        private DataColumn columnRecommTimeDelay;
        private DataColumn columnDiagnosticFlags;
        private DataColumn columnDimSetPtPercent;
        private DataColumn columnOnSetPtPercent;
        private DataColumn columnLoopCorrThreshAbs;
        private DataColumn columnLoopCorrThreshRel;
        private DataColumn columnIsOpenLoopOnly;
        private DataColumn columnParamFailThreshPer;

        public LMLS600DataTable()
        {
            TableName = "LMLS600";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal LMLS600DataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn ParamFailLoadKeyColumn => columnParamFailLoadKey;

        public DataColumn SensorFailLoadKeyColumn => columnSensorFailLoadKey;

        public DataColumn MinimumCOVUpdateX10SecondaryColumn => columnMinimumCOVUpdateX10Secondary;

        public DataColumn MinimumTimeUpdateSecondaryColumn => columnMinimumTimeUpdateSecondary;

        public DataColumn RecommThreshColumn => columnRecommThresh;

        public DataColumn RecommTimeDelayColumn => columnRecommTimeDelay;

        public DataColumn DiagnosticFlagsColumn => columnDiagnosticFlags;

        public DataColumn DimSetPtPercentColumn => columnDimSetPtPercent;

        public DataColumn OnSetPtPercentColumn => columnOnSetPtPercent;

        public DataColumn LoopCorrThreshAbsColumn => columnLoopCorrThreshAbs;

        public DataColumn LoopCorrThreshRelColumn => columnLoopCorrThreshRel;

        public DataColumn IsOpenLoopOnlyColumn => columnIsOpenLoopOnly;

        public DataColumn ParamFailThreshPerColumn => columnParamFailThreshPer;

        public int Count => Rows.Count;

        public LMLS600Row this[int index] => (LMLS600Row)Rows[index];

        public override DataTable Clone()
        {
            var clone = (LMLS600DataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new LMLS600DataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnParamFailLoadKey = Columns["ParamFailLoadKey"];
            columnSensorFailLoadKey = Columns["SensorFailLoadKey"];
            columnMinimumCOVUpdateX10Secondary = Columns["MinimumCOVUpdateX10Secondary"];
            columnMinimumTimeUpdateSecondary = Columns["MinimumTimeUpdateSecondary"];
            columnRecommThresh = Columns["RecommThresh"];
            columnRecommTimeDelay = Columns["RecommTimeDelay"];
            columnDiagnosticFlags = Columns["DiagnosticFlags"];
            columnDimSetPtPercent = Columns["DimSetPtPercent"];
            columnOnSetPtPercent = Columns["OnSetPtPercent"];
            columnLoopCorrThreshAbs = Columns["LoopCorrThreshAbs"];
            columnLoopCorrThreshRel = Columns["LoopCorrThreshRel"];
            columnIsOpenLoopOnly = Columns["IsOpenLoopOnly"];
            columnParamFailThreshPer = Columns["ParamFailThreshPer"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnParamFailLoadKey = new DataColumn("ParamFailLoadKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnParamFailLoadKey);
            columnSensorFailLoadKey = new DataColumn("SensorFailLoadKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnSensorFailLoadKey);
            columnMinimumCOVUpdateX10Secondary = new DataColumn("MinimumCOVUpdateX10Secondary", typeof(ushort), null, MappingType.Element);
            Columns.Add(columnMinimumCOVUpdateX10Secondary);
            columnMinimumTimeUpdateSecondary = new DataColumn("MinimumTimeUpdateSecondary", typeof(byte), null, MappingType.Element);
            Columns.Add(columnMinimumTimeUpdateSecondary);
            columnRecommThresh = new DataColumn("RecommThresh", typeof(byte), null, MappingType.Element);
            Columns.Add(columnRecommThresh);
            columnRecommTimeDelay = new DataColumn("RecommTimeDelay", typeof(byte), null, MappingType.Element);
            Columns.Add(columnRecommTimeDelay);
            columnDiagnosticFlags = new DataColumn("DiagnosticFlags", typeof(byte), null, MappingType.Element);
            Columns.Add(columnDiagnosticFlags);
            columnDimSetPtPercent = new DataColumn("DimSetPtPercent", typeof(byte), null, MappingType.Element);
            Columns.Add(columnDimSetPtPercent);
            columnOnSetPtPercent = new DataColumn("OnSetPtPercent", typeof(byte), null, MappingType.Element);
            Columns.Add(columnOnSetPtPercent);
            columnLoopCorrThreshAbs = new DataColumn("LoopCorrThreshAbs", typeof(byte), null, MappingType.Element);
            Columns.Add(columnLoopCorrThreshAbs);
            columnLoopCorrThreshRel = new DataColumn("LoopCorrThreshRel", typeof(byte), null, MappingType.Element);
            Columns.Add(columnLoopCorrThreshRel);
            columnIsOpenLoopOnly = new DataColumn("IsOpenLoopOnly", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsOpenLoopOnly);
            columnParamFailThreshPer = new DataColumn("ParamFailThreshPer", typeof(byte), null, MappingType.Element);
            Columns.Add(columnParamFailThreshPer);
            columnMinimumCOVUpdateX10Secondary.DefaultValue = (ushort)0;
            columnMinimumTimeUpdateSecondary.DefaultValue = (byte)0;
            columnRecommThresh.DefaultValue = (byte)0;
            columnRecommTimeDelay.DefaultValue = (byte)0;
            columnDiagnosticFlags.DefaultValue = (byte)0;
            columnDimSetPtPercent.DefaultValue = (byte)0;
            columnOnSetPtPercent.DefaultValue = (byte)0;
            columnLoopCorrThreshAbs.DefaultValue = (byte)0;
            columnLoopCorrThreshRel.DefaultValue = (byte)0;
            columnIsOpenLoopOnly.DefaultValue = false;
            columnParamFailThreshPer.DefaultValue = (byte)0;
        }

        public LMLS600Row NewLMLS600Row()
        {
            return (LMLS600Row)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new LMLS600Row(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(LMLS600Row);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class SensorDataTable : TypedTableBase<SensorRow>
    {
        private DataColumn columnDeviceKey;

        public SensorDataTable()
        {
            TableName = "Sensor";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal SensorDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public int Count => Rows.Count;

        public SensorRow this[int index] => (SensorRow)Rows[index];

        public void AddSensorRow(SensorRow row)
        {
            Rows.Add(row);
        }

        public override DataTable Clone()
        {
            var clone = (SensorDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new SensorDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            Constraints.Add(new UniqueConstraint("SensorKey1", new DataColumn[] { columnDeviceKey }, true));
            columnDeviceKey.AllowDBNull = false;
            columnDeviceKey.Unique = true;
        }

        public SensorRow NewSensorRow()
        {
            return (SensorRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new SensorRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(SensorRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class SensorInputDataTable : TypedTableBase<SensorInputRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnKey;
        private DataColumn columnInputType;
        private DataColumn columnIsFollowAfterHours;
        private DataColumn columnDetectionLEDs;
        private DataColumn columnIsLoadTracking;
        private DataColumn columnIsPresetOnLNZ;
        private DataColumn columnIsPresetOffRelinquish;
        private DataColumn columnPresetValueOff;
        private DataColumn columnPresetValueOn;

        public SensorInputDataTable()
        {
            TableName = "SensorInput";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal SensorInputDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn KeyColumn => columnKey;

        public DataColumn InputTypeColumn => columnInputType;

        public DataColumn IsFollowAfterHoursColumn => columnIsFollowAfterHours;

        public DataColumn DetectionLEDsColumn => columnDetectionLEDs;

        public DataColumn IsLoadTrackingColumn => columnIsLoadTracking;

        public DataColumn IsPresetOnLNZColumn => columnIsPresetOnLNZ;

        public DataColumn IsPresetOffRelinquishColumn => columnIsPresetOffRelinquish;

        public DataColumn PresetValueOffColumn => columnPresetValueOff;

        public DataColumn PresetValueOnColumn => columnPresetValueOn;

        public int Count => Rows.Count;

        public SensorInputRow this[int index] => (SensorInputRow)Rows[index];

        public void AddSensorInputRow(SensorInputRow row)
        {
            Rows.Add(row);
        }

        public SensorInputRow FindByKey(int Key)
        {
            return (SensorInputRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (SensorInputDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new SensorInputDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnKey = Columns["Key"];
            columnInputType = Columns["InputType"];
            columnIsFollowAfterHours = Columns["IsFollowAfterHours"];
            columnDetectionLEDs = Columns["DetectionLEDs"];
            columnIsLoadTracking = Columns["IsLoadTracking"];
            columnIsPresetOnLNZ = Columns["IsPresetOnLNZ"];
            columnIsPresetOffRelinquish = Columns["IsPresetOffRelinquish"];
            columnPresetValueOff = Columns["PresetValueOff"];
            columnPresetValueOn = Columns["PresetValueOn"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            columnInputType = new DataColumn("InputType", typeof(int), null, MappingType.Element);
            Columns.Add(columnInputType);
            columnIsFollowAfterHours = new DataColumn("IsFollowAfterHours", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsFollowAfterHours);
            columnDetectionLEDs = new DataColumn("DetectionLEDs", typeof(bool), null, MappingType.Element);
            Columns.Add(columnDetectionLEDs);
            columnIsLoadTracking = new DataColumn("IsLoadTracking", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsLoadTracking);
            columnIsPresetOnLNZ = new DataColumn("IsPresetOnLNZ", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsPresetOnLNZ);
            columnIsPresetOffRelinquish = new DataColumn("IsPresetOffRelinquish", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsPresetOffRelinquish);
            columnPresetValueOff = new DataColumn("PresetValueOff", typeof(byte), null, MappingType.Element);
            Columns.Add(columnPresetValueOff);
            columnPresetValueOn = new DataColumn("PresetValueOn", typeof(byte), null, MappingType.Element);
            Columns.Add(columnPresetValueOn);
            Constraints.Add(new UniqueConstraint("SensorInputKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
            columnInputType.DefaultValue = (int)0;
            columnIsFollowAfterHours.DefaultValue = false;
            columnDetectionLEDs.DefaultValue = false;
            columnIsLoadTracking.DefaultValue = false;
            columnIsPresetOnLNZ.DefaultValue = false;
            columnIsPresetOffRelinquish.DefaultValue = false;
            columnPresetValueOff.DefaultValue = (byte)0;
            columnPresetValueOn.DefaultValue = (byte)0;
        }

        public SensorInputRow NewSensorInputRow()
        {
            return (SensorInputRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new SensorInputRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(SensorInputRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class SensorProfileDataTable : TypedTableBase<SensorProfileRow>
    {
        private DataColumn columnSensorKey;
        private DataColumn columnProfileKey;
        private DataColumn columnInputType;

        public SensorProfileDataTable()
        {
            TableName = "SensorProfile";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal SensorProfileDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn SensorKeyColumn => columnSensorKey;

        public DataColumn ProfileKeyColumn => columnProfileKey;

        public DataColumn InputTypeColumn => columnInputType;

        public int Count => Rows.Count;

        public SensorProfileRow this[int index] => (SensorProfileRow)Rows[index];

        public void AddSensorProfileRow(SensorProfileRow row)
        {
            Rows.Add(row);
        }

        public override DataTable Clone()
        {
            var clone = (SensorProfileDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new SensorProfileDataTable();
        }

        internal void InitVars()
        {
            columnSensorKey = Columns["SensorKey"];
            columnProfileKey = Columns["ProfileKey"];
            columnInputType = Columns["InputType"];
        }

        private void InitClass()
        {
            columnSensorKey = new DataColumn("SensorKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnSensorKey);
            columnProfileKey = new DataColumn("ProfileKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnProfileKey);
            columnInputType = new DataColumn("InputType", typeof(int), null, MappingType.Element);
            Columns.Add(columnInputType);
            columnInputType.DefaultValue = (int)0;
        }

        public SensorProfileRow NewSensorProfileRow()
        {
            return (SensorProfileRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new SensorProfileRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(SensorProfileRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class SensorOperatingModeDataTable : TypedTableBase<SensorOperatingModeRow>
    {
        private DataColumn columnSensorKey;
        private DataColumn columnTimeDelay;
        private DataColumn columnOperatingMode;
        private DataColumn columnDetectionTrigger;
        private DataColumn columnDetectionRetrigger;
        private DataColumn columnIsWalkThruMode;
        private DataColumn columnIsNormalHour;
        private DataColumn columnIsOverridden;
        private DataColumn columnUsSensitivity;
        private DataColumn columnPirSensitivity;

        public SensorOperatingModeDataTable()
        {
            TableName = "SensorOperatingMode";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal SensorOperatingModeDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn SensorKeyColumn => columnSensorKey;

        public DataColumn TimeDelayColumn => columnTimeDelay;

        public DataColumn OperatingModeColumn => columnOperatingMode;

        public DataColumn DetectionTriggerColumn => columnDetectionTrigger;

        public DataColumn DetectionRetriggerColumn => columnDetectionRetrigger;

        public DataColumn IsWalkThruModeColumn => columnIsWalkThruMode;

        public DataColumn IsNormalHourColumn => columnIsNormalHour;

        public DataColumn IsOverriddenColumn => columnIsOverridden;

        public DataColumn UsSensitivityColumn => columnUsSensitivity;

        public DataColumn PirSensitivityColumn => columnPirSensitivity;

        public int Count => Rows.Count;

        public SensorOperatingModeRow this[int index] => (SensorOperatingModeRow)Rows[index];

        public void AddSensorOperatingModeRow(SensorOperatingModeRow row)
        {
            Rows.Add(row);
        }

        public override DataTable Clone()
        {
            var clone = (SensorOperatingModeDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new SensorOperatingModeDataTable();
        }

        internal void InitVars()
        {
            columnSensorKey = Columns["SensorKey"];
            columnTimeDelay = Columns["TimeDelay"];
            columnOperatingMode = Columns["OperatingMode"];
            columnDetectionTrigger = Columns["DetectionTrigger"];
            columnDetectionRetrigger = Columns["DetectionRetrigger"];
            columnIsWalkThruMode = Columns["IsWalkThruMode"];
            columnIsNormalHour = Columns["IsNormalHour"];
            columnIsOverridden = Columns["IsOverridden"];
            columnUsSensitivity = Columns["UsSensitivity"];
            columnPirSensitivity = Columns["PirSensitivity"];
        }

        private void InitClass()
        {
            columnSensorKey = new DataColumn("SensorKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnSensorKey);
            columnTimeDelay = new DataColumn("TimeDelay", typeof(byte), null, MappingType.Element);
            Columns.Add(columnTimeDelay);
            columnOperatingMode = new DataColumn("OperatingMode", typeof(int), null, MappingType.Element);
            Columns.Add(columnOperatingMode);
            columnDetectionTrigger = new DataColumn("DetectionTrigger", typeof(int), null, MappingType.Element);
            Columns.Add(columnDetectionTrigger);
            columnDetectionRetrigger = new DataColumn("DetectionRetrigger", typeof(int), null, MappingType.Element);
            Columns.Add(columnDetectionRetrigger);
            columnIsWalkThruMode = new DataColumn("IsWalkThruMode", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsWalkThruMode);
            columnIsNormalHour = new DataColumn("IsNormalHour", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsNormalHour);
            columnIsOverridden = new DataColumn("IsOverridden", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsOverridden);
            columnUsSensitivity = new DataColumn("UsSensitivity", typeof(byte), null, MappingType.Element);
            Columns.Add(columnUsSensitivity);
            columnPirSensitivity = new DataColumn("PirSensitivity", typeof(byte), null, MappingType.Element);
            Columns.Add(columnPirSensitivity);
            columnTimeDelay.DefaultValue = (byte)0;
            columnOperatingMode.DefaultValue = (int)0;
            columnDetectionTrigger.DefaultValue = (int)0;
            columnDetectionRetrigger.DefaultValue = (int)0;
            columnIsNormalHour.DefaultValue = false;
        }

        public SensorOperatingModeRow NewSensorOperatingModeRow()
        {
            return (SensorOperatingModeRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new SensorOperatingModeRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(SensorOperatingModeRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class SceneSensorDataTable : TypedTableBase<SceneSensorRow>
    {
        private DataColumn columnSensorKey;
        private DataColumn columnSceneKey;

        public SceneSensorDataTable()
        {
            TableName = "SceneSensor";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal SceneSensorDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn SensorKeyColumn => columnSensorKey;

        public DataColumn SceneKeyColumn => columnSceneKey;

        public int Count => Rows.Count;

        public SceneSensorRow this[int index] => (SceneSensorRow)Rows[index];

        public void AddSceneSensorRow(SceneSensorRow row)
        {
            Rows.Add(row);
        }

        public override DataTable Clone()
        {
            var clone = (SceneSensorDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new SceneSensorDataTable();
        }

        internal void InitVars()
        {
            columnSensorKey = Columns["SensorKey"];
            columnSceneKey = Columns["SceneKey"];
        }

        private void InitClass()
        {
            columnSensorKey = new DataColumn("SensorKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnSensorKey);
            columnSceneKey = new DataColumn("SceneKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnSceneKey);
        }

        public SceneSensorRow NewSceneSensorRow()
        {
            return (SceneSensorRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new SceneSensorRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(SceneSensorRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class BridgeDataTable : TypedTableBase<BridgeRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnNetworkDeviceKey;
        private DataColumn columnRouterKey;
        private DataColumn columnHarnessKey;
        private DataColumn columnNetworkKey;
        private DataColumn columnNetworkPosition;
        private DataColumn columnActualMACAddress;
        private DataColumn columnNetMACAddress;
        private DataColumn columnNetMaxPrimaries;
        private DataColumn columnNetBAUDRate;
        private DataColumn columnRefreshMinutes;
        private DataColumn columnSquareFootage;

        public BridgeDataTable()
        {
            TableName = "Bridge";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal BridgeDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn NetworkDeviceKeyColumn => columnNetworkDeviceKey;

        public DataColumn RouterKeyColumn => columnRouterKey;

        public DataColumn HarnessKeyColumn => columnHarnessKey;

        public DataColumn NetworkKeyColumn => columnNetworkKey;

        public DataColumn NetworkPositionColumn => columnNetworkPosition;

        public DataColumn ActualMACAddressColumn => columnActualMACAddress;

        public DataColumn NetMACAddressColumn => columnNetMACAddress;

        public DataColumn NetMaxPrimariesColumn => columnNetMaxPrimaries;

        public DataColumn NetBAUDRateColumn => columnNetBAUDRate;

        public DataColumn RefreshMinutesColumn => columnRefreshMinutes;

        public DataColumn SquareFootageColumn => columnSquareFootage;

        public int Count => Rows.Count;

        public BridgeRow this[int index] => (BridgeRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (BridgeDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new BridgeDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnNetworkDeviceKey = Columns["NetworkDeviceKey"];
            columnRouterKey = Columns["RouterKey"];
            columnHarnessKey = Columns["HarnessKey"];
            columnNetworkKey = Columns["NetworkKey"];
            columnNetworkPosition = Columns["NetworkPosition"];
            columnActualMACAddress = Columns["ActualMACAddress"];
            columnNetMACAddress = Columns["NetMACAddress"];
            columnNetMaxPrimaries = Columns["NetMaxPrimaries"];
            columnNetBAUDRate = Columns["NetBAUDRate"];
            columnRefreshMinutes = Columns["RefreshMinutes"];
            columnSquareFootage = Columns["SquareFootage"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnNetworkDeviceKey = new DataColumn("NetworkDeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnNetworkDeviceKey);
            columnRouterKey = new DataColumn("RouterKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnRouterKey);
            columnHarnessKey = new DataColumn("HarnessKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnHarnessKey);
            columnNetworkKey = new DataColumn("NetworkKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnNetworkKey);
            columnNetworkPosition = new DataColumn("NetworkPosition", typeof(int), null, MappingType.Element);
            Columns.Add(columnNetworkPosition);
            columnActualMACAddress = new DataColumn("ActualMACAddress", typeof(byte), null, MappingType.Element);
            Columns.Add(columnActualMACAddress);
            columnNetMACAddress = new DataColumn("NetMACAddress", typeof(byte), null, MappingType.Element);
            Columns.Add(columnNetMACAddress);
            columnNetMaxPrimaries = new DataColumn("NetMaxPrimaries", typeof(byte), null, MappingType.Element);
            Columns.Add(columnNetMaxPrimaries);
            columnNetBAUDRate = new DataColumn("NetBAUDRate", typeof(int), null, MappingType.Element);
            Columns.Add(columnNetBAUDRate);
            columnRefreshMinutes = new DataColumn("RefreshMinutes", typeof(byte), null, MappingType.Element);
            Columns.Add(columnRefreshMinutes);
            columnSquareFootage = new DataColumn("SquareFootage", typeof(ushort), null, MappingType.Element);
            Columns.Add(columnSquareFootage);
            Constraints.Add(new UniqueConstraint("BridgeKey1", new DataColumn[] { columnDeviceKey }, true));
            columnDeviceKey.AllowDBNull = false;
            columnDeviceKey.Unique = true;
            columnNetworkPosition.DefaultValue = (int)0;
            columnActualMACAddress.DefaultValue = (byte)0;
            columnNetMACAddress.DefaultValue = (byte)0;
            columnNetMaxPrimaries.DefaultValue = (byte)0;
            columnNetBAUDRate.DefaultValue = (int)0;
            columnRefreshMinutes.DefaultValue = (byte)0;
            columnSquareFootage.DefaultValue = (ushort)0;
        }

        public BridgeRow NewBridgeRow()
        {
            return (BridgeRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new BridgeRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(BridgeRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class DeviceSlotDataTable : TypedTableBase<DeviceSlotRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnGroupKey;

        public DeviceSlotDataTable()
        {
            TableName = "DeviceSlot";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal DeviceSlotDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn GroupKeyColumn => columnGroupKey;

        public int Count => Rows.Count;

        public DeviceSlotRow this[int index] => (DeviceSlotRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (DeviceSlotDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new DeviceSlotDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnGroupKey = Columns["GroupKey"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnGroupKey = new DataColumn("GroupKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnGroupKey);
        }

        public DeviceSlotRow NewDeviceSlotRow()
        {
            return (DeviceSlotRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new DeviceSlotRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(DeviceSlotRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class EventDataTable : TypedTableBase<EventRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnGroupKey;
        private DataColumn columnSceneKey;
        private DataColumn columnKey;
        private DataColumn columnDescr;
        private DataColumn columnSlot;
        private DataColumn columnAct;
        private DataColumn columnPri;
        private DataColumn columnHour;
        private DataColumn columnMin;
        private DataColumn columnHo1;
        private DataColumn columnMo2;
        private DataColumn columnTu3;
        private DataColumn columnWe4;
        private DataColumn columnTh5;
        private DataColumn columnFr6;
        private DataColumn columnSa7;
        private DataColumn columnSu8;

        public EventDataTable()
        {
            TableName = "Event";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal EventDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn GroupKeyColumn => columnGroupKey;

        public DataColumn SceneKeyColumn => columnSceneKey;

        public DataColumn KeyColumn => columnKey;

        public DataColumn DescrColumn => columnDescr;

        public DataColumn SlotColumn => columnSlot;

        public DataColumn ActColumn => columnAct;

        public DataColumn PriColumn => columnPri;

        public DataColumn HourColumn => columnHour;

        public DataColumn MinColumn => columnMin;

        public DataColumn Ho1Column => columnHo1;

        public DataColumn Mo2Column => columnMo2;

        public DataColumn Tu3Column => columnTu3;

        public DataColumn We4Column => columnWe4;

        public DataColumn Th5Column => columnTh5;

        public DataColumn Fr6Column => columnFr6;

        public DataColumn Sa7Column => columnSa7;

        public DataColumn Su8Column => columnSu8;

        public int Count => Rows.Count;

        public EventRow this[int index] => (EventRow)Rows[index];

        public EventRow FindByKey(int Key)
        {
            return (EventRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (EventDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new EventDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnGroupKey = Columns["GroupKey"];
            columnSceneKey = Columns["SceneKey"];
            columnKey = Columns["Key"];
            columnDescr = Columns["Descr"];
            columnSlot = Columns["Slot"];
            columnAct = Columns["Act"];
            columnPri = Columns["Pri"];
            columnHour = Columns["Hour"];
            columnMin = Columns["Min"];
            columnHo1 = Columns["Ho1"];
            columnMo2 = Columns["Mo2"];
            columnTu3 = Columns["Tu3"];
            columnWe4 = Columns["We4"];
            columnTh5 = Columns["Th5"];
            columnFr6 = Columns["Fr6"];
            columnSa7 = Columns["Sa7"];
            columnSu8 = Columns["Su8"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnGroupKey = new DataColumn("GroupKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnGroupKey);
            columnSceneKey = new DataColumn("SceneKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnSceneKey);
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            columnDescr = new DataColumn("Descr", typeof(string), null, MappingType.Element);
            Columns.Add(columnDescr);
            columnSlot = new DataColumn("Slot", typeof(byte), null, MappingType.Element);
            Columns.Add(columnSlot);
            columnAct = new DataColumn("Act", typeof(byte), null, MappingType.Element);
            Columns.Add(columnAct);
            columnPri = new DataColumn("Pri", typeof(byte), null, MappingType.Element);
            Columns.Add(columnPri);
            columnHour = new DataColumn("Hour", typeof(byte), null, MappingType.Element);
            Columns.Add(columnHour);
            columnMin = new DataColumn("Min", typeof(byte), null, MappingType.Element);
            Columns.Add(columnMin);
            columnHo1 = new DataColumn("Ho1", typeof(bool), null, MappingType.Element);
            Columns.Add(columnHo1);
            columnMo2 = new DataColumn("Mo2", typeof(bool), null, MappingType.Element);
            Columns.Add(columnMo2);
            columnTu3 = new DataColumn("Tu3", typeof(bool), null, MappingType.Element);
            Columns.Add(columnTu3);
            columnWe4 = new DataColumn("We4", typeof(bool), null, MappingType.Element);
            Columns.Add(columnWe4);
            columnTh5 = new DataColumn("Th5", typeof(bool), null, MappingType.Element);
            Columns.Add(columnTh5);
            columnFr6 = new DataColumn("Fr6", typeof(bool), null, MappingType.Element);
            Columns.Add(columnFr6);
            columnSa7 = new DataColumn("Sa7", typeof(bool), null, MappingType.Element);
            Columns.Add(columnSa7);
            columnSu8 = new DataColumn("Su8", typeof(bool), null, MappingType.Element);
            Columns.Add(columnSu8);
            Constraints.Add(new UniqueConstraint("EventKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
            columnSlot.DefaultValue = (byte)0;
            columnAct.DefaultValue = (byte)0;
        }

        public EventRow NewEventRow()
        {
            return (EventRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new EventRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(EventRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class AstroDataTable : TypedTableBase<AstroRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnGroupKey;
        private DataColumn columnSceneKey;
        private DataColumn columnSlot;

        public AstroDataTable()
        {
            TableName = "Astro";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal AstroDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn GroupKeyColumn => columnGroupKey;

        public DataColumn SceneKeyColumn => columnSceneKey;

        public DataColumn SlotColumn => columnSlot;

        public int Count => Rows.Count;

        public AstroRow this[int index] => (AstroRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (AstroDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new AstroDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnGroupKey = Columns["GroupKey"];
            columnSceneKey = Columns["SceneKey"];
            columnSlot = Columns["Slot"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnGroupKey = new DataColumn("GroupKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnGroupKey);
            columnSceneKey = new DataColumn("SceneKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnSceneKey);
            columnSlot = new DataColumn("Slot", typeof(byte), null, MappingType.Element);
            Columns.Add(columnSlot);
            columnSlot.DefaultValue = (byte)0;
        }

        public AstroRow NewAstroRow()
        {
            return (AstroRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new AstroRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(AstroRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class ClockDataTable : TypedTableBase<ClockRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnSyncInter;
        private DataColumn columnDSTIsAuto;
        private DataColumn columnTimeZoneId;
        private DataColumn columnWeekDayByte;
        private DataColumn columnDSTByte;
        private DataColumn columnHolidayByte;
        private DataColumn columnAlignInter;
        private DataColumn columnInterOffset;
        private DataColumn columnLat;
        private DataColumn columnLong;
        private DataColumn columnLocOffset;
        private DataColumn columnDateFormat;
        private DataColumn columnTimeFormat;
        private DataColumn columnDSTEnabled;
        private DataColumn columnBegMonth;
        private DataColumn columnBegWeek;
        private DataColumn columnBegDay;
        private DataColumn columnBegDayOfWk;
        private DataColumn columnEndMonth;
        private DataColumn columnEndWeek;
        private DataColumn columnEndDay;
        private DataColumn columnEndDayOfWk;

        public ClockDataTable()
        {
            TableName = "Clock";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal ClockDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn SyncInterColumn => columnSyncInter;

        public DataColumn DSTIsAutoColumn => columnDSTIsAuto;

        public DataColumn TimeZoneIdColumn => columnTimeZoneId;

        public DataColumn WeekDayByteColumn => columnWeekDayByte;

        public DataColumn DSTByteColumn => columnDSTByte;

        public DataColumn HolidayByteColumn => columnHolidayByte;

        public DataColumn AlignInterColumn => columnAlignInter;

        public DataColumn InterOffsetColumn => columnInterOffset;

        public DataColumn LatColumn => columnLat;

        public DataColumn LongColumn => columnLong;

        public DataColumn LocOffsetColumn => columnLocOffset;

        public DataColumn DateFormatColumn => columnDateFormat;

        public DataColumn TimeFormatColumn => columnTimeFormat;

        public DataColumn DSTEnabledColumn => columnDSTEnabled;

        public DataColumn BegMonthColumn => columnBegMonth;

        public DataColumn BegWeekColumn => columnBegWeek;

        public DataColumn BegDayColumn => columnBegDay;

        public DataColumn BegDayOfWkColumn => columnBegDayOfWk;

        public DataColumn EndMonthColumn => columnEndMonth;

        public DataColumn EndWeekColumn => columnEndWeek;

        public DataColumn EndDayColumn => columnEndDay;

        public DataColumn EndDayOfWkColumn => columnEndDayOfWk;

        public int Count => Rows.Count;

        public ClockRow this[int index] => (ClockRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (ClockDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new ClockDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnSyncInter = Columns["SyncInter"];
            columnDSTIsAuto = Columns["DSTIsAuto"];
            columnTimeZoneId = Columns["TimeZoneId"];
            columnWeekDayByte = Columns["WeekDayByte"];
            columnDSTByte = Columns["DSTByte"];
            columnHolidayByte = Columns["HolidayByte"];
            columnAlignInter = Columns["AlignInter"];
            columnInterOffset = Columns["InterOffset"];
            columnLat = Columns["Lat"];
            columnLong = Columns["Long"];
            columnLocOffset = Columns["LocOffset"];
            columnDateFormat = Columns["DateFormat"];
            columnTimeFormat = Columns["TimeFormat"];
            columnDSTEnabled = Columns["DSTEnabled"];
            columnBegMonth = Columns["BegMonth"];
            columnBegWeek = Columns["BegWeek"];
            columnBegDay = Columns["BegDay"];
            columnBegDayOfWk = Columns["BegDayOfWk"];
            columnEndMonth = Columns["EndMonth"];
            columnEndWeek = Columns["EndWeek"];
            columnEndDay = Columns["EndDay"];
            columnEndDayOfWk = Columns["EndDayOfWk"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnSyncInter = new DataColumn("SyncInter", typeof(ushort), null, MappingType.Element);
            Columns.Add(columnSyncInter);
            columnDSTIsAuto = new DataColumn("DSTIsAuto", typeof(bool), null, MappingType.Element);
            Columns.Add(columnDSTIsAuto);
            columnTimeZoneId = new DataColumn("TimeZoneId", typeof(string), null, MappingType.Element);
            Columns.Add(columnTimeZoneId);
            columnWeekDayByte = new DataColumn("WeekDayByte", typeof(byte), null, MappingType.Element);
            Columns.Add(columnWeekDayByte);
            columnDSTByte = new DataColumn("DSTByte", typeof(byte), null, MappingType.Element);
            Columns.Add(columnDSTByte);
            columnHolidayByte = new DataColumn("HolidayByte", typeof(byte), null, MappingType.Element);
            Columns.Add(columnHolidayByte);
            columnAlignInter = new DataColumn("AlignInter", typeof(byte), null, MappingType.Element);
            Columns.Add(columnAlignInter);
            columnInterOffset = new DataColumn("InterOffset", typeof(ushort), null, MappingType.Element);
            Columns.Add(columnInterOffset);
            columnLat = new DataColumn("Lat", typeof(short), null, MappingType.Element);
            Columns.Add(columnLat);
            columnLong = new DataColumn("Long", typeof(short), null, MappingType.Element);
            Columns.Add(columnLong);
            columnLocOffset = new DataColumn("LocOffset", typeof(short), null, MappingType.Element);
            Columns.Add(columnLocOffset);
            columnDateFormat = new DataColumn("DateFormat", typeof(int), null, MappingType.Element);
            Columns.Add(columnDateFormat);
            columnTimeFormat = new DataColumn("TimeFormat", typeof(int), null, MappingType.Element);
            Columns.Add(columnTimeFormat);
            columnDSTEnabled = new DataColumn("DSTEnabled", typeof(bool), null, MappingType.Element);
            Columns.Add(columnDSTEnabled);
            columnBegMonth = new DataColumn("BegMonth", typeof(byte), null, MappingType.Element);
            Columns.Add(columnBegMonth);
            columnBegWeek = new DataColumn("BegWeek", typeof(byte), null, MappingType.Element);
            Columns.Add(columnBegWeek);
            columnBegDay = new DataColumn("BegDay", typeof(byte), null, MappingType.Element);
            Columns.Add(columnBegDay);
            columnBegDayOfWk = new DataColumn("BegDayOfWk", typeof(byte), null, MappingType.Element);
            Columns.Add(columnBegDayOfWk);
            columnEndMonth = new DataColumn("EndMonth", typeof(byte), null, MappingType.Element);
            Columns.Add(columnEndMonth);
            columnEndWeek = new DataColumn("EndWeek", typeof(byte), null, MappingType.Element);
            Columns.Add(columnEndWeek);
            columnEndDay = new DataColumn("EndDay", typeof(byte), null, MappingType.Element);
            Columns.Add(columnEndDay);
            columnEndDayOfWk = new DataColumn("EndDayOfWk", typeof(byte), null, MappingType.Element);
            Columns.Add(columnEndDayOfWk);
            columnDSTIsAuto.DefaultValue = false;
            columnWeekDayByte.DefaultValue = (byte)0;
            columnDSTByte.DefaultValue = (byte)0;
            columnHolidayByte.DefaultValue = (byte)0;
            columnAlignInter.DefaultValue = (byte)0;
            columnInterOffset.DefaultValue = (ushort)0;
            columnLat.DefaultValue = (short)0;
            columnLong.DefaultValue = (short)0;
            columnDateFormat.DefaultValue = (int)0;
            columnTimeFormat.DefaultValue = (int)0;
            columnDSTEnabled.DefaultValue = false;
            columnBegMonth.DefaultValue = (byte)0;
            columnBegWeek.DefaultValue = (byte)0;
            columnBegDay.DefaultValue = (byte)0;
            columnBegDayOfWk.DefaultValue = (byte)0;
            columnEndMonth.DefaultValue = (byte)0;
            columnEndWeek.DefaultValue = (byte)0;
            columnEndDay.DefaultValue = (byte)0;
            columnEndDayOfWk.DefaultValue = (byte)0;
        }

        public ClockRow NewClockRow()
        {
            return (ClockRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new ClockRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(ClockRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class OccupyDataTable : TypedTableBase<OccupyRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnGroupKey;
        private DataColumn columnSceneKey;
        private DataColumn columnOccuActLevel;
        private DataColumn columnVacantActLevel;
        private DataColumn columnActiveDays;
        private DataColumn columnInput;
        private DataColumn columnSlot;
        private DataColumn columnOccupiedAction;
        private DataColumn columnVacantAction;
        private DataColumn columnPriority;
        private DataColumn columnOccupancySensorKey;

        public OccupyDataTable()
        {
            TableName = "Occupy";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal OccupyDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn GroupKeyColumn => columnGroupKey;

        public DataColumn SceneKeyColumn => columnSceneKey;

        public DataColumn OccuActLevelColumn => columnOccuActLevel;

        public DataColumn VacantActLevelColumn => columnVacantActLevel;

        public DataColumn ActiveDaysColumn => columnActiveDays;

        public DataColumn InputColumn => columnInput;

        public DataColumn SlotColumn => columnSlot;

        public DataColumn OccupiedActionColumn => columnOccupiedAction;

        public DataColumn VacantActionColumn => columnVacantAction;

        public DataColumn PriorityColumn => columnPriority;

        public DataColumn OccupancySensorKeyColumn => columnOccupancySensorKey;

        public int Count => Rows.Count;

        public OccupyRow this[int index] => (OccupyRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (OccupyDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new OccupyDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnGroupKey = Columns["GroupKey"];
            columnSceneKey = Columns["SceneKey"];
            columnOccuActLevel = Columns["OccuActLevel"];
            columnVacantActLevel = Columns["VacantActLevel"];
            columnActiveDays = Columns["ActiveDays"];
            columnInput = Columns["Input"];
            columnSlot = Columns["Slot"];
            columnOccupiedAction = Columns["OccupiedAction"];
            columnVacantAction = Columns["VacantAction"];
            columnPriority = Columns["Priority"];
            columnOccupancySensorKey = Columns["OccupancySensorKey"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnGroupKey = new DataColumn("GroupKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnGroupKey);
            columnSceneKey = new DataColumn("SceneKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnSceneKey);
            columnOccuActLevel = new DataColumn("OccuActLevel", typeof(byte), null, MappingType.Element);
            Columns.Add(columnOccuActLevel);
            columnVacantActLevel = new DataColumn("VacantActLevel", typeof(byte), null, MappingType.Element);
            Columns.Add(columnVacantActLevel);
            columnActiveDays = new DataColumn("ActiveDays", typeof(byte), null, MappingType.Element);
            Columns.Add(columnActiveDays);
            columnInput = new DataColumn("Input", typeof(byte), null, MappingType.Element);
            Columns.Add(columnInput);
            columnSlot = new DataColumn("Slot", typeof(byte), null, MappingType.Element);
            Columns.Add(columnSlot);
            columnOccupiedAction = new DataColumn("OccupiedAction", typeof(byte), null, MappingType.Element);
            Columns.Add(columnOccupiedAction);
            columnVacantAction = new DataColumn("VacantAction", typeof(byte), null, MappingType.Element);
            Columns.Add(columnVacantAction);
            columnPriority = new DataColumn("Priority", typeof(byte), null, MappingType.Element);
            Columns.Add(columnPriority);
            columnOccupancySensorKey = new DataColumn("OccupancySensorKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnOccupancySensorKey);
            columnActiveDays.DefaultValue = (byte)0;
            columnInput.DefaultValue = (byte)0;
            columnSlot.DefaultValue = (byte)0;
            columnOccupiedAction.DefaultValue = (byte)0;
            columnVacantAction.DefaultValue = (byte)0;
            columnPriority.DefaultValue = (byte)0;
        }

        public OccupyRow NewOccupyRow()
        {
            return (OccupyRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new OccupyRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(OccupyRow);
        }
    }

    public delegate void CCTScheduleRowChangeEventHandler(object sender, CCTScheduleRowChangeEvent e);

    public class CCTScheduleRowChangeEvent : EventArgs
    {
        public CCTScheduleRowChangeEvent(CCTScheduleRow row, DataRowAction action)
        {
            Row = row;
            Action = action;
        }

        public CCTScheduleRow Row { get; }

        public DataRowAction Action { get; }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class CCTEventDataTable : TypedTableBase<CCTEventRow>
    {
        private DataColumn columnScheduleKey;
        private DataColumn columnDescription;
        private DataColumn columnStartHour;
        private DataColumn columnStartMinute;
        private DataColumn columnStartOffset;
        private DataColumn columnEndHour;
        private DataColumn columnEndMinute;
        private DataColumn columnEndOffset;
        private DataColumn columnCCTLevelType;
        private DataColumn columnTargetCCT;
        private DataColumn columnTargetDLM;
        private DataColumn columnEventNumber;
        private DataColumn columnDeviceKey;
        private DataColumn columnStartTime;
        private DataColumn columnEndTime;

        public CCTEventDataTable()
        {
            TableName = "CCTEvent";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal CCTEventDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn ScheduleKeyColumn => columnScheduleKey;

        public DataColumn DescriptionColumn => columnDescription;

        public DataColumn StartHourColumn => columnStartHour;

        public DataColumn StartMinuteColumn => columnStartMinute;

        public DataColumn StartOffsetColumn => columnStartOffset;

        public DataColumn EndHourColumn => columnEndHour;

        public DataColumn EndMinuteColumn => columnEndMinute;

        public DataColumn EndOffsetColumn => columnEndOffset;

        public DataColumn CCTLevelTypeColumn => columnCCTLevelType;

        public DataColumn TargetCCTColumn => columnTargetCCT;

        public DataColumn TargetDLMColumn => columnTargetDLM;

        public DataColumn EventNumberColumn => columnEventNumber;

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn StartTimeColumn => columnStartTime;

        public DataColumn EndTimeColumn => columnEndTime;

        public int Count => Rows.Count;

        public CCTEventRow this[int index] => (CCTEventRow)Rows[index];

        public void AddCCTEventRow(CCTEventRow row)
        {
            Rows.Add(row);
        }

        public override DataTable Clone()
        {
            var clone = (CCTEventDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new CCTEventDataTable();
        }

        internal void InitVars()
        {
            columnScheduleKey = Columns["ScheduleKey"];
            columnDescription = Columns["Description"];
            columnStartHour = Columns["StartHour"];
            columnStartMinute = Columns["StartMinute"];
            columnStartOffset = Columns["StartOffset"];
            columnEndHour = Columns["EndHour"];
            columnEndMinute = Columns["EndMinute"];
            columnEndOffset = Columns["EndOffset"];
            columnCCTLevelType = Columns["CCTLevelType"];
            columnTargetCCT = Columns["TargetCCT"];
            columnTargetDLM = Columns["TargetDLM"];
            columnEventNumber = Columns["EventNumber"];
            columnDeviceKey = Columns["DeviceKey"];
            columnStartTime = Columns["StartTime"];
            columnEndTime = Columns["EndTime"];
        }

        private void InitClass()
        {
            columnScheduleKey = new DataColumn("ScheduleKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnScheduleKey);
            columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
            Columns.Add(columnDescription);
            columnStartHour = new DataColumn("StartHour", typeof(byte), null, MappingType.Element);
            Columns.Add(columnStartHour);
            columnStartMinute = new DataColumn("StartMinute", typeof(byte), null, MappingType.Element);
            Columns.Add(columnStartMinute);
            columnStartOffset = new DataColumn("StartOffset", typeof(int), null, MappingType.Element);
            Columns.Add(columnStartOffset);
            columnEndHour = new DataColumn("EndHour", typeof(byte), null, MappingType.Element);
            Columns.Add(columnEndHour);
            columnEndMinute = new DataColumn("EndMinute", typeof(byte), null, MappingType.Element);
            Columns.Add(columnEndMinute);
            columnEndOffset = new DataColumn("EndOffset", typeof(int), null, MappingType.Element);
            Columns.Add(columnEndOffset);
            columnCCTLevelType = new DataColumn("CCTLevelType", typeof(int), null, MappingType.Element);
            Columns.Add(columnCCTLevelType);
            columnTargetCCT = new DataColumn("TargetCCT", typeof(uint), null, MappingType.Element);
            Columns.Add(columnTargetCCT);
            columnTargetDLM = new DataColumn("TargetDLM", typeof(uint), null, MappingType.Element);
            Columns.Add(columnTargetDLM);
            columnEventNumber = new DataColumn("EventNumber", typeof(int), null, MappingType.Element);
            Columns.Add(columnEventNumber);
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnStartTime = new DataColumn("StartTime", typeof(DateTime), null, MappingType.Element);
            Columns.Add(columnStartTime);
            columnEndTime = new DataColumn("EndTime", typeof(DateTime), null, MappingType.Element);
            Columns.Add(columnEndTime);
            columnStartHour.DefaultValue = (byte)0;
            columnStartMinute.DefaultValue = (byte)0;
            columnStartOffset.DefaultValue = (int)0;
            columnEndHour.DefaultValue = (byte)0;
            columnEndMinute.DefaultValue = (byte)0;
            columnEndOffset.DefaultValue = (int)0;
            columnCCTLevelType.DefaultValue = (int)0;
            columnTargetCCT.DefaultValue = (uint)0;
            columnTargetDLM.DefaultValue = (uint)0;
            columnEventNumber.DefaultValue = (int)0;
        }

        public CCTEventRow NewCCTEventRow()
        {
            return (CCTEventRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new CCTEventRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(CCTEventRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class ButtonEventDataTable : TypedTableBase<ButtonEventRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnButtonKey;
        private DataColumn columnGroupKey;
        private DataColumn columnSceneKey;
        private DataColumn columnSlot;
        private DataColumn columnInput;
        private DataColumn columnOnActLevel;
        private DataColumn columnOffActLevel;
        private DataColumn columnOnAction;
        private DataColumn columnOffAction;
        private DataColumn columnActiveDays;
        private DataColumn columnPriority;

        public ButtonEventDataTable()
        {
            TableName = "ButtonEvent";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal ButtonEventDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn ButtonKeyColumn => columnButtonKey;

        public DataColumn GroupKeyColumn => columnGroupKey;

        public DataColumn SceneKeyColumn => columnSceneKey;

        public DataColumn SlotColumn => columnSlot;

        public DataColumn InputColumn => columnInput;

        public DataColumn OnActLevelColumn => columnOnActLevel;

        public DataColumn OffActLevelColumn => columnOffActLevel;

        public DataColumn OnActionColumn => columnOnAction;

        public DataColumn OffActionColumn => columnOffAction;

        public DataColumn ActiveDaysColumn => columnActiveDays;

        public DataColumn PriorityColumn => columnPriority;

        public int Count => Rows.Count;

        public ButtonEventRow this[int index] => (ButtonEventRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (ButtonEventDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new ButtonEventDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnButtonKey = Columns["ButtonKey"];
            columnGroupKey = Columns["GroupKey"];
            columnSceneKey = Columns["SceneKey"];
            columnSlot = Columns["Slot"];
            columnInput = Columns["Input"];
            columnOnActLevel = Columns["OnActLevel"];
            columnOffActLevel = Columns["OffActLevel"];
            columnOnAction = Columns["OnAction"];
            columnOffAction = Columns["OffAction"];
            columnActiveDays = Columns["ActiveDays"];
            columnPriority = Columns["Priority"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnButtonKey = new DataColumn("ButtonKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnButtonKey);
            columnGroupKey = new DataColumn("GroupKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnGroupKey);
            columnSceneKey = new DataColumn("SceneKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnSceneKey);
            columnSlot = new DataColumn("Slot", typeof(byte), null, MappingType.Element);
            Columns.Add(columnSlot);
            columnSlot.DefaultValue = (byte)0;
            columnInput = new DataColumn("Input", typeof(byte), null, MappingType.Element);
            Columns.Add(columnInput);
            columnInput.DefaultValue = (byte)0;
            columnOnActLevel = new DataColumn("OnActLevel", typeof(byte), null, MappingType.Element);
            Columns.Add(columnOnActLevel);
            columnOnActLevel.DefaultValue = (byte)0;
            columnOffActLevel = new DataColumn("OffActLevel", typeof(byte), null, MappingType.Element);
            Columns.Add(columnOffActLevel);
            columnOffActLevel.DefaultValue = (byte)0;
            columnOnAction = new DataColumn("OnAction", typeof(byte), null, MappingType.Element);
            Columns.Add(columnOnAction);
            columnOnAction.DefaultValue = (byte)0;
            columnOffAction = new DataColumn("OffAction", typeof(byte), null, MappingType.Element);
            Columns.Add(columnOffAction);
            columnOffAction.DefaultValue = (byte)0;
            columnActiveDays = new DataColumn("ActiveDays", typeof(byte), null, MappingType.Element);
            Columns.Add(columnActiveDays);
            columnActiveDays.DefaultValue = (byte)0;
            columnPriority = new DataColumn("Priority", typeof(byte), null, MappingType.Element);
            Columns.Add(columnPriority);
            columnPriority.DefaultValue = (byte)0;
        }

        public ButtonEventRow NewButtonEventRow()
        {
            return (ButtonEventRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new ButtonEventRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(ButtonEventRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class LmgsDataTable : TypedTableBase<LmgsRow>
    {
        private DataColumn columnDeviceKey;

        public LmgsDataTable()
        {
            TableName = "Lmgs";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal LmgsDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public int Count => Rows.Count;

        public LmgsRow this[int index] => (LmgsRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (LmgsDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new LmgsDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
        }

        public LmgsRow NewLmgsRow()
        {
            return (LmgsRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new LmgsRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(LmgsRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class LmgsScreenDataTable : TypedTableBase<LmgsScreenRow>
    {
        private DataColumn columnDeviceKey;

        public LmgsScreenDataTable()
        {
            TableName = "LmgsScreen";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal LmgsScreenDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public int Count => Rows.Count;

        public LmgsScreenRow this[int index] => (LmgsScreenRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (LmgsScreenDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new LmgsScreenDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
        }

        public LmgsScreenRow NewLmgsScreenRow()
        {
            return (LmgsScreenRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new LmgsScreenRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(LmgsScreenRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class ProfileDataTable : TypedTableBase<ProfileRow>
    {
        private DataColumn columnKey;
        private DataColumn columnRoomKey;
        private DataColumn columnId;

        public ProfileDataTable()
        {
            TableName = "Profile";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal ProfileDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn KeyColumn => columnKey;

        public DataColumn RoomKeyColumn => columnRoomKey;

        public DataColumn IdColumn => columnId;

        public int Count => Rows.Count;

        public ProfileRow this[int index] => (ProfileRow)Rows[index];

        public void AddProfileRow(ProfileRow row)
        {
            Rows.Add(row);
        }

        public ProfileRow FindByKey(int Key)
        {
            return (ProfileRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (ProfileDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new ProfileDataTable();
        }

        internal void InitVars()
        {
            columnKey = Columns["Key"];
            columnRoomKey = Columns["RoomKey"];
            columnId = Columns["Id"];
        }

        private void InitClass()
        {
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            columnRoomKey = new DataColumn("RoomKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnRoomKey);
            columnId = new DataColumn("Id", typeof(byte), null, MappingType.Element);
            Columns.Add(columnId);
            Constraints.Add(new UniqueConstraint("ProfileKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
            columnId.DefaultValue = (byte)0;
        }

        public ProfileRow NewProfileRow()
        {
            return (ProfileRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new ProfileRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(ProfileRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class SceneDataTable : TypedTableBase<SceneRow>
    {
        private DataColumn columnKey;
        private DataColumn columnProfileKey;
        private DataColumn columnId;

        public SceneDataTable()
        {
            TableName = "Scene";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal SceneDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn KeyColumn => columnKey;

        public DataColumn ProfileKeyColumn => columnProfileKey;

        public DataColumn IdColumn => columnId;

        public int Count => Rows.Count;

        public SceneRow this[int index] => (SceneRow)Rows[index];

        public SceneRow FindByKey(int Key)
        {
            return (SceneRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (SceneDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new SceneDataTable();
        }

        internal void InitVars()
        {
            columnKey = Columns["Key"];
            columnProfileKey = Columns["ProfileKey"];
            columnId = Columns["Id"];
        }

        private void InitClass()
        {
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            columnProfileKey = new DataColumn("ProfileKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnProfileKey);
            columnId = new DataColumn("Id", typeof(byte), null, MappingType.Element);
            Columns.Add(columnId);
            Constraints.Add(new UniqueConstraint("SceneKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
            columnId.DefaultValue = (byte)0;
        }

        public SceneRow NewSceneRow()
        {
            return (SceneRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new SceneRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(SceneRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class RoomTagDataTable : TypedTableBase<RoomTagRow>
    {
        private DataColumn columnRoomKey;
        private DataColumn columnTagKey;

        public RoomTagDataTable()
        {
            TableName = "RoomTag";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal RoomTagDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn RoomKeyColumn => columnRoomKey;

        public DataColumn TagKeyColumn => columnTagKey;

        public int Count => Rows.Count;

        public RoomTagRow this[int index] => (RoomTagRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (RoomTagDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new RoomTagDataTable();
        }

        internal void InitVars()
        {
            columnRoomKey = Columns["RoomKey"];
            columnTagKey = Columns["TagKey"];
        }

        private void InitClass()
        {
            columnRoomKey = new DataColumn("RoomKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnRoomKey);
            columnTagKey = new DataColumn("TagKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnTagKey);
        }

        public RoomTagRow NewRoomTagRow()
        {
            return (RoomTagRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new RoomTagRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(RoomTagRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class BuildingDataTable : TypedTableBase<BuildingRow>
    {
        private DataColumn columnKey;
        private DataColumn columnBuildingKey;
        private DataColumn columnDescription;
        private DataColumn columnName;

        public BuildingDataTable()
        {
            TableName = "Building";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal BuildingDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn KeyColumn => columnKey;

        public DataColumn BuildingKeyColumn => columnBuildingKey;

        public DataColumn DescriptionColumn => columnDescription;

        public DataColumn NameColumn => columnName;

        public int Count => Rows.Count;

        public BuildingRow this[int index] => (BuildingRow)Rows[index];

        public BuildingRow FindByKey(int Key)
        {
            return (BuildingRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (BuildingDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new BuildingDataTable();
        }

        internal void InitVars()
        {
            columnKey = Columns["Key"];
            columnBuildingKey = Columns["BuildingKey"];
            columnDescription = Columns["Description"];
            columnName = Columns["Name"];
        }

        private void InitClass()
        {
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            columnBuildingKey = new DataColumn("BuildingKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnBuildingKey);
            columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
            Columns.Add(columnDescription);
            columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
            Columns.Add(columnName);
            Constraints.Add(new UniqueConstraint("BuildingKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
        }

        public BuildingRow NewBuildingRow()
        {
            return (BuildingRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new BuildingRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(BuildingRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class NetworkDeviceDataTable : TypedTableBase<NetworkDeviceRow>
    {
        private DataColumn columnKey;
        private DataColumn columnBuildingKey;
        private DataColumn columnParentDeviceType;
        private DataColumn columnDescription;
        private DataColumn columnDeviceType;

        public NetworkDeviceDataTable()
        {
            TableName = "NetworkDevice";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal NetworkDeviceDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn KeyColumn => columnKey;

        public DataColumn BuildingKeyColumn => columnBuildingKey;

        public DataColumn ParentDeviceTypeColumn => columnParentDeviceType;

        public DataColumn DescriptionColumn => columnDescription;

        public DataColumn DeviceTypeColumn => columnDeviceType;

        public int Count => Rows.Count;

        public NetworkDeviceRow this[int index] => (NetworkDeviceRow)Rows[index];

        public void AddNetworkDeviceRow(NetworkDeviceRow row)
        {
            Rows.Add(row);
        }

        public NetworkDeviceRow FindByKey(int Key)
        {
            return (NetworkDeviceRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (NetworkDeviceDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new NetworkDeviceDataTable();
        }

        internal void InitVars()
        {
            columnKey = Columns["Key"];
            columnBuildingKey = Columns["BuildingKey"];
            columnParentDeviceType = Columns["ParentDeviceType"];
            columnDescription = Columns["Description"];
            columnDeviceType = Columns["DeviceType"];
        }

        private void InitClass()
        {
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            columnBuildingKey = new DataColumn("BuildingKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnBuildingKey);
            columnParentDeviceType = new DataColumn("ParentDeviceType", typeof(int), null, MappingType.Element);
            Columns.Add(columnParentDeviceType);
            columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
            Columns.Add(columnDescription);
            columnDeviceType = new DataColumn("DeviceType", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceType);
            Constraints.Add(new UniqueConstraint("NetworkDeviceKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
            columnParentDeviceType.DefaultValue = (int)0;
            columnDeviceType.DefaultValue = (int)0;
        }

        public NetworkDeviceRow NewNetworkDeviceRow()
        {
            return (NetworkDeviceRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new NetworkDeviceRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(NetworkDeviceRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class NetworkEnclosureDataTable : TypedTableBase<NetworkEnclosureRow>
    {
        private DataColumn columnDeviceKey;

        public NetworkEnclosureDataTable()
        {
            TableName = "NetworkEnclosure";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal NetworkEnclosureDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public int Count => Rows.Count;

        public NetworkEnclosureRow this[int index] => (NetworkEnclosureRow)Rows[index];

        public void AddNetworkEnclosureRow(NetworkEnclosureRow row)
        {
            Rows.Add(row);
        }

        public override DataTable Clone()
        {
            var clone = (NetworkEnclosureDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new NetworkEnclosureDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            Constraints.Add(new UniqueConstraint("NetworkEnclosureKey1", new DataColumn[] { columnDeviceKey }, true));
            columnDeviceKey.AllowDBNull = false;
            columnDeviceKey.Unique = true;
        }

        public NetworkEnclosureRow NewNetworkEnclosureRow()
        {
            return (NetworkEnclosureRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new NetworkEnclosureRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(NetworkEnclosureRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class ModemDataTable : TypedTableBase<ModemRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnSwitchKey;
        private DataColumn columnSegmanKey;
        private DataColumn columnEnclosureKey;
        private DataColumn columnRouterKey;
        private DataColumn columnIPAddress;

        public ModemDataTable()
        {
            TableName = "Modem";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal ModemDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn SwitchKeyColumn => columnSwitchKey;

        public DataColumn SegmanKeyColumn => columnSegmanKey;

        public DataColumn EnclosureKeyColumn => columnEnclosureKey;

        public DataColumn RouterKeyColumn => columnRouterKey;

        public DataColumn IPAddressColumn => columnIPAddress;

        public int Count => Rows.Count;

        public ModemRow this[int index] => (ModemRow)Rows[index];

        public void AddModemRow(ModemRow row)
        {
            Rows.Add(row);
        }

        public override DataTable Clone()
        {
            var clone = (ModemDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new ModemDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnSwitchKey = Columns["SwitchKey"];
            columnSegmanKey = Columns["SegmanKey"];
            columnEnclosureKey = Columns["EnclosureKey"];
            columnRouterKey = Columns["RouterKey"];
            columnIPAddress = Columns["IPAddress"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnSwitchKey = new DataColumn("SwitchKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnSwitchKey);
            columnSegmanKey = new DataColumn("SegmanKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnSegmanKey);
            columnEnclosureKey = new DataColumn("EnclosureKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnEnclosureKey);
            columnRouterKey = new DataColumn("RouterKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnRouterKey);
            columnIPAddress = new DataColumn("IPAddress", typeof(string), null, MappingType.Element);
            Columns.Add(columnIPAddress);
        }

        public ModemRow NewModemRow()
        {
            return (ModemRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new ModemRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(ModemRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class NetworkSwitchDataTable : TypedTableBase<NetworkSwitchRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnEnclosureKey;
        private DataColumn columnSwitchKey;
        private DataColumn columnIPAddress;

        public NetworkSwitchDataTable()
        {
            TableName = "NetworkSwitch";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal NetworkSwitchDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn EnclosureKeyColumn => columnEnclosureKey;

        public DataColumn SwitchKeyColumn => columnSwitchKey;

        public DataColumn IPAddressColumn => columnIPAddress;

        public int Count => Rows.Count;

        public NetworkSwitchRow this[int index] => (NetworkSwitchRow)Rows[index];

        public void AddNetworkSwitchRow(NetworkSwitchRow row)
        {
            Rows.Add(row);
        }

        public override DataTable Clone()
        {
            var clone = (NetworkSwitchDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new NetworkSwitchDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnEnclosureKey = Columns["EnclosureKey"];
            columnSwitchKey = Columns["SwitchKey"];
            columnIPAddress = Columns["IPAddress"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnEnclosureKey = new DataColumn("EnclosureKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnEnclosureKey);
            columnSwitchKey = new DataColumn("SwitchKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnSwitchKey);
            columnIPAddress = new DataColumn("IPAddress", typeof(string), null, MappingType.Element);
            Columns.Add(columnIPAddress);
            Constraints.Add(new UniqueConstraint("NetworkSwitchKey1", new DataColumn[] { columnDeviceKey }, true));
            columnDeviceKey.AllowDBNull = false;
            columnDeviceKey.Unique = true;
        }

        public NetworkSwitchRow NewNetworkSwitchRow()
        {
            return (NetworkSwitchRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new NetworkSwitchRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(NetworkSwitchRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class LMTIDataTable : TypedTableBase<LMTIRow>
    {
        private DataColumn columnSwitchKey;
        private DataColumn columnDeviceKey;
        private DataColumn columnNetworkDeviceKey;

        public LMTIDataTable()
        {
            TableName = "LMTI";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal LMTIDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn SwitchKeyColumn => columnSwitchKey;

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn NetworkDeviceKeyColumn => columnNetworkDeviceKey;

        public int Count => Rows.Count;

        public LMTIRow this[int index] => (LMTIRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (LMTIDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new LMTIDataTable();
        }

        internal void InitVars()
        {
            columnSwitchKey = Columns["SwitchKey"];
            columnDeviceKey = Columns["DeviceKey"];
            columnNetworkDeviceKey = Columns["NetworkDeviceKey"];
        }

        private void InitClass()
        {
            columnSwitchKey = new DataColumn("SwitchKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnSwitchKey);
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnNetworkDeviceKey = new DataColumn("NetworkDeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnNetworkDeviceKey);
            Constraints.Add(new UniqueConstraint("LMTIKey1", new DataColumn[] { columnDeviceKey }, true));
            columnDeviceKey.AllowDBNull = false;
            columnDeviceKey.Unique = true;
        }

        public LMTIRow NewLMTIRow()
        {
            return (LMTIRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new LMTIRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(LMTIRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class SegmanDataTable : TypedTableBase<SegmanRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnSwitchKey;
        private DataColumn columnEnclosureKey;
        private DataColumn columnIPAddress;

        public SegmanDataTable()
        {
            TableName = "Segman";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal SegmanDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn SwitchKeyColumn => columnSwitchKey;

        public DataColumn EnclosureKeyColumn => columnEnclosureKey;

        public DataColumn IPAddressColumn => columnIPAddress;

        public int Count => Rows.Count;

        public SegmanRow this[int index] => (SegmanRow)Rows[index];

        public void AddSegmanRow(SegmanRow row)
        {
            Rows.Add(row);
        }

        public override DataTable Clone()
        {
            var clone = (SegmanDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new SegmanDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnSwitchKey = Columns["SwitchKey"];
            columnEnclosureKey = Columns["EnclosureKey"];
            columnIPAddress = Columns["IPAddress"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnSwitchKey = new DataColumn("SwitchKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnSwitchKey);
            columnEnclosureKey = new DataColumn("EnclosureKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnEnclosureKey);
            columnIPAddress = new DataColumn("IPAddress", typeof(string), null, MappingType.Element);
            Columns.Add(columnIPAddress);
            Constraints.Add(new UniqueConstraint("SegmanKey1", new DataColumn[] { columnDeviceKey }, true));
            columnDeviceKey.AllowDBNull = false;
            columnDeviceKey.Unique = true;
        }

        public SegmanRow NewSegmanRow()
        {
            return (SegmanRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new SegmanRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(SegmanRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class BridgeHarnessDataTable : TypedTableBase<BridgeHarnessRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnNetworkKey;

        public BridgeHarnessDataTable()
        {
            TableName = "BridgeHarness";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal BridgeHarnessDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn NetworkKeyColumn => columnNetworkKey;

        public int Count => Rows.Count;

        public BridgeHarnessRow this[int index] => (BridgeHarnessRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (BridgeHarnessDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new BridgeHarnessDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnNetworkKey = Columns["NetworkKey"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnNetworkKey = new DataColumn("NetworkKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnNetworkKey);
            Constraints.Add(new UniqueConstraint("BridgeHarnessKey1", new DataColumn[] { columnDeviceKey }, true));
            columnDeviceKey.AllowDBNull = false;
            columnDeviceKey.Unique = true;
        }

        public BridgeHarnessRow NewBridgeHarnessRow()
        {
            return (BridgeHarnessRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new BridgeHarnessRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(BridgeHarnessRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class RouterDataTable : TypedTableBase<RouterRow>
    {
        private DataColumn columnNetworkDeviceKey;
        private DataColumn columnKey;
        private DataColumn columnSegmanKey;
        private DataColumn columnEnclosureKey;
        private DataColumn columnSwitchKey;
        private DataColumn columnModel;
        private DataColumn columnNetDeviceId;
        private DataColumn columnMACAddress;
        private DataColumn columnNetworkNumber;
        private DataColumn columnIPAddress;
        private DataColumn columnSubnetMask;
        private DataColumn columnGateway;
        private DataColumn columnIsBBMD;
        private DataColumn columnPort;

        public RouterDataTable()
        {
            TableName = "Router";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal RouterDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn NetworkDeviceKeyColumn => columnNetworkDeviceKey;

        public DataColumn KeyColumn => columnKey;

        public DataColumn SegmanKeyColumn => columnSegmanKey;

        public DataColumn EnclosureKeyColumn => columnEnclosureKey;

        public DataColumn SwitchKeyColumn => columnSwitchKey;

        public DataColumn ModelColumn => columnModel;

        public DataColumn NetDeviceIdColumn => columnNetDeviceId;

        public DataColumn MACAddressColumn => columnMACAddress;

        public DataColumn NetworkNumberColumn => columnNetworkNumber;

        public DataColumn IPAddressColumn => columnIPAddress;

        public DataColumn SubnetMaskColumn => columnSubnetMask;

        public DataColumn GatewayColumn => columnGateway;

        public DataColumn IsBBMDColumn => columnIsBBMD;

        public DataColumn PortColumn => columnPort;

        public int Count => Rows.Count;

        public RouterRow this[int index] => (RouterRow)Rows[index];

        public void AddRouterRow(RouterRow row)
        {
            Rows.Add(row);
        }

        public RouterRow FindByKey(int Key)
        {
            return (RouterRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (RouterDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new RouterDataTable();
        }

        internal void InitVars()
        {
            columnNetworkDeviceKey = Columns["NetworkDeviceKey"];
            columnKey = Columns["Key"];
            columnSegmanKey = Columns["SegmanKey"];
            columnEnclosureKey = Columns["EnclosureKey"];
            columnSwitchKey = Columns["SwitchKey"];
            columnModel = Columns["Model"];
            columnNetDeviceId = Columns["NetDeviceId"];
            columnMACAddress = Columns["MACAddress"];
            columnNetworkNumber = Columns["NetworkNumber"];
            columnIPAddress = Columns["IPAddress"];
            columnSubnetMask = Columns["SubnetMask"];
            columnGateway = Columns["Gateway"];
            columnIsBBMD = Columns["IsBBMD"];
            columnPort = Columns["Port"];
        }

        private void InitClass()
        {
            columnNetworkDeviceKey = new DataColumn("NetworkDeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnNetworkDeviceKey);
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            columnSegmanKey = new DataColumn("SegmanKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnSegmanKey);
            columnEnclosureKey = new DataColumn("EnclosureKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnEnclosureKey);
            columnSwitchKey = new DataColumn("SwitchKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnSwitchKey);
            columnModel = new DataColumn("Model", typeof(string), null, MappingType.Element);
            Columns.Add(columnModel);
            columnNetDeviceId = new DataColumn("NetDeviceId", typeof(int), null, MappingType.Element);
            Columns.Add(columnNetDeviceId);
            columnMACAddress = new DataColumn("MACAddress", typeof(string), null, MappingType.Element);
            Columns.Add(columnMACAddress);
            columnNetworkNumber = new DataColumn("NetworkNumber", typeof(int), null, MappingType.Element);
            Columns.Add(columnNetworkNumber);
            columnIPAddress = new DataColumn("IPAddress", typeof(string), null, MappingType.Element);
            Columns.Add(columnIPAddress);
            columnSubnetMask = new DataColumn("SubnetMask", typeof(string), null, MappingType.Element);
            Columns.Add(columnSubnetMask);
            columnGateway = new DataColumn("Gateway", typeof(string), null, MappingType.Element);
            Columns.Add(columnGateway);
            columnIsBBMD = new DataColumn("IsBBMD", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsBBMD);
            columnPort = new DataColumn("Port", typeof(int), null, MappingType.Element);
            Columns.Add(columnPort);
            Constraints.Add(new UniqueConstraint("RouterKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
            columnNetDeviceId.DefaultValue = (int)0;
            columnNetworkNumber.DefaultValue = (int)0;
            columnIsBBMD.DefaultValue = false;
            columnPort.DefaultValue = (int)0;
        }

        public RouterRow NewRouterRow()
        {
            return (RouterRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new RouterRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(RouterRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class FoldersDataTable : TypedTableBase<FoldersRow>
    {
        private DataColumn columnID;
        private DataColumn columnParent;
        private DataColumn columnName;
        private DataColumn columnUUID;

        public FoldersDataTable()
        {
            TableName = "Folders";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal FoldersDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn IDColumn => columnID;

        public DataColumn ParentColumn => columnParent;

        public DataColumn NameColumn => columnName;

        public DataColumn UUIDColumn => columnUUID;

        public int Count => Rows.Count;

        public FoldersRow this[int index] => (FoldersRow)Rows[index];

        public void AddFoldersRow(FoldersRow row)
        {
            Rows.Add(row);
        }

        public override DataTable Clone()
        {
            var clone = (FoldersDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new FoldersDataTable();
        }

        internal void InitVars()
        {
            columnID = Columns["ID"];
            columnParent = Columns["Parent"];
            columnName = Columns["Name"];
            columnUUID = Columns["UUID"];
        }

        private void InitClass()
        {
            columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
            Columns.Add(columnID);
            columnParent = new DataColumn("Parent", typeof(int), null, MappingType.Element);
            Columns.Add(columnParent);
            columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
            Columns.Add(columnName);
            columnUUID = new DataColumn("UUID", typeof(string), null, MappingType.Element);
            Columns.Add(columnUUID);
            Constraints.Add(new UniqueConstraint("FoldersKey1", new DataColumn[] { columnID }, true));
            columnID.AllowDBNull = false;
            columnID.Unique = true;
            columnID.AutoIncrement = true;
            columnID.AutoIncrementSeed = 1;
        }

        public FoldersRow NewFoldersRow()
        {
            return (FoldersRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new FoldersRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(FoldersRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class FolderScheduleDataTable : TypedTableBase<FolderScheduleRow>
    {
        private DataColumn columnFolder;
        private DataColumn columnSchedule;

        public FolderScheduleDataTable()
        {
            TableName = "FolderSchedule";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal FolderScheduleDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn FolderColumn => columnFolder;

        public DataColumn ScheduleColumn => columnSchedule;

        public int Count => Rows.Count;

        public FolderScheduleRow this[int index] => (FolderScheduleRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (FolderScheduleDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new FolderScheduleDataTable();
        }

        internal void InitVars()
        {
            columnFolder = Columns["Folder"];
            columnSchedule = Columns["Schedule"];
        }

        private void InitClass()
        {
            columnFolder = new DataColumn("Folder", typeof(int), null, MappingType.Element);
            Columns.Add(columnFolder);
            columnSchedule = new DataColumn("Schedule", typeof(int), null, MappingType.Element);
            Columns.Add(columnSchedule);
        }

        public FolderScheduleRow NewFolderScheduleRow()
        {
            return (FolderScheduleRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new FolderScheduleRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(FolderScheduleRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class VersionDataTable : TypedTableBase<VersionRow>
    {
        private DataColumn columnMajor;
        private DataColumn columnMinor;
        private DataColumn columnBuild;
        private DataColumn columnRevision;

        public VersionDataTable()
        {
            TableName = "Version";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal VersionDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn MajorColumn => columnMajor;

        public DataColumn MinorColumn => columnMinor;

        public DataColumn BuildColumn => columnBuild;

        public DataColumn RevisionColumn => columnRevision;

        public int Count => Rows.Count;

        public VersionRow this[int index] => (VersionRow)Rows[index];

        public void AddVersionRow(VersionRow row)
        {
            Rows.Add(row);
        }

        public override DataTable Clone()
        {
            var clone = (VersionDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new VersionDataTable();
        }

        internal void InitVars()
        {
            columnMajor = Columns["Major"];
            columnMinor = Columns["Minor"];
            columnBuild = Columns["Build"];
            columnRevision = Columns["Revision"];
        }

        private void InitClass()
        {
            columnMajor = new DataColumn("Major", typeof(int), null, MappingType.Element);
            Columns.Add(columnMajor);
            columnMinor = new DataColumn("Minor", typeof(int), null, MappingType.Element);
            Columns.Add(columnMinor);
            columnBuild = new DataColumn("Build", typeof(int), null, MappingType.Element);
            Columns.Add(columnBuild);
            columnRevision = new DataColumn("Revision", typeof(int), null, MappingType.Element);
            Columns.Add(columnRevision);
            columnMajor.DefaultValue = (int)0;
            columnMinor.DefaultValue = (int)0;
            columnBuild.DefaultValue = (int)0;
            columnRevision.DefaultValue = (int)0;
        }

        public VersionRow NewVersionRow()
        {
            return (VersionRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new VersionRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(VersionRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class ParameterVersionDataTable : TypedTableBase<ParameterVersionRow>
    {

        public ParameterVersionDataTable()
        {
            TableName = "ParameterVersion";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal ParameterVersionDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public int Count => Rows.Count;

        public ParameterVersionRow this[int index] => (ParameterVersionRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (ParameterVersionDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new ParameterVersionDataTable();
        }

        internal void InitVars()
        {
        }

        private void InitClass()
        {
        }

        public ParameterVersionRow NewParameterVersionRow()
        {
            return (ParameterVersionRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new ParameterVersionRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(ParameterVersionRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class GroupDataTable : TypedTableBase<GroupRow>
    {
        private DataColumn columnKey;
        private DataColumn columnId;
        private DataColumn columnDescription;

        public GroupDataTable()
        {
            TableName = "Group";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal GroupDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn KeyColumn => columnKey;

        public DataColumn IdColumn => columnId;

        public DataColumn DescriptionColumn => columnDescription;

        public int Count => Rows.Count;

        public GroupRow this[int index] => (GroupRow)Rows[index];

        public void AddGroupRow(GroupRow row)
        {
            Rows.Add(row);
        }

        public GroupRow FindByKey(int Key)
        {
            return (GroupRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (GroupDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new GroupDataTable();
        }

        internal void InitVars()
        {
            columnKey = Columns["Key"];
            columnId = Columns["Id"];
            columnDescription = Columns["Description"];
        }

        private void InitClass()
        {
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            columnId = new DataColumn("Id", typeof(ushort), null, MappingType.Element);
            Columns.Add(columnId);
            columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
            Columns.Add(columnDescription);
            Constraints.Add(new UniqueConstraint("GroupKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
            columnId.DefaultValue = (ushort)0;
        }

        public GroupRow NewGroupRow()
        {
            return (GroupRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new GroupRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(GroupRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class GroupLoadDataTable : TypedTableBase<GroupLoadRow>
    {
        private DataColumn columnGroupKey;
        private DataColumn columnLoadKey;

        public GroupLoadDataTable()
        {
            TableName = "GroupLoad";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal GroupLoadDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn GroupKeyColumn => columnGroupKey;

        public DataColumn LoadKeyColumn => columnLoadKey;

        public int Count => Rows.Count;

        public GroupLoadRow this[int index] => (GroupLoadRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (GroupLoadDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new GroupLoadDataTable();
        }

        internal void InitVars()
        {
            columnGroupKey = Columns["GroupKey"];
            columnLoadKey = Columns["LoadKey"];
        }

        private void InitClass()
        {
            columnGroupKey = new DataColumn("GroupKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnGroupKey);
            columnLoadKey = new DataColumn("LoadKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnLoadKey);
        }

        public GroupLoadRow NewGroupLoadRow()
        {
            return (GroupLoadRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new GroupLoadRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(GroupLoadRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class ProjectDataTable : TypedTableBase<ProjectRow>
    {
        private DataColumn columnSiteId;

        public ProjectDataTable()
        {
            TableName = "Project";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal ProjectDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn SiteIdColumn => columnSiteId;

        public int Count => Rows.Count;

        public ProjectRow this[int index] => (ProjectRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (ProjectDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new ProjectDataTable();
        }

        internal void InitVars()
        {
            columnSiteId = Columns["SiteId"];
        }

        private void InitClass()
        {
            columnSiteId = new DataColumn("SiteId", typeof(string), null, MappingType.Element);
            Columns.Add(columnSiteId);
        }

        public ProjectRow NewProjectRow()
        {
            return (ProjectRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new ProjectRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(ProjectRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class TypWiringDataTable : TypedTableBase<TypWiringRow>
    {

        public TypWiringDataTable()
        {
            TableName = "TypWiring";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal TypWiringDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public int Count => Rows.Count;

        public TypWiringRow this[int index] => (TypWiringRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (TypWiringDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new TypWiringDataTable();
        }

        internal void InitVars()
        {
        }

        private void InitClass()
        {
        }

        public TypWiringRow NewTypWiringRow()
        {
            return (TypWiringRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new TypWiringRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(TypWiringRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class FirmwareDataTable : TypedTableBase<FirmwareRow>
    {

        public FirmwareDataTable()
        {
            TableName = "Firmware";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal FirmwareDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public int Count => Rows.Count;

        public FirmwareRow this[int index] => (FirmwareRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (FirmwareDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new FirmwareDataTable();
        }

        internal void InitVars()
        {
        }

        private void InitClass()
        {
        }

        public FirmwareRow NewFirmwareRow()
        {
            return (FirmwareRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new FirmwareRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(FirmwareRow);
        }
    }

    public delegate void HolidayRowChangeEventHandler(object sender, HolidayRowChangeEvent e);

    public class HolidayRowChangeEvent : EventArgs
    {
        public HolidayRowChangeEvent(HolidayRow row, DataRowAction action)
        {
            Row = row;
            Action = action;
        }

        public HolidayRow Row { get; }

        public DataRowAction Action { get; }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class HolidayDataTable : TypedTableBase<HolidayRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnSlot;
        private DataColumn columnDate;
        private DataColumn columnDur;
        private DataColumn columnDescription;
        private DataColumn columnEnabled;
        private DataColumn columnKey;
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class TagDataTable : TypedTableBase<TagRow>
    {
        private DataColumn columnKey;

        public TagDataTable()
        {
            TableName = "Tag";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal TagDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn KeyColumn => columnKey;

        public int Count => Rows.Count;

        public TagRow this[int index] => (TagRow)Rows[index];

        public TagRow FindByKey(int Key)
        {
            return (TagRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (TagDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new TagDataTable();
        }

        internal void InitVars()
        {
            columnKey = Columns["Key"];
        }

        private void InitClass()
        {
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            Constraints.Add(new UniqueConstraint("TagKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
        }

        public TagRow NewTagRow()
        {
            return (TagRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new TagRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(TagRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class ELCUDataTable : TypedTableBase<ELCURow>
    {
        private DataColumn columnDeviceKey;

        public ELCUDataTable()
        {
            TableName = "ELCU";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal ELCUDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public int Count => Rows.Count;

        public ELCURow this[int index] => (ELCURow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (ELCUDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new ELCUDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
        }

        public ELCURow NewELCURow()
        {
            return (ELCURow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new ELCURow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(ELCURow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class NetworkDataTable : TypedTableBase<NetworkRow>
    {
        private DataColumn columnConnectionObjectKey;
        private DataColumn columnKey;
        private DataColumn columnParentDeviceKey;
        private DataColumn columnIsRouter;
        private DataColumn columnDescription;
        private DataColumn columnNetworkID;
        private DataColumn columnChannel;
        private DataColumn columnModel;
        private DataColumn columnLMBRID;
        private DataColumn columnName;

        public NetworkDataTable()
        {
            TableName = "Network";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal NetworkDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn ConnectionObjectKeyColumn => columnConnectionObjectKey;

        public DataColumn KeyColumn => columnKey;

        public DataColumn ParentDeviceKeyColumn => columnParentDeviceKey;

        public DataColumn IsRouterColumn => columnIsRouter;

        public DataColumn DescriptionColumn => columnDescription;

        public DataColumn NetworkIDColumn => columnNetworkID;

        public DataColumn ChannelColumn => columnChannel;

        public DataColumn ModelColumn => columnModel;

        public DataColumn LMBRIDColumn => columnLMBRID;

        public DataColumn NameColumn => columnName;

        public int Count => Rows.Count;

        public NetworkRow this[int index] => (NetworkRow)Rows[index];

        public NetworkRow FindByKey(int Key)
        {
            return (NetworkRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (NetworkDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new NetworkDataTable();
        }

        internal void InitVars()
        {
            columnConnectionObjectKey = Columns["ConnectionObjectKey"];
            columnKey = Columns["Key"];
            columnParentDeviceKey = Columns["ParentDeviceKey"];
            columnIsRouter = Columns["IsRouter"];
            columnDescription = Columns["Description"];
            columnNetworkID = Columns["NetworkID"];
            columnChannel = Columns["Channel"];
            columnModel = Columns["Model"];
            columnLMBRID = Columns["LMBRID"];
            columnName = Columns["Name"];
        }

        private void InitClass()
        {
            columnConnectionObjectKey = new DataColumn("ConnectionObjectKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnConnectionObjectKey);
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            columnParentDeviceKey = new DataColumn("ParentDeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnParentDeviceKey);
            columnIsRouter = new DataColumn("IsRouter", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsRouter);
            columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
            Columns.Add(columnDescription);
            columnNetworkID = new DataColumn("NetworkID", typeof(int), null, MappingType.Element);
            Columns.Add(columnNetworkID);
            columnChannel = new DataColumn("Channel", typeof(int), null, MappingType.Element);
            Columns.Add(columnChannel);
            columnModel = new DataColumn("Model", typeof(string), null, MappingType.Element);
            Columns.Add(columnModel);
            columnLMBRID = new DataColumn("LMBRID", typeof(string), null, MappingType.Element);
            Columns.Add(columnLMBRID);
            columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
            Columns.Add(columnName);
            Constraints.Add(new UniqueConstraint("NetworkKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
            columnIsRouter.DefaultValue = false;
            columnNetworkID.DefaultValue = (int)0;
            columnChannel.DefaultValue = (int)0;
        }

        public NetworkRow NewNetworkRow()
        {
            return (NetworkRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new NetworkRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(NetworkRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class WirelessDataTable : TypedTableBase<WirelessRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnNetworkKey;
        private DataColumn columnIPv6Address;
        private DataColumn columnRSSI;
        private DataColumn columnDiscoveredOnLMBR;
        private DataColumn columnBattery;
        private DataColumn columnREEDMaster;
        private DataColumn columnConfigButtonLockMode;
        private DataColumn columnTransmitPower;

        public WirelessDataTable()
        {
            TableName = "Wireless";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal WirelessDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn NetworkKeyColumn => columnNetworkKey;

        public DataColumn IPv6AddressColumn => columnIPv6Address;

        public DataColumn RSSIColumn => columnRSSI;

        public DataColumn DiscoveredOnLMBRColumn => columnDiscoveredOnLMBR;

        public DataColumn BatteryColumn => columnBattery;

        public DataColumn REEDMasterColumn => columnREEDMaster;

        public DataColumn ConfigButtonLockModeColumn => columnConfigButtonLockMode;

        public DataColumn TransmitPowerColumn => columnTransmitPower;

        public int Count => Rows.Count;

        public WirelessRow this[int index] => (WirelessRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (WirelessDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new WirelessDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnNetworkKey = Columns["NetworkKey"];
            columnIPv6Address = Columns["IPv6Address"];
            columnRSSI = Columns["RSSI"];
            columnDiscoveredOnLMBR = Columns["DiscoveredOnLMBR"];
            columnBattery = Columns["Battery"];
            columnREEDMaster = Columns["REEDMaster"];
            columnConfigButtonLockMode = Columns["ConfigButtonLockMode"];
            columnTransmitPower = Columns["TransmitPower"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnNetworkKey = new DataColumn("NetworkKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnNetworkKey);
            columnIPv6Address = new DataColumn("IPv6Address", typeof(string), null, MappingType.Element);
            Columns.Add(columnIPv6Address);
            columnRSSI = new DataColumn("RSSI", typeof(int), null, MappingType.Element);
            Columns.Add(columnRSSI);
            columnDiscoveredOnLMBR = new DataColumn("DiscoveredOnLMBR", typeof(string), null, MappingType.Element);
            Columns.Add(columnDiscoveredOnLMBR);
            columnBattery = new DataColumn("Battery", typeof(double), null, MappingType.Element);
            Columns.Add(columnBattery);
            columnREEDMaster = new DataColumn("REEDMaster", typeof(bool), null, MappingType.Element);
            Columns.Add(columnREEDMaster);
            columnConfigButtonLockMode = new DataColumn("ConfigButtonLockMode", typeof(int), null, MappingType.Element);
            Columns.Add(columnConfigButtonLockMode);
            columnTransmitPower = new DataColumn("TransmitPower", typeof(int), null, MappingType.Element);
            Columns.Add(columnTransmitPower);
            columnRSSI.DefaultValue = (int)0;
            columnREEDMaster.DefaultValue = false;
        }

        public WirelessRow NewWirelessRow()
        {
            return (WirelessRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new WirelessRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(WirelessRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class ConnectionObjectDataTable : TypedTableBase<ConnectionObjectRow>
    {
        private DataColumn columnKey;

        public ConnectionObjectDataTable()
        {
            TableName = "ConnectionObject";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal ConnectionObjectDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn KeyColumn => columnKey;

        public int Count => Rows.Count;

        public ConnectionObjectRow this[int index] => (ConnectionObjectRow)Rows[index];

        public ConnectionObjectRow FindByKey(int Key)
        {
            return (ConnectionObjectRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (ConnectionObjectDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new ConnectionObjectDataTable();
        }

        internal void InitVars()
        {
            columnKey = Columns["Key"];
        }

        private void InitClass()
        {
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            Constraints.Add(new UniqueConstraint("ConnectionObjectKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
        }

        public ConnectionObjectRow NewConnectionObjectRow()
        {
            return (ConnectionObjectRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new ConnectionObjectRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(ConnectionObjectRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class ActionFunctionDataTable : TypedTableBase<ActionFunctionRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnlink_id;
        private DataColumn columnKey;
        private DataColumn columnvar_1;

        public ActionFunctionDataTable()
        {
            TableName = "ActionFunction";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal ActionFunctionDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn link_idColumn => columnlink_id;

        public DataColumn KeyColumn => columnKey;

        public DataColumn var_1Column => columnvar_1;

        public int Count => Rows.Count;

        public ActionFunctionRow this[int index] => (ActionFunctionRow)Rows[index];

        public ActionFunctionRow FindByKey(int Key)
        {
            return (ActionFunctionRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (ActionFunctionDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new ActionFunctionDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnlink_id = Columns["link_id"];
            columnKey = Columns["Key"];
            columnvar_1 = Columns["var_1"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnlink_id = new DataColumn("link_id", typeof(int), null, MappingType.Element);
            Columns.Add(columnlink_id);
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            columnvar_1 = new DataColumn("var_1", typeof(int), null, MappingType.Element);
            Columns.Add(columnvar_1);
            Constraints.Add(new UniqueConstraint("ActionFunctionKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
            columnvar_1.DefaultValue = (int)0;
        }

        public ActionFunctionRow NewActionFunctionRow()
        {
            return (ActionFunctionRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new ActionFunctionRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(ActionFunctionRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class WirelessSceneDataTable : TypedTableBase<WirelessSceneRow>
    {
        private DataColumn columnLinkID;
        private DataColumn columnLocation_Id;
        private DataColumn columnKey;
        private DataColumn columnID;
        private DataColumn columnName;
        private DataColumn columnActive;
        private DataColumn columnHidden;
        private DataColumn columnDescription;
        private DataColumn columnDisplayIndex;
        private DataColumn columnBacnetEnabled;

        public WirelessSceneDataTable()
        {
            TableName = "WirelessScene";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal WirelessSceneDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn LinkIDColumn => columnLinkID;

        public DataColumn Location_IdColumn => columnLocation_Id;

        public DataColumn KeyColumn => columnKey;

        public DataColumn IDColumn => columnID;

        public DataColumn NameColumn => columnName;

        public DataColumn ActiveColumn => columnActive;

        public DataColumn HiddenColumn => columnHidden;

        public DataColumn DescriptionColumn => columnDescription;

        public DataColumn DisplayIndexColumn => columnDisplayIndex;

        public DataColumn BacnetEnabledColumn => columnBacnetEnabled;

        public int Count => Rows.Count;

        public WirelessSceneRow this[int index] => (WirelessSceneRow)Rows[index];

        public void AddWirelessSceneRow(WirelessSceneRow row)
        {
            Rows.Add(row);
        }

        public WirelessSceneRow FindByKey(int Key)
        {
            return (WirelessSceneRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (WirelessSceneDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new WirelessSceneDataTable();
        }

        internal void InitVars()
        {
            columnLinkID = Columns["LinkID"];
            columnLocation_Id = Columns["Location_Id"];
            columnKey = Columns["Key"];
            columnID = Columns["ID"];
            columnName = Columns["Name"];
            columnActive = Columns["Active"];
            columnHidden = Columns["Hidden"];
            columnDescription = Columns["Description"];
            columnDisplayIndex = Columns["DisplayIndex"];
            columnBacnetEnabled = Columns["BacnetEnabled"];
        }

        private void InitClass()
        {
            columnLinkID = new DataColumn("LinkID", typeof(int), null, MappingType.Element);
            Columns.Add(columnLinkID);
            columnLocation_Id = new DataColumn("Location_Id", typeof(int), null, MappingType.Element);
            Columns.Add(columnLocation_Id);
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            columnID = new DataColumn("ID", typeof(string), null, MappingType.Element);
            Columns.Add(columnID);
            columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
            Columns.Add(columnName);
            columnActive = new DataColumn("Active", typeof(int), null, MappingType.Element);
            Columns.Add(columnActive);
            columnHidden = new DataColumn("Hidden", typeof(int), null, MappingType.Element);
            Columns.Add(columnHidden);
            columnDescription = new DataColumn("Description", typeof(string), null, MappingType.Element);
            Columns.Add(columnDescription);
            columnDisplayIndex = new DataColumn("DisplayIndex", typeof(int), null, MappingType.Element);
            Columns.Add(columnDisplayIndex);
            columnBacnetEnabled = new DataColumn("BacnetEnabled", typeof(int), null, MappingType.Element);
            Columns.Add(columnBacnetEnabled);
            Constraints.Add(new UniqueConstraint("WirelessSceneKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
            columnLinkID.DefaultValue = (int)0;
            columnActive.DefaultValue = (int)0;
            columnHidden.DefaultValue = (int)0;
            columnDisplayIndex.DefaultValue = (int)0;
            columnBacnetEnabled.DefaultValue = (int)0;
        }

        public WirelessSceneRow NewWirelessSceneRow()
        {
            return (WirelessSceneRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new WirelessSceneRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(WirelessSceneRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class WirelessEventDataTable : TypedTableBase<WirelessEventRow>
    {
        private DataColumn columnWirelessSceneKey;
        private DataColumn columnWirelessScheduleKey;
        private DataColumn columnScheduledEventID;
        private DataColumn columnName;
        private DataColumn columnEventType;
        private DataColumn columnHour;
        private DataColumn columnMinute;
        private DataColumn columnOffset;
        private DataColumn columnIsStart;
        private DataColumn columnDoRetriggers;

        public WirelessEventDataTable()
        {
            TableName = "WirelessEvent";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal WirelessEventDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn WirelessSceneKeyColumn => columnWirelessSceneKey;

        public DataColumn WirelessScheduleKeyColumn => columnWirelessScheduleKey;

        public DataColumn ScheduledEventIDColumn => columnScheduledEventID;

        public DataColumn NameColumn => columnName;

        public DataColumn EventTypeColumn => columnEventType;

        public DataColumn HourColumn => columnHour;

        public DataColumn MinuteColumn => columnMinute;

        public DataColumn OffsetColumn => columnOffset;

        public DataColumn IsStartColumn => columnIsStart;

        public DataColumn DoRetriggersColumn => columnDoRetriggers;

        public int Count => Rows.Count;

        public WirelessEventRow this[int index] => (WirelessEventRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (WirelessEventDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new WirelessEventDataTable();
        }

        internal void InitVars()
        {
            columnWirelessSceneKey = Columns["WirelessSceneKey"];
            columnWirelessScheduleKey = Columns["WirelessScheduleKey"];
            columnScheduledEventID = Columns["ScheduledEventID"];
            columnName = Columns["Name"];
            columnEventType = Columns["EventType"];
            columnHour = Columns["Hour"];
            columnMinute = Columns["Minute"];
            columnOffset = Columns["Offset"];
            columnIsStart = Columns["IsStart"];
            columnDoRetriggers = Columns["DoRetriggers"];
        }

        private void InitClass()
        {
            columnWirelessSceneKey = new DataColumn("WirelessSceneKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnWirelessSceneKey);
            columnWirelessScheduleKey = new DataColumn("WirelessScheduleKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnWirelessScheduleKey);
            columnScheduledEventID = new DataColumn("ScheduledEventID", typeof(int), null, MappingType.Element);
            Columns.Add(columnScheduledEventID);
            columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
            Columns.Add(columnName);
            columnEventType = new DataColumn("EventType", typeof(int), null, MappingType.Element);
            Columns.Add(columnEventType);
            columnHour = new DataColumn("Hour", typeof(int), null, MappingType.Element);
            Columns.Add(columnHour);
            columnMinute = new DataColumn("Minute", typeof(int), null, MappingType.Element);
            Columns.Add(columnMinute);
            columnOffset = new DataColumn("Offset", typeof(int), null, MappingType.Element);
            Columns.Add(columnOffset);
            columnIsStart = new DataColumn("IsStart", typeof(bool), null, MappingType.Element);
            Columns.Add(columnIsStart);
            columnDoRetriggers = new DataColumn("DoRetriggers", typeof(int), null, MappingType.Element);
            Columns.Add(columnDoRetriggers);
        }

        public WirelessEventRow NewWirelessEventRow()
        {
            return (WirelessEventRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new WirelessEventRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(WirelessEventRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class WirelessHolidayDataTable : TypedTableBase<WirelessHolidayRow>
    {
        private DataColumn columnKey;
        private DataColumn columnID;
        private DataColumn columnName;
        private DataColumn columnType;
        private DataColumn columnOrdinal;
        private DataColumn columnDay;
        private DataColumn columnMonth;
        private DataColumn columnYear;

        public WirelessHolidayDataTable()
        {
            TableName = "WirelessHoliday";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal WirelessHolidayDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn KeyColumn => columnKey;

        public DataColumn IDColumn => columnID;

        public DataColumn NameColumn => columnName;

        public DataColumn TypeColumn => columnType;

        public DataColumn OrdinalColumn => columnOrdinal;

        public DataColumn DayColumn => columnDay;

        public DataColumn MonthColumn => columnMonth;

        public DataColumn YearColumn => columnYear;

        public int Count => Rows.Count;

        public WirelessHolidayRow this[int index] => (WirelessHolidayRow)Rows[index];

        public WirelessHolidayRow FindByKey(int Key)
        {
            return (WirelessHolidayRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (WirelessHolidayDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new WirelessHolidayDataTable();
        }

        internal void InitVars()
        {
            columnKey = Columns["Key"];
            columnID = Columns["ID"];
            columnName = Columns["Name"];
            columnType = Columns["Type"];
            columnOrdinal = Columns["Ordinal"];
            columnDay = Columns["Day"];
            columnMonth = Columns["Month"];
            columnYear = Columns["Year"];
        }

        private void InitClass()
        {
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            columnID = new DataColumn("ID", typeof(int), null, MappingType.Element);
            Columns.Add(columnID);
            columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
            Columns.Add(columnName);
            columnType = new DataColumn("Type", typeof(byte), null, MappingType.Element);
            Columns.Add(columnType);
            columnOrdinal = new DataColumn("Ordinal", typeof(byte), null, MappingType.Element);
            Columns.Add(columnOrdinal);
            columnDay = new DataColumn("Day", typeof(byte), null, MappingType.Element);
            Columns.Add(columnDay);
            columnMonth = new DataColumn("Month", typeof(int), null, MappingType.Element);
            Columns.Add(columnMonth);
            columnYear = new DataColumn("Year", typeof(int), null, MappingType.Element);
            Columns.Add(columnYear);
            Constraints.Add(new UniqueConstraint("WirelessHolidayKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
            columnID.DefaultValue = (int)0;
            columnType.DefaultValue = (byte)0;
            columnOrdinal.DefaultValue = (byte)0;
            columnDay.DefaultValue = (byte)0;
            columnMonth.DefaultValue = (int)0;
            columnYear.DefaultValue = (int)0;
        }

        public WirelessHolidayRow NewWirelessHolidayRow()
        {
            return (WirelessHolidayRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new WirelessHolidayRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(WirelessHolidayRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class WirelessScheduleDataTable : TypedTableBase<WirelessScheduleRow>
    {
        private DataColumn columnKey;
        private DataColumn columnScheduleID;
        private DataColumn columnName;
        private DataColumn columnType;
        private DataColumn columnActiveDays;

        public WirelessScheduleDataTable()
        {
            TableName = "WirelessSchedule";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal WirelessScheduleDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn KeyColumn => columnKey;

        public DataColumn ScheduleIDColumn => columnScheduleID;

        public DataColumn NameColumn => columnName;

        public DataColumn TypeColumn => columnType;

        public DataColumn ActiveDaysColumn => columnActiveDays;

        public int Count => Rows.Count;

        public WirelessScheduleRow this[int index] => (WirelessScheduleRow)Rows[index];

        public WirelessScheduleRow FindByKey(int Key)
        {
            return (WirelessScheduleRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (WirelessScheduleDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new WirelessScheduleDataTable();
        }

        internal void InitVars()
        {
            columnKey = Columns["Key"];
            columnScheduleID = Columns["ScheduleID"];
            columnName = Columns["Name"];
            columnType = Columns["Type"];
            columnActiveDays = Columns["ActiveDays"];
        }

        private void InitClass()
        {
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            columnScheduleID = new DataColumn("ScheduleID", typeof(string), null, MappingType.Element);
            Columns.Add(columnScheduleID);
            columnName = new DataColumn("Name", typeof(string), null, MappingType.Element);
            Columns.Add(columnName);
            columnType = new DataColumn("Type", typeof(byte), null, MappingType.Element);
            Columns.Add(columnType);
            columnActiveDays = new DataColumn("ActiveDays", typeof(int), null, MappingType.Element);
            Columns.Add(columnActiveDays);
            Constraints.Add(new UniqueConstraint("WirelessScheduleKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
        }

        public WirelessScheduleRow NewWirelessScheduleRow()
        {
            return (WirelessScheduleRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new WirelessScheduleRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(WirelessScheduleRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class DeletedUUIDsDataTable : TypedTableBase<DeletedUUIDsRow>
    {
        private DataColumn columnUUID;

        public DeletedUUIDsDataTable()
        {
            TableName = "DeletedUUIDs";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal DeletedUUIDsDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn UUIDColumn => columnUUID;

        public int Count => Rows.Count;

        public DeletedUUIDsRow this[int index] => (DeletedUUIDsRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (DeletedUUIDsDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new DeletedUUIDsDataTable();
        }

        internal void InitVars()
        {
            columnUUID = Columns["UUID"];
        }

        private void InitClass()
        {
            columnUUID = new DataColumn("UUID", typeof(string), null, MappingType.Element);
            Columns.Add(columnUUID);
        }

        public DeletedUUIDsRow NewDeletedUUIDsRow()
        {
            return (DeletedUUIDsRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new DeletedUUIDsRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(DeletedUUIDsRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class ActionFunctionTriggerDataTable : TypedTableBase<ActionFunctionTriggerRow>
    {
        private DataColumn columnActionFunctionKey;
        private DataColumn columnDeviceKey;
        private DataColumn columnWirelessSceneKey;

        public ActionFunctionTriggerDataTable()
        {
            TableName = "ActionFunctionTrigger";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal ActionFunctionTriggerDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn ActionFunctionKeyColumn => columnActionFunctionKey;

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn WirelessSceneKeyColumn => columnWirelessSceneKey;

        public int Count => Rows.Count;

        public ActionFunctionTriggerRow this[int index] => (ActionFunctionTriggerRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (ActionFunctionTriggerDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new ActionFunctionTriggerDataTable();
        }

        internal void InitVars()
        {
            columnActionFunctionKey = Columns["ActionFunctionKey"];
            columnDeviceKey = Columns["DeviceKey"];
            columnWirelessSceneKey = Columns["WirelessSceneKey"];
        }

        private void InitClass()
        {
            columnActionFunctionKey = new DataColumn("ActionFunctionKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnActionFunctionKey);
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnWirelessSceneKey = new DataColumn("WirelessSceneKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnWirelessSceneKey);
        }

        public ActionFunctionTriggerRow NewActionFunctionTriggerRow()
        {
            return (ActionFunctionTriggerRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new ActionFunctionTriggerRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(ActionFunctionTriggerRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class BacnetPointsDataTable : TypedTableBase<BacnetPointsRow>
    {
        private DataColumn columnDeviceKey;

        public BacnetPointsDataTable()
        {
            TableName = "BacnetPoints";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal BacnetPointsDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public int Count => Rows.Count;

        public BacnetPointsRow this[int index] => (BacnetPointsRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (BacnetPointsDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new BacnetPointsDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
        }

        public BacnetPointsRow NewBacnetPointsRow()
        {
            return (BacnetPointsRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new BacnetPointsRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(BacnetPointsRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class HubDataTable : TypedTableBase<HubRow>
    {
        private DataColumn columnRoomKey;
        private DataColumn columnNetworkDeviceKey;

        public HubDataTable()
        {
            TableName = "Hub";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal HubDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn RoomKeyColumn => columnRoomKey;

        public DataColumn NetworkDeviceKeyColumn => columnNetworkDeviceKey;

        public int Count => Rows.Count;

        public HubRow this[int index] => (HubRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (HubDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new HubDataTable();
        }

        internal void InitVars()
        {
            columnRoomKey = Columns["RoomKey"];
            columnNetworkDeviceKey = Columns["NetworkDeviceKey"];
        }

        private void InitClass()
        {
            columnRoomKey = new DataColumn("RoomKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnRoomKey);
            columnNetworkDeviceKey = new DataColumn("NetworkDeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnNetworkDeviceKey);
        }

        public HubRow NewHubRow()
        {
            return (HubRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new HubRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(HubRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class LoadBankDataTable : TypedTableBase<LoadBankRow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnIndex;
        private DataColumn columnBankType;
        private DataColumn columnPhase;

        public LoadBankDataTable()
        {
            TableName = "LoadBank";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal LoadBankDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn IndexColumn => columnIndex;

        public DataColumn BankTypeColumn => columnBankType;

        public DataColumn PhaseColumn => columnPhase;

        public int Count => Rows.Count;

        public LoadBankRow this[int index] => (LoadBankRow)Rows[index];

        public void AddLoadBankRow(LoadBankRow row)
        {
            Rows.Add(row);
        }

        public override DataTable Clone()
        {
            var clone = (LoadBankDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new LoadBankDataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnIndex = Columns["Index"];
            columnBankType = Columns["BankType"];
            columnPhase = Columns["Phase"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnIndex = new DataColumn("Index", typeof(int), null, MappingType.Element);
            Columns.Add(columnIndex);
            columnBankType = new DataColumn("BankType", typeof(int), null, MappingType.Element);
            Columns.Add(columnBankType);
            columnPhase = new DataColumn("Phase", typeof(int), null, MappingType.Element);
            Columns.Add(columnPhase);
            columnIndex.DefaultValue = (int)0;
            columnBankType.DefaultValue = (int)0;
            columnPhase.DefaultValue = (int)0;
        }

        public LoadBankRow NewLoadBankRow()
        {
            return (LoadBankRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new LoadBankRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(LoadBankRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class MCADataTable : TypedTableBase<MCARow>
    {
        private DataColumn columnDeviceKey;
        private DataColumn columnUpperLimitTicks;
        private DataColumn columnLowerLimitTicks;
        private DataColumn columnSoftLanding;
        private DataColumn columnMotorSpeed;
        private DataColumn columnShadeOpenness;
        private DataColumn columnTugPresetLevel1;
        private DataColumn columnTugPresetLevel2;
        private DataColumn columnTugPresetLevel3;
        private DataColumn columnTugPresetLevel4;
        private DataColumn columnPnsLockLevel;

        public MCADataTable()
        {
            TableName = "MCA";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal MCADataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public DataColumn UpperLimitTicksColumn => columnUpperLimitTicks;

        public DataColumn LowerLimitTicksColumn => columnLowerLimitTicks;

        public DataColumn SoftLandingColumn => columnSoftLanding;

        public DataColumn MotorSpeedColumn => columnMotorSpeed;

        public DataColumn ShadeOpennessColumn => columnShadeOpenness;

        public DataColumn TugPresetLevel1Column => columnTugPresetLevel1;

        public DataColumn TugPresetLevel2Column => columnTugPresetLevel2;

        public DataColumn TugPresetLevel3Column => columnTugPresetLevel3;

        public DataColumn TugPresetLevel4Column => columnTugPresetLevel4;

        public DataColumn PnsLockLevelColumn => columnPnsLockLevel;

        public int Count => Rows.Count;

        public MCARow this[int index] => (MCARow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (MCADataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new MCADataTable();
        }

        internal void InitVars()
        {
            columnDeviceKey = Columns["DeviceKey"];
            columnUpperLimitTicks = Columns["UpperLimitTicks"];
            columnLowerLimitTicks = Columns["LowerLimitTicks"];
            columnSoftLanding = Columns["SoftLanding"];
            columnMotorSpeed = Columns["MotorSpeed"];
            columnShadeOpenness = Columns["ShadeOpenness"];
            columnTugPresetLevel1 = Columns["TugPresetLevel1"];
            columnTugPresetLevel2 = Columns["TugPresetLevel2"];
            columnTugPresetLevel3 = Columns["TugPresetLevel3"];
            columnTugPresetLevel4 = Columns["TugPresetLevel4"];
            columnPnsLockLevel = Columns["PnsLockLevel"];
        }

        private void InitClass()
        {
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
            columnUpperLimitTicks = new DataColumn("UpperLimitTicks", typeof(int), null, MappingType.Element);
            Columns.Add(columnUpperLimitTicks);
            columnLowerLimitTicks = new DataColumn("LowerLimitTicks", typeof(int), null, MappingType.Element);
            Columns.Add(columnLowerLimitTicks);
            columnSoftLanding = new DataColumn("SoftLanding", typeof(bool), null, MappingType.Element);
            Columns.Add(columnSoftLanding);
            columnMotorSpeed = new DataColumn("MotorSpeed", typeof(int), null, MappingType.Element);
            Columns.Add(columnMotorSpeed);
            columnShadeOpenness = new DataColumn("ShadeOpenness", typeof(byte), null, MappingType.Element);
            Columns.Add(columnShadeOpenness);
            columnTugPresetLevel1 = new DataColumn("TugPresetLevel1", typeof(byte), null, MappingType.Element);
            Columns.Add(columnTugPresetLevel1);
            columnTugPresetLevel2 = new DataColumn("TugPresetLevel2", typeof(byte), null, MappingType.Element);
            Columns.Add(columnTugPresetLevel2);
            columnTugPresetLevel3 = new DataColumn("TugPresetLevel3", typeof(byte), null, MappingType.Element);
            Columns.Add(columnTugPresetLevel3);
            columnTugPresetLevel4 = new DataColumn("TugPresetLevel4", typeof(byte), null, MappingType.Element);
            Columns.Add(columnTugPresetLevel4);
            columnPnsLockLevel = new DataColumn("PnsLockLevel", typeof(int), null, MappingType.Element);
            Columns.Add(columnPnsLockLevel);
            columnUpperLimitTicks.DefaultValue = (int)0;
            columnLowerLimitTicks.DefaultValue = (int)0;
            columnSoftLanding.DefaultValue = false;
            columnMotorSpeed.DefaultValue = (int)0;
            columnShadeOpenness.DefaultValue = (byte)0;
            columnTugPresetLevel1.DefaultValue = (byte)0;
            columnTugPresetLevel2.DefaultValue = (byte)0;
            columnTugPresetLevel3.DefaultValue = (byte)0;
            columnTugPresetLevel4.DefaultValue = (byte)0;
            columnPnsLockLevel.DefaultValue = (int)0;
        }

        public MCARow NewMCARow()
        {
            return (MCARow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new MCARow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(MCARow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class GroupTagDataTable : TypedTableBase<GroupTagRow>
    {
        private DataColumn columnRoomKey;
        private DataColumn columnKey;

        public GroupTagDataTable()
        {
            TableName = "GroupTag";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal GroupTagDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn RoomKeyColumn => columnRoomKey;

        public DataColumn KeyColumn => columnKey;

        public int Count => Rows.Count;

        public GroupTagRow this[int index] => (GroupTagRow)Rows[index];

        public GroupTagRow FindByKey(int Key)
        {
            return (GroupTagRow)Rows.Find(new object[] { Key });
        }

        public override DataTable Clone()
        {
            var clone = (GroupTagDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new GroupTagDataTable();
        }

        internal void InitVars()
        {
            columnRoomKey = Columns["RoomKey"];
            columnKey = Columns["Key"];
        }

        private void InitClass()
        {
            columnRoomKey = new DataColumn("RoomKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnRoomKey);
            columnKey = new DataColumn("Key", typeof(int), null, MappingType.Element);
            Columns.Add(columnKey);
            Constraints.Add(new UniqueConstraint("GroupTagKey1", new DataColumn[] { columnKey }, true));
            columnKey.AllowDBNull = false;
            columnKey.Unique = true;
            columnKey.AutoIncrement = true;
            columnKey.AutoIncrementSeed = 1;
        }

        public GroupTagRow NewGroupTagRow()
        {
            return (GroupTagRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new GroupTagRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(GroupTagRow);
        }
    }

    [DebuggerNonUserCode, GeneratedCode("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
    public partial class GroupTagDeviceDataTable : TypedTableBase<GroupTagDeviceRow>
    {
        private DataColumn columnGroupTagKey;
        private DataColumn columnDeviceKey;

        public GroupTagDeviceDataTable()
        {
            TableName = "GroupTagDevice";
            BeginInit();
            InitClass();
            EndInit();
        }

        internal GroupTagDeviceDataTable(DataTable table)
        {
            TableName = table.TableName;
            if (table.CaseSensitive != table.DataSet.CaseSensitive)
                CaseSensitive = table.CaseSensitive;
            if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                Locale = table.Locale;
            if (table.Namespace != table.DataSet.Namespace)
                Namespace = table.Namespace;
            Prefix = table.Prefix;
            MinimumCapacity = table.MinimumCapacity;
        }

        public DataColumn GroupTagKeyColumn => columnGroupTagKey;

        public DataColumn DeviceKeyColumn => columnDeviceKey;

        public int Count => Rows.Count;

        public GroupTagDeviceRow this[int index] => (GroupTagDeviceRow)Rows[index];

        public override DataTable Clone()
        {
            var clone = (GroupTagDeviceDataTable)base.Clone();
            clone.InitVars();
            return clone;
        }

        protected override DataTable CreateInstance()
        {
            return new GroupTagDeviceDataTable();
        }

        internal void InitVars()
        {
            columnGroupTagKey = Columns["GroupTagKey"];
            columnDeviceKey = Columns["DeviceKey"];
        }

        private void InitClass()
        {
            columnGroupTagKey = new DataColumn("GroupTagKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnGroupTagKey);
            columnDeviceKey = new DataColumn("DeviceKey", typeof(int), null, MappingType.Element);
            Columns.Add(columnDeviceKey);
        }

        public GroupTagDeviceRow NewGroupTagDeviceRow()
        {
            return (GroupTagDeviceRow)NewRow();
        }

        protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
        {
            return new GroupTagDeviceRow(builder);
        }

        protected override Type GetRowType()
        {
            return typeof(GroupTagDeviceRow);
        }
    }

}
