#pragma warning disable 1591

namespace GARRIVAN.Domain.Repository {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DLMdb : global::System.Data.DataSet {
        public AreaDataTable Area => this.tableArea;

        public RoomDataTable Room => this.tableRoom;

        public DeviceDataTable Device => this.tableDevice;

        public ControllerDataTable Controller => this.tableController;

        public LoadsDataTable Loads => this.tableLoads;

        public InputLoadDataTable InputLoad => this.tableInputLoad;

        public LoadOperatingModeDataTable LoadOperatingMode => this.tableLoadOperatingMode;

        public LoadSceneDataTable LoadScene => this.tableLoadScene;

        public SwitchDataTable Switch => this.tableSwitch;

        public ButtonDataTable Button => this.tableButton;

        public GroupButtonDataTable GroupButton => this.tableGroupButton;

        public SceneButtonDataTable SceneButton => this.tableSceneButton;

        public InputProfileDataTable InputProfile => this.tableInputProfile;

        public LMINDataTable LMIN => this.tableLMIN;

        public InputDataTable Input => this.tableInput;

        public LMEQDataTable LMEQ => this.tableLMEQ;

        public LMEQLoadsDataTable LMEQLoads => this.tableLMEQLoads;

        public LMEQSceneDataTable LMEQScene => this.tableLMEQScene;

        public LMEQGroupDataTable LMEQGroup => this.tableLMEQGroup;

        public DaylightingDataTable Daylighting => this.tableDaylighting;

        public DaylightingZoneDataTable DaylightingZone => this.tableDaylightingZone;

        public LMLS600DataTable LMLS600 => this.tableLMLS600;

        public SensorDataTable Sensor => this.tableSensor;

        public SensorInputDataTable SensorInput => this.tableSensorInput;

        public SensorProfileDataTable SensorProfile => this.tableSensorProfile;

        public SensorOperatingModeDataTable SensorOperatingMode => this.tableSensorOperatingMode;

        public SceneSensorDataTable SceneSensor => this.tableSceneSensor;

        public BridgeDataTable Bridge => this.tableBridge;

        public DeviceSlotDataTable DeviceSlot => this.tableDeviceSlot;

        public EventDataTable Event => this.tableEvent;

        public AstroDataTable Astro => this.tableAstro;

        public ClockDataTable Clock => this.tableClock;

        public OccupyDataTable Occupy => this.tableOccupy;

        public CCTScheduleDataTable CCTSchedule => this.tableCCTSchedule;

        public CCTEventDataTable CCTEvent => this.tableCCTEvent;

        public ButtonEventDataTable ButtonEvent => this.tableButtonEvent;

        public LmgsDataTable Lmgs => this.tableLmgs;

        public LmgsScreenDataTable LmgsScreen => this.tableLmgsScreen;

        public ProfileDataTable Profile => this.tableProfile;

        public SceneDataTable Scene => this.tableScene;

        public RoomTagDataTable RoomTag => this.tableRoomTag;

        public BuildingDataTable Building => this.tableBuilding;

        public NetworkDeviceDataTable NetworkDevice => this.tableNetworkDevice;

        public NetworkEnclosureDataTable NetworkEnclosure => this.tableNetworkEnclosure;

        public ModemDataTable Modem => this.tableModem;

        public NetworkSwitchDataTable NetworkSwitch => this.tableNetworkSwitch;

        public LMTIDataTable LMTI => this.tableLMTI;

        public SegmanDataTable Segman => this.tableSegman;

        public BridgeHarnessDataTable BridgeHarness => this.tableBridgeHarness;

        public RouterDataTable Router => this.tableRouter;

        public FoldersDataTable Folders => this.tableFolders;

        public FolderScheduleDataTable FolderSchedule => this.tableFolderSchedule;

        public VersionDataTable Version => this.tableVersion;

        public ParameterVersionDataTable ParameterVersion => this.tableParameterVersion;

        public GroupDataTable Group => this.tableGroup;

        public GroupLoadDataTable GroupLoad => this.tableGroupLoad;

        public ProjectDataTable Project => this.tableProject;

        public TypWiringDataTable TypWiring => this.tableTypWiring;

        public FirmwareDataTable Firmware => this.tableFirmware;

        public HolidayDataTable Holiday => this.tableHoliday;

        public TagDataTable Tag => this.tableTag;

        public ELCUDataTable ELCU => this.tableELCU;

        public NetworkDataTable Network => this.tableNetwork;

        public WirelessDataTable Wireless => this.tableWireless;

        public ConnectionObjectDataTable ConnectionObject => this.tableConnectionObject;

        public ActionFunctionDataTable ActionFunction => this.tableActionFunction;

        public WirelessSceneDataTable WirelessScene => this.tableWirelessScene;

        public WirelessEventDataTable WirelessEvent => this.tableWirelessEvent;

        public WirelessHolidayDataTable WirelessHoliday => this.tableWirelessHoliday;

        public WirelessScheduleDataTable WirelessSchedule => this.tableWirelessSchedule;

        public DeletedUUIDsDataTable DeletedUUIDs => this.tableDeletedUUIDs;

        public ActionFunctionTriggerDataTable ActionFunctionTrigger => this.tableActionFunctionTrigger;

        public BacnetPointsDataTable BacnetPoints => this.tableBacnetPoints;

        public HubDataTable Hub => this.tableHub;

        public LoadBankDataTable LoadBank => this.tableLoadBank;

        public MCADataTable MCA => this.tableMCA;

        public GroupTagDataTable GroupTag => this.tableGroupTag;

        public GroupTagDeviceDataTable GroupTagDevice => this.tableGroupTagDevice;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == global::System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                global::System.Data.DataSet ds = new global::System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["Area"] != null)) {
                    base.Tables.Add(new AreaDataTable(ds.Tables["Area"]));
                }
                if ((ds.Tables["Room"] != null)) {
                    base.Tables.Add(new RoomDataTable(ds.Tables["Room"]));
                }
                if ((ds.Tables["Device"] != null)) {
                    base.Tables.Add(new DeviceDataTable(ds.Tables["Device"]));
                }
                if ((ds.Tables["Controller"] != null)) {
                    base.Tables.Add(new ControllerDataTable(ds.Tables["Controller"]));
                }
                if ((ds.Tables["Loads"] != null)) {
                    base.Tables.Add(new LoadsDataTable(ds.Tables["Loads"]));
                }
                if ((ds.Tables["InputLoad"] != null)) {
                    base.Tables.Add(new InputLoadDataTable(ds.Tables["InputLoad"]));
                }
                if ((ds.Tables["LoadOperatingMode"] != null)) {
                    base.Tables.Add(new LoadOperatingModeDataTable(ds.Tables["LoadOperatingMode"]));
                }
                if ((ds.Tables["LoadScene"] != null)) {
                    base.Tables.Add(new LoadSceneDataTable(ds.Tables["LoadScene"]));
                }
                if ((ds.Tables["Switch"] != null)) {
                    base.Tables.Add(new SwitchDataTable(ds.Tables["Switch"]));
                }
                if ((ds.Tables["Button"] != null)) {
                    base.Tables.Add(new ButtonDataTable(ds.Tables["Button"]));
                }
                if ((ds.Tables["GroupButton"] != null)) {
                    base.Tables.Add(new GroupButtonDataTable(ds.Tables["GroupButton"]));
                }
                if ((ds.Tables["SceneButton"] != null)) {
                    base.Tables.Add(new SceneButtonDataTable(ds.Tables["SceneButton"]));
                }
                if ((ds.Tables["InputProfile"] != null)) {
                    base.Tables.Add(new InputProfileDataTable(ds.Tables["InputProfile"]));
                }
                if ((ds.Tables["LMIN"] != null)) {
                    base.Tables.Add(new LMINDataTable(ds.Tables["LMIN"]));
                }
                if ((ds.Tables["Input"] != null)) {
                    base.Tables.Add(new InputDataTable(ds.Tables["Input"]));
                }
                if ((ds.Tables["LMEQ"] != null)) {
                    base.Tables.Add(new LMEQDataTable(ds.Tables["LMEQ"]));
                }
                if ((ds.Tables["LMEQLoads"] != null)) {
                    base.Tables.Add(new LMEQLoadsDataTable(ds.Tables["LMEQLoads"]));
                }
                if ((ds.Tables["LMEQScene"] != null)) {
                    base.Tables.Add(new LMEQSceneDataTable(ds.Tables["LMEQScene"]));
                }
                if ((ds.Tables["LMEQGroup"] != null)) {
                    base.Tables.Add(new LMEQGroupDataTable(ds.Tables["LMEQGroup"]));
                }
                if ((ds.Tables["Daylighting"] != null)) {
                    base.Tables.Add(new DaylightingDataTable(ds.Tables["Daylighting"]));
                }
                if ((ds.Tables["DaylightingZone"] != null)) {
                    base.Tables.Add(new DaylightingZoneDataTable(ds.Tables["DaylightingZone"]));
                }
                if ((ds.Tables["LMLS600"] != null)) {
                    base.Tables.Add(new LMLS600DataTable(ds.Tables["LMLS600"]));
                }
                if ((ds.Tables["Sensor"] != null)) {
                    base.Tables.Add(new SensorDataTable(ds.Tables["Sensor"]));
                }
                if ((ds.Tables["SensorInput"] != null)) {
                    base.Tables.Add(new SensorInputDataTable(ds.Tables["SensorInput"]));
                }
                if ((ds.Tables["SensorProfile"] != null)) {
                    base.Tables.Add(new SensorProfileDataTable(ds.Tables["SensorProfile"]));
                }
                if ((ds.Tables["SensorOperatingMode"] != null)) {
                    base.Tables.Add(new SensorOperatingModeDataTable(ds.Tables["SensorOperatingMode"]));
                }
                if ((ds.Tables["SceneSensor"] != null)) {
                    base.Tables.Add(new SceneSensorDataTable(ds.Tables["SceneSensor"]));
                }
                if ((ds.Tables["Bridge"] != null)) {
                    base.Tables.Add(new BridgeDataTable(ds.Tables["Bridge"]));
                }
                if ((ds.Tables["DeviceSlot"] != null)) {
                    base.Tables.Add(new DeviceSlotDataTable(ds.Tables["DeviceSlot"]));
                }
                if ((ds.Tables["Event"] != null)) {
                    base.Tables.Add(new EventDataTable(ds.Tables["Event"]));
                }
                if ((ds.Tables["Astro"] != null)) {
                    base.Tables.Add(new AstroDataTable(ds.Tables["Astro"]));
                }
                if ((ds.Tables["Clock"] != null)) {
                    base.Tables.Add(new ClockDataTable(ds.Tables["Clock"]));
                }
                if ((ds.Tables["Occupy"] != null)) {
                    base.Tables.Add(new OccupyDataTable(ds.Tables["Occupy"]));
                }
                if ((ds.Tables["CCTSchedule"] != null)) {
                    base.Tables.Add(new CCTScheduleDataTable(ds.Tables["CCTSchedule"]));
                }
                if ((ds.Tables["CCTEvent"] != null)) {
                    base.Tables.Add(new CCTEventDataTable(ds.Tables["CCTEvent"]));
                }
                if ((ds.Tables["ButtonEvent"] != null)) {
                    base.Tables.Add(new ButtonEventDataTable(ds.Tables["ButtonEvent"]));
                }
                if ((ds.Tables["Lmgs"] != null)) {
                    base.Tables.Add(new LmgsDataTable(ds.Tables["Lmgs"]));
                }
                if ((ds.Tables["LmgsScreen"] != null)) {
                    base.Tables.Add(new LmgsScreenDataTable(ds.Tables["LmgsScreen"]));
                }
                if ((ds.Tables["Profile"] != null)) {
                    base.Tables.Add(new ProfileDataTable(ds.Tables["Profile"]));
                }
                if ((ds.Tables["Scene"] != null)) {
                    base.Tables.Add(new SceneDataTable(ds.Tables["Scene"]));
                }
                if ((ds.Tables["RoomTag"] != null)) {
                    base.Tables.Add(new RoomTagDataTable(ds.Tables["RoomTag"]));
                }
                if ((ds.Tables["Building"] != null)) {
                    base.Tables.Add(new BuildingDataTable(ds.Tables["Building"]));
                }
                if ((ds.Tables["NetworkDevice"] != null)) {
                    base.Tables.Add(new NetworkDeviceDataTable(ds.Tables["NetworkDevice"]));
                }
                if ((ds.Tables["NetworkEnclosure"] != null)) {
                    base.Tables.Add(new NetworkEnclosureDataTable(ds.Tables["NetworkEnclosure"]));
                }
                if ((ds.Tables["Modem"] != null)) {
                    base.Tables.Add(new ModemDataTable(ds.Tables["Modem"]));
                }
                if ((ds.Tables["NetworkSwitch"] != null)) {
                    base.Tables.Add(new NetworkSwitchDataTable(ds.Tables["NetworkSwitch"]));
                }
                if ((ds.Tables["LMTI"] != null)) {
                    base.Tables.Add(new LMTIDataTable(ds.Tables["LMTI"]));
                }
                if ((ds.Tables["Segman"] != null)) {
                    base.Tables.Add(new SegmanDataTable(ds.Tables["Segman"]));
                }
                if ((ds.Tables["BridgeHarness"] != null)) {
                    base.Tables.Add(new BridgeHarnessDataTable(ds.Tables["BridgeHarness"]));
                }
                if ((ds.Tables["Router"] != null)) {
                    base.Tables.Add(new RouterDataTable(ds.Tables["Router"]));
                }
                if ((ds.Tables["Folders"] != null)) {
                    base.Tables.Add(new FoldersDataTable(ds.Tables["Folders"]));
                }
                if ((ds.Tables["FolderSchedule"] != null)) {
                    base.Tables.Add(new FolderScheduleDataTable(ds.Tables["FolderSchedule"]));
                }
                if ((ds.Tables["Version"] != null)) {
                    base.Tables.Add(new VersionDataTable(ds.Tables["Version"]));
                }
                if ((ds.Tables["ParameterVersion"] != null)) {
                    base.Tables.Add(new ParameterVersionDataTable(ds.Tables["ParameterVersion"]));
                }
                if ((ds.Tables["Group"] != null)) {
                    base.Tables.Add(new GroupDataTable(ds.Tables["Group"]));
                }
                if ((ds.Tables["GroupLoad"] != null)) {
                    base.Tables.Add(new GroupLoadDataTable(ds.Tables["GroupLoad"]));
                }
                if ((ds.Tables["Project"] != null)) {
                    base.Tables.Add(new ProjectDataTable(ds.Tables["Project"]));
                }
                if ((ds.Tables["TypWiring"] != null)) {
                    base.Tables.Add(new TypWiringDataTable(ds.Tables["TypWiring"]));
                }
                if ((ds.Tables["Firmware"] != null)) {
                    base.Tables.Add(new FirmwareDataTable(ds.Tables["Firmware"]));
                }
                if ((ds.Tables["Holiday"] != null)) {
                    base.Tables.Add(new HolidayDataTable(ds.Tables["Holiday"]));
                }
                if ((ds.Tables["Tag"] != null)) {
                    base.Tables.Add(new TagDataTable(ds.Tables["Tag"]));
                }
                if ((ds.Tables["ELCU"] != null)) {
                    base.Tables.Add(new ELCUDataTable(ds.Tables["ELCU"]));
                }
                if ((ds.Tables["Network"] != null)) {
                    base.Tables.Add(new NetworkDataTable(ds.Tables["Network"]));
                }
                if ((ds.Tables["Wireless"] != null)) {
                    base.Tables.Add(new WirelessDataTable(ds.Tables["Wireless"]));
                }
                if ((ds.Tables["ConnectionObject"] != null)) {
                    base.Tables.Add(new ConnectionObjectDataTable(ds.Tables["ConnectionObject"]));
                }
                if ((ds.Tables["ActionFunction"] != null)) {
                    base.Tables.Add(new ActionFunctionDataTable(ds.Tables["ActionFunction"]));
                }
                if ((ds.Tables["WirelessScene"] != null)) {
                    base.Tables.Add(new WirelessSceneDataTable(ds.Tables["WirelessScene"]));
                }
                if ((ds.Tables["WirelessEvent"] != null)) {
                    base.Tables.Add(new WirelessEventDataTable(ds.Tables["WirelessEvent"]));
                }
                if ((ds.Tables["WirelessHoliday"] != null)) {
                    base.Tables.Add(new WirelessHolidayDataTable(ds.Tables["WirelessHoliday"]));
                }
                if ((ds.Tables["WirelessSchedule"] != null)) {
                    base.Tables.Add(new WirelessScheduleDataTable(ds.Tables["WirelessSchedule"]));
                }
                if ((ds.Tables["DeletedUUIDs"] != null)) {
                    base.Tables.Add(new DeletedUUIDsDataTable(ds.Tables["DeletedUUIDs"]));
                }
                if ((ds.Tables["ActionFunctionTrigger"] != null)) {
                    base.Tables.Add(new ActionFunctionTriggerDataTable(ds.Tables["ActionFunctionTrigger"]));
                }
                if ((ds.Tables["BacnetPoints"] != null)) {
                    base.Tables.Add(new BacnetPointsDataTable(ds.Tables["BacnetPoints"]));
                }
                if ((ds.Tables["Hub"] != null)) {
                    base.Tables.Add(new HubDataTable(ds.Tables["Hub"]));
                }
                if ((ds.Tables["LoadBank"] != null)) {
                    base.Tables.Add(new LoadBankDataTable(ds.Tables["LoadBank"]));
                }
                if ((ds.Tables["MCA"] != null)) {
                    base.Tables.Add(new MCADataTable(ds.Tables["MCA"]));
                }
                if ((ds.Tables["GroupTag"] != null)) {
                    base.Tables.Add(new GroupTagDataTable(ds.Tables["GroupTag"]));
                }
                if ((ds.Tables["GroupTagDevice"] != null)) {
                    base.Tables.Add(new GroupTagDeviceDataTable(ds.Tables["GroupTagDevice"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars() {
            this.InitVars(true);
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public override global::System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        public new global::System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
    }
}

#pragma warning restore 1591
