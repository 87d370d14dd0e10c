#pragma warning disable 1591

namespace GARRIVAN.Domain.Repository {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DLMdb : global::System.Data.DataSet {
        public AreaDataTable Area { get; }

        public RoomDataTable Room { get; }

        public DeviceDataTable Device { get; }

        public ControllerDataTable Controller { get; }

        public LoadsDataTable Loads { get; }

        public InputLoadDataTable InputLoad { get; }

        public LoadOperatingModeDataTable LoadOperatingMode { get; }

        public LoadSceneDataTable LoadScene { get; }

        public SwitchDataTable Switch { get; }

        public ButtonDataTable Button { get; }

        public GroupButtonDataTable GroupButton { get; }

        public SceneButtonDataTable SceneButton { get; }

        public InputProfileDataTable InputProfile { get; }

        public LMINDataTable LMIN { get; }

        public InputDataTable Input { get; }

        public LMEQDataTable LMEQ { get; }

        public LMEQLoadsDataTable LMEQLoads { get; }

        public LMEQSceneDataTable LMEQScene { get; }

        public LMEQGroupDataTable LMEQGroup { get; }

        public DaylightingDataTable Daylighting { get; }

        public DaylightingZoneDataTable DaylightingZone { get; }

        public LMLS600DataTable LMLS600 { get; }

        public SensorDataTable Sensor { get; }

        public SensorInputDataTable SensorInput { get; }

        public SensorProfileDataTable SensorProfile { get; }

        public SensorOperatingModeDataTable SensorOperatingMode { get; }

        public SceneSensorDataTable SceneSensor { get; }

        public BridgeDataTable Bridge { get; }

        public DeviceSlotDataTable DeviceSlot { get; }

        public EventDataTable Event { get; }

        public AstroDataTable Astro { get; }

        public ClockDataTable Clock { get; }

        public OccupyDataTable Occupy { get; }

        public CCTScheduleDataTable CCTSchedule { get; }

        public CCTEventDataTable CCTEvent { get; }

        public ButtonEventDataTable ButtonEvent { get; }

        public LmgsDataTable Lmgs { get; }

        public LmgsScreenDataTable LmgsScreen { get; }

        public ProfileDataTable Profile { get; }

        public SceneDataTable Scene { get; }

        public RoomTagDataTable RoomTag { get; }

        public BuildingDataTable Building { get; }

        public NetworkDeviceDataTable NetworkDevice { get; }

        public NetworkEnclosureDataTable NetworkEnclosure { get; }

        public ModemDataTable Modem { get; }

        public NetworkSwitchDataTable NetworkSwitch { get; }

        public LMTIDataTable LMTI { get; }

        public SegmanDataTable Segman { get; }

        public BridgeHarnessDataTable BridgeHarness { get; }

        public RouterDataTable Router { get; }

        public FoldersDataTable Folders { get; }

        public FolderScheduleDataTable FolderSchedule { get; }

        public VersionDataTable Version { get; }

        public ParameterVersionDataTable ParameterVersion { get; }

        public GroupDataTable Group { get; }

        public GroupLoadDataTable GroupLoad { get; }

        public ProjectDataTable Project { get; }

        public TypWiringDataTable TypWiring { get; }

        public FirmwareDataTable Firmware { get; }

        public HolidayDataTable Holiday { get; }

        public TagDataTable Tag { get; }

        public ELCUDataTable ELCU { get; }

        public NetworkDataTable Network { get; }

        public WirelessDataTable Wireless { get; }

        public ConnectionObjectDataTable ConnectionObject { get; }

        public ActionFunctionDataTable ActionFunction { get; }

        public WirelessSceneDataTable WirelessScene { get; }

        public WirelessEventDataTable WirelessEvent { get; }

        public WirelessHolidayDataTable WirelessHoliday { get; }

        public WirelessScheduleDataTable WirelessSchedule { get; }

        public DeletedUUIDsDataTable DeletedUUIDs { get; }

        public ActionFunctionTriggerDataTable ActionFunctionTrigger { get; }

        public BacnetPointsDataTable BacnetPoints { get; }

        public HubDataTable Hub { get; }

        public LoadBankDataTable LoadBank { get; }

        public MCADataTable MCA { get; }

        public GroupTagDataTable GroupTag { get; }

        public GroupTagDeviceDataTable GroupTagDevice { get; }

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
