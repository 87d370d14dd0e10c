namespace GARRIVAN.Domain.Repository {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DLMdb : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        private void InitClass() {
            this.DataSetName = "DLMdb";
            this.Prefix = "";
            this.Namespace = "http://vendor.example/DLMdb.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = global::System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableArea = new AreaDataTable();
            base.Tables.Add(this.tableArea);
            this.tableRoom = new RoomDataTable();
            base.Tables.Add(this.tableRoom);
            this.tableDevice = new DeviceDataTable();
            base.Tables.Add(this.tableDevice);
            this.tableController = new ControllerDataTable();
            base.Tables.Add(this.tableController);
            this.tableLoads = new LoadsDataTable();
            base.Tables.Add(this.tableLoads);
            this.tableInputLoad = new InputLoadDataTable();
            base.Tables.Add(this.tableInputLoad);
            this.tableLoadOperatingMode = new LoadOperatingModeDataTable();
            base.Tables.Add(this.tableLoadOperatingMode);
            this.tableLoadScene = new LoadSceneDataTable();
            base.Tables.Add(this.tableLoadScene);
            this.tableSwitch = new SwitchDataTable();
            base.Tables.Add(this.tableSwitch);
            this.tableButton = new ButtonDataTable();
            base.Tables.Add(this.tableButton);
            this.tableGroupButton = new GroupButtonDataTable();
            base.Tables.Add(this.tableGroupButton);
            this.tableSceneButton = new SceneButtonDataTable();
            base.Tables.Add(this.tableSceneButton);
            this.tableInputProfile = new InputProfileDataTable();
            base.Tables.Add(this.tableInputProfile);
            this.tableLMIN = new LMINDataTable();
            base.Tables.Add(this.tableLMIN);
            this.tableInput = new InputDataTable();
            base.Tables.Add(this.tableInput);
            this.tableLMEQ = new LMEQDataTable();
            base.Tables.Add(this.tableLMEQ);
            this.tableLMEQLoads = new LMEQLoadsDataTable();
            base.Tables.Add(this.tableLMEQLoads);
            this.tableLMEQScene = new LMEQSceneDataTable();
            base.Tables.Add(this.tableLMEQScene);
            this.tableLMEQGroup = new LMEQGroupDataTable();
            base.Tables.Add(this.tableLMEQGroup);
            this.tableDaylighting = new DaylightingDataTable();
            base.Tables.Add(this.tableDaylighting);
            this.tableDaylightingZone = new DaylightingZoneDataTable();
            base.Tables.Add(this.tableDaylightingZone);
            this.tableLMLS600 = new LMLS600DataTable();
            base.Tables.Add(this.tableLMLS600);
            this.tableSensor = new SensorDataTable();
            base.Tables.Add(this.tableSensor);
            this.tableSensorInput = new SensorInputDataTable();
            base.Tables.Add(this.tableSensorInput);
            this.tableSensorProfile = new SensorProfileDataTable();
            base.Tables.Add(this.tableSensorProfile);
            this.tableSensorOperatingMode = new SensorOperatingModeDataTable();
            base.Tables.Add(this.tableSensorOperatingMode);
            this.tableSceneSensor = new SceneSensorDataTable();
            base.Tables.Add(this.tableSceneSensor);
            this.tableBridge = new BridgeDataTable();
            base.Tables.Add(this.tableBridge);
            this.tableDeviceSlot = new DeviceSlotDataTable();
            base.Tables.Add(this.tableDeviceSlot);
            this.tableEvent = new EventDataTable();
            base.Tables.Add(this.tableEvent);
            this.tableAstro = new AstroDataTable();
            base.Tables.Add(this.tableAstro);
            this.tableClock = new ClockDataTable();
            base.Tables.Add(this.tableClock);
            this.tableOccupy = new OccupyDataTable();
            base.Tables.Add(this.tableOccupy);
            this.tableCCTSchedule = new CCTScheduleDataTable();
            base.Tables.Add(this.tableCCTSchedule);
            this.tableCCTEvent = new CCTEventDataTable();
            base.Tables.Add(this.tableCCTEvent);
            this.tableButtonEvent = new ButtonEventDataTable();
            base.Tables.Add(this.tableButtonEvent);
            this.tableLmgs = new LmgsDataTable();
            base.Tables.Add(this.tableLmgs);
            this.tableLmgsScreen = new LmgsScreenDataTable();
            base.Tables.Add(this.tableLmgsScreen);
            this.tableProfile = new ProfileDataTable();
            base.Tables.Add(this.tableProfile);
            this.tableScene = new SceneDataTable();
            base.Tables.Add(this.tableScene);
            this.tableRoomTag = new RoomTagDataTable();
            base.Tables.Add(this.tableRoomTag);
            this.tableBuilding = new BuildingDataTable();
            base.Tables.Add(this.tableBuilding);
            this.tableNetworkDevice = new NetworkDeviceDataTable();
            base.Tables.Add(this.tableNetworkDevice);
            this.tableNetworkEnclosure = new NetworkEnclosureDataTable();
            base.Tables.Add(this.tableNetworkEnclosure);
            this.tableModem = new ModemDataTable();
            base.Tables.Add(this.tableModem);
            this.tableNetworkSwitch = new NetworkSwitchDataTable();
            base.Tables.Add(this.tableNetworkSwitch);
            this.tableLMTI = new LMTIDataTable();
            base.Tables.Add(this.tableLMTI);
            this.tableSegman = new SegmanDataTable();
            base.Tables.Add(this.tableSegman);
            this.tableBridgeHarness = new BridgeHarnessDataTable();
            base.Tables.Add(this.tableBridgeHarness);
            this.tableRouter = new RouterDataTable();
            base.Tables.Add(this.tableRouter);
            this.tableFolders = new FoldersDataTable();
            base.Tables.Add(this.tableFolders);
            this.tableFolderSchedule = new FolderScheduleDataTable();
            base.Tables.Add(this.tableFolderSchedule);
            this.tableVersion = new VersionDataTable();
            base.Tables.Add(this.tableVersion);
            this.tableParameterVersion = new ParameterVersionDataTable();
            base.Tables.Add(this.tableParameterVersion);
            this.tableGroup = new GroupDataTable();
            base.Tables.Add(this.tableGroup);
            this.tableGroupLoad = new GroupLoadDataTable();
            base.Tables.Add(this.tableGroupLoad);
            this.tableProject = new ProjectDataTable();
            base.Tables.Add(this.tableProject);
            this.tableTypWiring = new TypWiringDataTable();
            base.Tables.Add(this.tableTypWiring);
            this.tableFirmware = new FirmwareDataTable();
            base.Tables.Add(this.tableFirmware);
            this.tableHoliday = new HolidayDataTable();
            base.Tables.Add(this.tableHoliday);
            this.tableTag = new TagDataTable();
            base.Tables.Add(this.tableTag);
            this.tableELCU = new ELCUDataTable();
            base.Tables.Add(this.tableELCU);
            this.tableNetwork = new NetworkDataTable();
            base.Tables.Add(this.tableNetwork);
            this.tableWireless = new WirelessDataTable();
            base.Tables.Add(this.tableWireless);
            this.tableConnectionObject = new ConnectionObjectDataTable();
            base.Tables.Add(this.tableConnectionObject);
            this.tableActionFunction = new ActionFunctionDataTable();
            base.Tables.Add(this.tableActionFunction);
            this.tableWirelessScene = new WirelessSceneDataTable();
            base.Tables.Add(this.tableWirelessScene);
            this.tableWirelessEvent = new WirelessEventDataTable();
            base.Tables.Add(this.tableWirelessEvent);
            this.tableWirelessHoliday = new WirelessHolidayDataTable();
            base.Tables.Add(this.tableWirelessHoliday);
            this.tableWirelessSchedule = new WirelessScheduleDataTable();
            base.Tables.Add(this.tableWirelessSchedule);
            this.tableDeletedUUIDs = new DeletedUUIDsDataTable();
            base.Tables.Add(this.tableDeletedUUIDs);
            this.tableActionFunctionTrigger = new ActionFunctionTriggerDataTable();
            base.Tables.Add(this.tableActionFunctionTrigger);
            this.tableBacnetPoints = new BacnetPointsDataTable();
            base.Tables.Add(this.tableBacnetPoints);
            this.tableHub = new HubDataTable();
            base.Tables.Add(this.tableHub);
            this.tableLoadBank = new LoadBankDataTable();
            base.Tables.Add(this.tableLoadBank);
            this.tableMCA = new MCADataTable();
            base.Tables.Add(this.tableMCA);
            this.tableGroupTag = new GroupTagDataTable();
            base.Tables.Add(this.tableGroupTag);
            this.tableGroupTagDevice = new GroupTagDeviceDataTable();
            base.Tables.Add(this.tableGroupTagDevice);
            global::System.Data.ForeignKeyConstraint fkc;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Area_Area", new global::System.Data.DataColumn[] {
                        this.tableArea.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableArea.AreaKeyColumn});
            this.tableArea.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Area_Room", new global::System.Data.DataColumn[] {
                        this.tableArea.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableRoom.AreaKeyColumn});
            this.tableRoom.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Room_Device", new global::System.Data.DataColumn[] {
                        this.tableRoom.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableDevice.RoomKeyColumn});
            this.tableDevice.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Device_Device", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableDevice.ParentDeviceColumn});
            this.tableDevice.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Devices_Controllers", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableController.DeviceKeyColumn});
            this.tableController.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Controllers_Loads", new global::System.Data.DataColumn[] {
                        this.tableController.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLoads.DeviceKeyColumn});
            this.tableLoads.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Loads_InputLoad", new global::System.Data.DataColumn[] {
                        this.tableLoads.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableInputLoad.LoadKeyColumn});
            this.tableInputLoad.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Profile_InputLoad", new global::System.Data.DataColumn[] {
                        this.tableProfile.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableInputLoad.ProfileKeyColumn});
            this.tableInputLoad.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Button_InputLoad", new global::System.Data.DataColumn[] {
                        this.tableButton.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableInputLoad.ButtonKeyColumn});
            this.tableInputLoad.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Loads_LoadOperatingMode", new global::System.Data.DataColumn[] {
                        this.tableLoads.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLoadOperatingMode.LoadKeyColumn});
            this.tableLoadOperatingMode.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Loads_SceneProfiles", new global::System.Data.DataColumn[] {
                        this.tableLoads.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLoadScene.LoadKeyColumn});
            this.tableLoadScene.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Scene_LoadScene", new global::System.Data.DataColumn[] {
                        this.tableScene.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLoadScene.SceneKeyColumn});
            this.tableLoadScene.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Devices_SwitchesV3", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSwitch.DeviceKeyColumn});
            this.tableSwitch.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Switch_Buttons", new global::System.Data.DataColumn[] {
                        this.tableSwitch.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableButton.DeviceKeyColumn});
            this.tableButton.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Button_GroupButton", new global::System.Data.DataColumn[] {
                        this.tableButton.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroupButton.ButtonKeyColumn});
            this.tableGroupButton.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Profile_GroupButton", new global::System.Data.DataColumn[] {
                        this.tableProfile.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroupButton.ProfileKeyColumn});
            this.tableGroupButton.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Group_GroupButton", new global::System.Data.DataColumn[] {
                        this.tableGroup.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroupButton.GroupKeyColumn});
            this.tableGroupButton.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Button_SceneButton", new global::System.Data.DataColumn[] {
                        this.tableButton.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSceneButton.ButtonKeyColumn});
            this.tableSceneButton.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Scene_SceneButton", new global::System.Data.DataColumn[] {
                        this.tableScene.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSceneButton.SceneKeyColumn});
            this.tableSceneButton.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Button_ButtonProfile", new global::System.Data.DataColumn[] {
                        this.tableButton.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableInputProfile.ButtonKeyColumn});
            this.tableInputProfile.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Profile_ButtonProfile", new global::System.Data.DataColumn[] {
                        this.tableProfile.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableInputProfile.ProfileKeyColumn});
            this.tableInputProfile.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Switch_LMIN", new global::System.Data.DataColumn[] {
                        this.tableSwitch.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMIN.DeviceKeyColumn});
            this.tableLMIN.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Sensor_LMIN", new global::System.Data.DataColumn[] {
                        this.tableSensor.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMIN.DeviceKeyColumn});
            this.tableLMIN.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LMIN_Input", new global::System.Data.DataColumn[] {
                        this.tableLMIN.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableInput.DeviceKeyColumn});
            this.tableInput.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Device_LMEQ", new global::System.Data.DataColumn[] {
                        this.tableSwitch.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMEQ.DeviceKeyColumn});
            this.tableLMEQ.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LMEQ_LMEQLoads", new global::System.Data.DataColumn[] {
                        this.tableLMEQ.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMEQLoads.LMEQKeyColumn});
            this.tableLMEQLoads.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Loads_LMEQLoads", new global::System.Data.DataColumn[] {
                        this.tableLoads.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMEQLoads.LoadsKeyColumn});
            this.tableLMEQLoads.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LMEQ_LMEQScene", new global::System.Data.DataColumn[] {
                        this.tableLMEQ.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMEQScene.LMEQKeyColumn});
            this.tableLMEQScene.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Scene_LMEQScene", new global::System.Data.DataColumn[] {
                        this.tableScene.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMEQScene.SceneKeyColumn});
            this.tableLMEQScene.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_LMEQ_LMEQGroup", new global::System.Data.DataColumn[] {
                        this.tableLMEQ.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMEQGroup.LMEQKeyColumn});
            this.tableLMEQGroup.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Group_LMEQGroup", new global::System.Data.DataColumn[] {
                        this.tableGroup.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMEQGroup.GroupKeyColumn});
            this.tableLMEQGroup.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Devices_Daylighting", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableDaylighting.DeviceKeyColumn});
            this.tableDaylighting.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Daylighting_Zone", new global::System.Data.DataColumn[] {
                        this.tableDaylighting.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableDaylightingZone.DeviceKeyColumn});
            this.tableDaylightingZone.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Daylighting_LMLS600", new global::System.Data.DataColumn[] {
                        this.tableDaylighting.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMLS600.DeviceKeyColumn});
            this.tableLMLS600.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Devices_Sensors", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSensor.DeviceKeyColumn});
            this.tableSensor.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Sensor_SensorInput", new global::System.Data.DataColumn[] {
                        this.tableSensor.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSensorInput.DeviceKeyColumn});
            this.tableSensorInput.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_SensorInput_SensorProfile", new global::System.Data.DataColumn[] {
                        this.tableSensorInput.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSensorProfile.SensorKeyColumn});
            this.tableSensorProfile.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Profile_SensorProfile", new global::System.Data.DataColumn[] {
                        this.tableProfile.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSensorProfile.ProfileKeyColumn});
            this.tableSensorProfile.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_SensorInput_SensorOperatingMode", new global::System.Data.DataColumn[] {
                        this.tableSensorInput.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSensorOperatingMode.SensorKeyColumn});
            this.tableSensorOperatingMode.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_SensorInput_SceneSensor", new global::System.Data.DataColumn[] {
                        this.tableSensorInput.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSceneSensor.SensorKeyColumn});
            this.tableSceneSensor.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Scene_SceneSensor", new global::System.Data.DataColumn[] {
                        this.tableScene.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSceneSensor.SceneKeyColumn});
            this.tableSceneSensor.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Device_Bridge", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableBridge.DeviceKeyColumn});
            this.tableBridge.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_NetworkDevice_Bridge", new global::System.Data.DataColumn[] {
                        this.tableNetworkDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableBridge.NetworkDeviceKeyColumn});
            this.tableBridge.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Device_DeviceSlot", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableDeviceSlot.DeviceKeyColumn});
            this.tableDeviceSlot.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Group_DeviceSlot", new global::System.Data.DataColumn[] {
                        this.tableGroup.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableDeviceSlot.GroupKeyColumn});
            this.tableDeviceSlot.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Device_Event", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableEvent.DeviceKeyColumn});
            this.tableEvent.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Device_Astro", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableAstro.DeviceKeyColumn});
            this.tableAstro.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Device_Clock", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableClock.DeviceKeyColumn});
            this.tableClock.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Device_Occupy", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableOccupy.DeviceKeyColumn});
            this.tableOccupy.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Device_CCTSchedule", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableCCTSchedule.DeviceKeyColumn});
            this.tableCCTSchedule.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_CCTSchedule_CCTEvent", new global::System.Data.DataColumn[] {
                        this.tableCCTSchedule.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableCCTEvent.ScheduleKeyColumn});
            this.tableCCTEvent.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Device_ButtonEVent", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableButtonEvent.DeviceKeyColumn});
            this.tableButtonEvent.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Button_ButtonEvent", new global::System.Data.DataColumn[] {
                        this.tableButton.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableButtonEvent.ButtonKeyColumn});
            this.tableButtonEvent.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Device_Lmgs", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLmgs.DeviceKeyColumn});
            this.tableLmgs.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Device_LmgsScreen", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLmgsScreen.DeviceKeyColumn});
            this.tableLmgsScreen.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Room_Profile", new global::System.Data.DataColumn[] {
                        this.tableRoom.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableProfile.RoomKeyColumn});
            this.tableProfile.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Profile_Scene", new global::System.Data.DataColumn[] {
                        this.tableProfile.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableScene.ProfileKeyColumn});
            this.tableScene.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Room_RoomTag", new global::System.Data.DataColumn[] {
                        this.tableRoom.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableRoomTag.RoomKeyColumn});
            this.tableRoomTag.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Tag_RoomTag", new global::System.Data.DataColumn[] {
                        this.tableTag.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableRoomTag.TagKeyColumn});
            this.tableRoomTag.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Building_Building", new global::System.Data.DataColumn[] {
                        this.tableBuilding.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableBuilding.BuildingKeyColumn});
            this.tableBuilding.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Building_NetworkDevice", new global::System.Data.DataColumn[] {
                        this.tableBuilding.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableNetworkDevice.BuildingKeyColumn});
            this.tableNetworkDevice.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_NetworkDevice_NetworkEnclosure", new global::System.Data.DataColumn[] {
                        this.tableNetworkDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableNetworkEnclosure.DeviceKeyColumn});
            this.tableNetworkEnclosure.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_NetworkDevice_Modem", new global::System.Data.DataColumn[] {
                        this.tableNetworkDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableModem.DeviceKeyColumn});
            this.tableModem.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_NetworkDevice_NetworkSwitch", new global::System.Data.DataColumn[] {
                        this.tableNetworkDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableNetworkSwitch.DeviceKeyColumn});
            this.tableNetworkSwitch.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("NetworkEnclosure_NetworkSwitch", new global::System.Data.DataColumn[] {
                        this.tableNetworkEnclosure.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableNetworkSwitch.EnclosureKeyColumn});
            this.tableNetworkSwitch.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.None;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_NetworkDevice_Segman", new global::System.Data.DataColumn[] {
                        this.tableNetworkDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSegman.DeviceKeyColumn});
            this.tableSegman.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_NetworkDevice_BridgeHarness", new global::System.Data.DataColumn[] {
                        this.tableNetworkDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableBridgeHarness.DeviceKeyColumn});
            this.tableBridgeHarness.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_NetworkDevice_Router", new global::System.Data.DataColumn[] {
                        this.tableNetworkDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableRouter.NetworkDeviceKeyColumn});
            this.tableRouter.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Folders_FolderSchedule", new global::System.Data.DataColumn[] {
                        this.tableFolders.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFolderSchedule.FolderColumn});
            this.tableFolderSchedule.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("WirelessSchedule_FolderSchedule", new global::System.Data.DataColumn[] {
                        this.tableWirelessSchedule.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableFolderSchedule.ScheduleColumn});
            this.tableFolderSchedule.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.None;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Group_GroupLoad", new global::System.Data.DataColumn[] {
                        this.tableGroup.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroupLoad.GroupKeyColumn});
            this.tableGroupLoad.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Loads_GroupLoad", new global::System.Data.DataColumn[] {
                        this.tableLoads.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroupLoad.LoadKeyColumn});
            this.tableGroupLoad.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Device_ELCU", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableELCU.DeviceKeyColumn});
            this.tableELCU.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_ConnectionObject_Network", new global::System.Data.DataColumn[] {
                        this.tableConnectionObject.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableNetwork.ConnectionObjectKeyColumn});
            this.tableNetwork.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Device_Wireless", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableWireless.DeviceKeyColumn});
            this.tableWireless.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Network_Wireless", new global::System.Data.DataColumn[] {
                        this.tableNetwork.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableWireless.NetworkKeyColumn});
            this.tableWireless.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Device_ActionFunction", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableActionFunction.DeviceKeyColumn});
            this.tableActionFunction.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_WirelessScene_ActionFunction", new global::System.Data.DataColumn[] {
                        this.tableWirelessScene.LinkIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableActionFunction.link_idColumn});
            this.tableActionFunction.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Folders_WirelessScene", new global::System.Data.DataColumn[] {
                        this.tableFolders.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableWirelessScene.Location_IdColumn});
            this.tableWirelessScene.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_WirelessScene_WirelessEvent", new global::System.Data.DataColumn[] {
                        this.tableWirelessScene.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableWirelessEvent.WirelessSceneKeyColumn});
            this.tableWirelessEvent.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.SetDefault;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_WirelessSchedule_WirelessEvent", new global::System.Data.DataColumn[] {
                        this.tableWirelessSchedule.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableWirelessEvent.WirelessScheduleKeyColumn});
            this.tableWirelessEvent.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("DataTable1_ActionFunction", new global::System.Data.DataColumn[] {
                        this.tableActionFunction.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableActionFunctionTrigger.ActionFunctionKeyColumn});
            this.tableActionFunctionTrigger.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Device_ActionFunctionTrigger", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableActionFunctionTrigger.DeviceKeyColumn});
            this.tableActionFunctionTrigger.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_WirelessScene_ActionFunctionTrigger", new global::System.Data.DataColumn[] {
                        this.tableWirelessScene.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableActionFunctionTrigger.WirelessSceneKeyColumn});
            this.tableActionFunctionTrigger.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Device_BacnetPoints", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableBacnetPoints.DeviceKeyColumn});
            this.tableBacnetPoints.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("Device_LoadBank", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLoadBank.DeviceKeyColumn});
            this.tableLoadBank.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            fkc = new global::System.Data.ForeignKeyConstraint("FK_Controller_MCA", new global::System.Data.DataColumn[] {
                        this.tableController.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableMCA.DeviceKeyColumn});
            this.tableMCA.Constraints.Add(fkc);
            fkc.AcceptRejectRule = global::System.Data.AcceptRejectRule.None;
            fkc.DeleteRule = global::System.Data.Rule.Cascade;
            fkc.UpdateRule = global::System.Data.Rule.Cascade;
            this.relationFK_Area_Area = new global::System.Data.DataRelation("FK_Area_Area", new global::System.Data.DataColumn[] {
                        this.tableArea.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableArea.AreaKeyColumn}, false);
            this.relationFK_Area_Area.Nested = true;
            this.Relations.Add(this.relationFK_Area_Area);
            this.relationFK_Area_Room = new global::System.Data.DataRelation("FK_Area_Room", new global::System.Data.DataColumn[] {
                        this.tableArea.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableRoom.AreaKeyColumn}, false);
            this.relationFK_Area_Room.Nested = true;
            this.Relations.Add(this.relationFK_Area_Room);
            this.relationFK_Room_Device = new global::System.Data.DataRelation("FK_Room_Device", new global::System.Data.DataColumn[] {
                        this.tableRoom.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableDevice.RoomKeyColumn}, false);
            this.relationFK_Room_Device.Nested = true;
            this.Relations.Add(this.relationFK_Room_Device);
            this.relationFK_Device_Device = new global::System.Data.DataRelation("FK_Device_Device", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableDevice.ParentDeviceColumn}, false);
            this.Relations.Add(this.relationFK_Device_Device);
            this.relationDevices_Controllers = new global::System.Data.DataRelation("Devices_Controllers", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableController.DeviceKeyColumn}, false);
            this.relationDevices_Controllers.Nested = true;
            this.Relations.Add(this.relationDevices_Controllers);
            this.relationControllers_Loads = new global::System.Data.DataRelation("Controllers_Loads", new global::System.Data.DataColumn[] {
                        this.tableController.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLoads.DeviceKeyColumn}, false);
            this.relationControllers_Loads.Nested = true;
            this.Relations.Add(this.relationControllers_Loads);
            this.relationFK_Loads_InputLoad = new global::System.Data.DataRelation("FK_Loads_InputLoad", new global::System.Data.DataColumn[] {
                        this.tableLoads.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableInputLoad.LoadKeyColumn}, false);
            this.relationFK_Loads_InputLoad.Nested = true;
            this.Relations.Add(this.relationFK_Loads_InputLoad);
            this.relationFK_Profile_InputLoad = new global::System.Data.DataRelation("FK_Profile_InputLoad", new global::System.Data.DataColumn[] {
                        this.tableProfile.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableInputLoad.ProfileKeyColumn}, false);
            this.Relations.Add(this.relationFK_Profile_InputLoad);
            this.relationFK_Button_InputLoad = new global::System.Data.DataRelation("FK_Button_InputLoad", new global::System.Data.DataColumn[] {
                        this.tableButton.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableInputLoad.ButtonKeyColumn}, false);
            this.Relations.Add(this.relationFK_Button_InputLoad);
            this.relationFK_Loads_LoadOperatingMode = new global::System.Data.DataRelation("FK_Loads_LoadOperatingMode", new global::System.Data.DataColumn[] {
                        this.tableLoads.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLoadOperatingMode.LoadKeyColumn}, false);
            this.relationFK_Loads_LoadOperatingMode.Nested = true;
            this.Relations.Add(this.relationFK_Loads_LoadOperatingMode);
            this.relationFK_Loads_SceneProfiles = new global::System.Data.DataRelation("FK_Loads_SceneProfiles", new global::System.Data.DataColumn[] {
                        this.tableLoads.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLoadScene.LoadKeyColumn}, false);
            this.relationFK_Loads_SceneProfiles.Nested = true;
            this.Relations.Add(this.relationFK_Loads_SceneProfiles);
            this.relationFK_Scene_LoadScene = new global::System.Data.DataRelation("FK_Scene_LoadScene", new global::System.Data.DataColumn[] {
                        this.tableScene.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLoadScene.SceneKeyColumn}, false);
            this.Relations.Add(this.relationFK_Scene_LoadScene);
            this.relationDevices_Switches = new global::System.Data.DataRelation("Devices_Switches", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSwitch.DeviceKeyColumn}, false);
            this.relationDevices_Switches.Nested = true;
            this.Relations.Add(this.relationDevices_Switches);
            this.relationSwitch_Buttons = new global::System.Data.DataRelation("Switch_Buttons", new global::System.Data.DataColumn[] {
                        this.tableSwitch.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableButton.DeviceKeyColumn}, false);
            this.relationSwitch_Buttons.Nested = true;
            this.Relations.Add(this.relationSwitch_Buttons);
            this.relationFK_Button_GroupButton = new global::System.Data.DataRelation("FK_Button_GroupButton", new global::System.Data.DataColumn[] {
                        this.tableButton.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroupButton.ButtonKeyColumn}, false);
            this.relationFK_Button_GroupButton.Nested = true;
            this.Relations.Add(this.relationFK_Button_GroupButton);
            this.relationFK_Profile_GroupButton = new global::System.Data.DataRelation("FK_Profile_GroupButton", new global::System.Data.DataColumn[] {
                        this.tableProfile.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroupButton.ProfileKeyColumn}, false);
            this.Relations.Add(this.relationFK_Profile_GroupButton);
            this.relationFK_Group_GroupButton = new global::System.Data.DataRelation("FK_Group_GroupButton", new global::System.Data.DataColumn[] {
                        this.tableGroup.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroupButton.GroupKeyColumn}, false);
            this.Relations.Add(this.relationFK_Group_GroupButton);
            this.relationFK_Button_SceneButton = new global::System.Data.DataRelation("FK_Button_SceneButton", new global::System.Data.DataColumn[] {
                        this.tableButton.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSceneButton.ButtonKeyColumn}, false);
            this.relationFK_Button_SceneButton.Nested = true;
            this.Relations.Add(this.relationFK_Button_SceneButton);
            this.relationFK_Scene_SceneButton = new global::System.Data.DataRelation("FK_Scene_SceneButton", new global::System.Data.DataColumn[] {
                        this.tableScene.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSceneButton.SceneKeyColumn}, false);
            this.Relations.Add(this.relationFK_Scene_SceneButton);
            this.relationFK_Button_ButtonProfile = new global::System.Data.DataRelation("FK_Button_ButtonProfile", new global::System.Data.DataColumn[] {
                        this.tableButton.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableInputProfile.ButtonKeyColumn}, false);
            this.relationFK_Button_ButtonProfile.Nested = true;
            this.Relations.Add(this.relationFK_Button_ButtonProfile);
            this.relationFK_Profile_ButtonProfile = new global::System.Data.DataRelation("FK_Profile_ButtonProfile", new global::System.Data.DataColumn[] {
                        this.tableProfile.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableInputProfile.ProfileKeyColumn}, false);
            this.Relations.Add(this.relationFK_Profile_ButtonProfile);
            this.relationFK_Switch_LMIN = new global::System.Data.DataRelation("FK_Switch_LMIN", new global::System.Data.DataColumn[] {
                        this.tableSwitch.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMIN.DeviceKeyColumn}, false);
            this.relationFK_Switch_LMIN.Nested = true;
            this.Relations.Add(this.relationFK_Switch_LMIN);
            this.relationFK_Sensor_LMIN = new global::System.Data.DataRelation("FK_Sensor_LMIN", new global::System.Data.DataColumn[] {
                        this.tableSensor.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMIN.DeviceKeyColumn}, false);
            this.Relations.Add(this.relationFK_Sensor_LMIN);
            this.relationFK_LMIN_Input = new global::System.Data.DataRelation("FK_LMIN_Input", new global::System.Data.DataColumn[] {
                        this.tableLMIN.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableInput.DeviceKeyColumn}, false);
            this.relationFK_LMIN_Input.Nested = true;
            this.Relations.Add(this.relationFK_LMIN_Input);
            this.relationFK_Device_LMEQ = new global::System.Data.DataRelation("FK_Device_LMEQ", new global::System.Data.DataColumn[] {
                        this.tableSwitch.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMEQ.DeviceKeyColumn}, false);
            this.relationFK_Device_LMEQ.Nested = true;
            this.Relations.Add(this.relationFK_Device_LMEQ);
            this.relationFK_LMEQ_LMEQLoads = new global::System.Data.DataRelation("FK_LMEQ_LMEQLoads", new global::System.Data.DataColumn[] {
                        this.tableLMEQ.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMEQLoads.LMEQKeyColumn}, false);
            this.relationFK_LMEQ_LMEQLoads.Nested = true;
            this.Relations.Add(this.relationFK_LMEQ_LMEQLoads);
            this.relationFK_Loads_LMEQLoads = new global::System.Data.DataRelation("FK_Loads_LMEQLoads", new global::System.Data.DataColumn[] {
                        this.tableLoads.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMEQLoads.LoadsKeyColumn}, false);
            this.Relations.Add(this.relationFK_Loads_LMEQLoads);
            this.relationFK_LMEQ_LMEQScene = new global::System.Data.DataRelation("FK_LMEQ_LMEQScene", new global::System.Data.DataColumn[] {
                        this.tableLMEQ.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMEQScene.LMEQKeyColumn}, false);
            this.relationFK_LMEQ_LMEQScene.Nested = true;
            this.Relations.Add(this.relationFK_LMEQ_LMEQScene);
            this.relationFK_Scene_LMEQScene = new global::System.Data.DataRelation("FK_Scene_LMEQScene", new global::System.Data.DataColumn[] {
                        this.tableScene.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMEQScene.SceneKeyColumn}, false);
            this.Relations.Add(this.relationFK_Scene_LMEQScene);
            this.relationFK_LMEQ_LMEQGroup = new global::System.Data.DataRelation("FK_LMEQ_LMEQGroup", new global::System.Data.DataColumn[] {
                        this.tableLMEQ.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMEQGroup.LMEQKeyColumn}, false);
            this.relationFK_LMEQ_LMEQGroup.Nested = true;
            this.Relations.Add(this.relationFK_LMEQ_LMEQGroup);
            this.relationFK_Group_LMEQGroup = new global::System.Data.DataRelation("FK_Group_LMEQGroup", new global::System.Data.DataColumn[] {
                        this.tableGroup.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMEQGroup.GroupKeyColumn}, false);
            this.Relations.Add(this.relationFK_Group_LMEQGroup);
            this.relationDevices_Daylighting = new global::System.Data.DataRelation("Devices_Daylighting", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableDaylighting.DeviceKeyColumn}, false);
            this.relationDevices_Daylighting.Nested = true;
            this.Relations.Add(this.relationDevices_Daylighting);
            this.relationFK_Daylighting_Zone = new global::System.Data.DataRelation("FK_Daylighting_Zone", new global::System.Data.DataColumn[] {
                        this.tableDaylighting.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableDaylightingZone.DeviceKeyColumn}, false);
            this.relationFK_Daylighting_Zone.Nested = true;
            this.Relations.Add(this.relationFK_Daylighting_Zone);
            this.relationDaylighting_LMLS600 = new global::System.Data.DataRelation("Daylighting_LMLS600", new global::System.Data.DataColumn[] {
                        this.tableDaylighting.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMLS600.DeviceKeyColumn}, false);
            this.relationDaylighting_LMLS600.Nested = true;
            this.Relations.Add(this.relationDaylighting_LMLS600);
            this.relationDevices_Sensors = new global::System.Data.DataRelation("Devices_Sensors", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSensor.DeviceKeyColumn}, false);
            this.relationDevices_Sensors.Nested = true;
            this.Relations.Add(this.relationDevices_Sensors);
            this.relationFK_Sensor_SensorInput = new global::System.Data.DataRelation("FK_Sensor_SensorInput", new global::System.Data.DataColumn[] {
                        this.tableSensor.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSensorInput.DeviceKeyColumn}, false);
            this.relationFK_Sensor_SensorInput.Nested = true;
            this.Relations.Add(this.relationFK_Sensor_SensorInput);
            this.relationFK_SensorInput_SensorProfile = new global::System.Data.DataRelation("FK_SensorInput_SensorProfile", new global::System.Data.DataColumn[] {
                        this.tableSensorInput.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSensorProfile.SensorKeyColumn}, false);
            this.relationFK_SensorInput_SensorProfile.Nested = true;
            this.Relations.Add(this.relationFK_SensorInput_SensorProfile);
            this.relationFK_Profile_SensorProfile = new global::System.Data.DataRelation("FK_Profile_SensorProfile", new global::System.Data.DataColumn[] {
                        this.tableProfile.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSensorProfile.ProfileKeyColumn}, false);
            this.Relations.Add(this.relationFK_Profile_SensorProfile);
            this.relationFK_SensorInput_SensorOperatingMode = new global::System.Data.DataRelation("FK_SensorInput_SensorOperatingMode", new global::System.Data.DataColumn[] {
                        this.tableSensorInput.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSensorOperatingMode.SensorKeyColumn}, false);
            this.relationFK_SensorInput_SensorOperatingMode.Nested = true;
            this.Relations.Add(this.relationFK_SensorInput_SensorOperatingMode);
            this.relationFK_SensorInput_SceneSensor = new global::System.Data.DataRelation("FK_SensorInput_SceneSensor", new global::System.Data.DataColumn[] {
                        this.tableSensorInput.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSceneSensor.SensorKeyColumn}, false);
            this.relationFK_SensorInput_SceneSensor.Nested = true;
            this.Relations.Add(this.relationFK_SensorInput_SceneSensor);
            this.relationFK_Scene_SceneSensor = new global::System.Data.DataRelation("FK_Scene_SceneSensor", new global::System.Data.DataColumn[] {
                        this.tableScene.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSceneSensor.SceneKeyColumn}, false);
            this.Relations.Add(this.relationFK_Scene_SceneSensor);
            this.relationFK_Device_Bridge = new global::System.Data.DataRelation("FK_Device_Bridge", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableBridge.DeviceKeyColumn}, false);
            this.relationFK_Device_Bridge.Nested = true;
            this.Relations.Add(this.relationFK_Device_Bridge);
            this.relationFK_NetworkDevice_Bridge = new global::System.Data.DataRelation("FK_NetworkDevice_Bridge", new global::System.Data.DataColumn[] {
                        this.tableNetworkDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableBridge.NetworkDeviceKeyColumn}, false);
            this.Relations.Add(this.relationFK_NetworkDevice_Bridge);
            this.relationFK_Device_DeviceSlot = new global::System.Data.DataRelation("FK_Device_DeviceSlot", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableDeviceSlot.DeviceKeyColumn}, false);
            this.relationFK_Device_DeviceSlot.Nested = true;
            this.Relations.Add(this.relationFK_Device_DeviceSlot);
            this.relationGroup_DeviceSlot = new global::System.Data.DataRelation("Group_DeviceSlot", new global::System.Data.DataColumn[] {
                        this.tableGroup.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableDeviceSlot.GroupKeyColumn}, false);
            this.Relations.Add(this.relationGroup_DeviceSlot);
            this.relationFK_Device_Event = new global::System.Data.DataRelation("FK_Device_Event", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableEvent.DeviceKeyColumn}, false);
            this.relationFK_Device_Event.Nested = true;
            this.Relations.Add(this.relationFK_Device_Event);
            this.relationFK_Device_Astro = new global::System.Data.DataRelation("FK_Device_Astro", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableAstro.DeviceKeyColumn}, false);
            this.relationFK_Device_Astro.Nested = true;
            this.Relations.Add(this.relationFK_Device_Astro);
            this.relationDevice_Clock = new global::System.Data.DataRelation("Device_Clock", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableClock.DeviceKeyColumn}, false);
            this.relationDevice_Clock.Nested = true;
            this.Relations.Add(this.relationDevice_Clock);
            this.relationFK_Device_Occupy = new global::System.Data.DataRelation("FK_Device_Occupy", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableOccupy.DeviceKeyColumn}, false);
            this.relationFK_Device_Occupy.Nested = true;
            this.Relations.Add(this.relationFK_Device_Occupy);
            this.relationFK_Device_CCTSchedule = new global::System.Data.DataRelation("FK_Device_CCTSchedule", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableCCTSchedule.DeviceKeyColumn}, false);
            this.relationFK_Device_CCTSchedule.Nested = true;
            this.Relations.Add(this.relationFK_Device_CCTSchedule);
            this.relationFK_CCTSchedule_CCTEvent = new global::System.Data.DataRelation("FK_CCTSchedule_CCTEvent", new global::System.Data.DataColumn[] {
                        this.tableCCTSchedule.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableCCTEvent.ScheduleKeyColumn}, false);
            this.relationFK_CCTSchedule_CCTEvent.Nested = true;
            this.Relations.Add(this.relationFK_CCTSchedule_CCTEvent);
            this.relationFK_Device_ButtonEvent = new global::System.Data.DataRelation("FK_Device_ButtonEvent", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableButtonEvent.DeviceKeyColumn}, false);
            this.relationFK_Device_ButtonEvent.Nested = true;
            this.Relations.Add(this.relationFK_Device_ButtonEvent);
            this.relationFK_Button_ButtonEvent = new global::System.Data.DataRelation("FK_Button_ButtonEvent", new global::System.Data.DataColumn[] {
                        this.tableButton.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableButtonEvent.ButtonKeyColumn}, false);
            this.Relations.Add(this.relationFK_Button_ButtonEvent);
            this.relationDevice_Lmgs = new global::System.Data.DataRelation("Device_Lmgs", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLmgs.DeviceKeyColumn}, false);
            this.relationDevice_Lmgs.Nested = true;
            this.Relations.Add(this.relationDevice_Lmgs);
            this.relationFK_Device_LmgsScreen = new global::System.Data.DataRelation("FK_Device_LmgsScreen", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLmgsScreen.DeviceKeyColumn}, false);
            this.relationFK_Device_LmgsScreen.Nested = true;
            this.Relations.Add(this.relationFK_Device_LmgsScreen);
            this.relationFK_Room_Profile = new global::System.Data.DataRelation("FK_Room_Profile", new global::System.Data.DataColumn[] {
                        this.tableRoom.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableProfile.RoomKeyColumn}, false);
            this.relationFK_Room_Profile.Nested = true;
            this.Relations.Add(this.relationFK_Room_Profile);
            this.relationFK_Profile_Scene = new global::System.Data.DataRelation("FK_Profile_Scene", new global::System.Data.DataColumn[] {
                        this.tableProfile.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableScene.ProfileKeyColumn}, false);
            this.relationFK_Profile_Scene.Nested = true;
            this.Relations.Add(this.relationFK_Profile_Scene);
            this.relationFK_Room_RoomTag = new global::System.Data.DataRelation("FK_Room_RoomTag", new global::System.Data.DataColumn[] {
                        this.tableRoom.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableRoomTag.RoomKeyColumn}, false);
            this.relationFK_Room_RoomTag.Nested = true;
            this.Relations.Add(this.relationFK_Room_RoomTag);
            this.relationFK_Tag_RoomTag = new global::System.Data.DataRelation("FK_Tag_RoomTag", new global::System.Data.DataColumn[] {
                        this.tableTag.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableRoomTag.TagKeyColumn}, false);
            this.Relations.Add(this.relationFK_Tag_RoomTag);
            this.relationFK_Building_Building = new global::System.Data.DataRelation("FK_Building_Building", new global::System.Data.DataColumn[] {
                        this.tableBuilding.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableBuilding.BuildingKeyColumn}, false);
            this.relationFK_Building_Building.Nested = true;
            this.Relations.Add(this.relationFK_Building_Building);
            this.relationFK_Building_NetworkDevice = new global::System.Data.DataRelation("FK_Building_NetworkDevice", new global::System.Data.DataColumn[] {
                        this.tableBuilding.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableNetworkDevice.BuildingKeyColumn}, false);
            this.relationFK_Building_NetworkDevice.Nested = true;
            this.Relations.Add(this.relationFK_Building_NetworkDevice);
            this.relationFK_NetworkDevice_NetworkEnclosure = new global::System.Data.DataRelation("FK_NetworkDevice_NetworkEnclosure", new global::System.Data.DataColumn[] {
                        this.tableNetworkDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableNetworkEnclosure.DeviceKeyColumn}, false);
            this.relationFK_NetworkDevice_NetworkEnclosure.Nested = true;
            this.Relations.Add(this.relationFK_NetworkDevice_NetworkEnclosure);
            this.relationFK_NetworkDevice_Modem = new global::System.Data.DataRelation("FK_NetworkDevice_Modem", new global::System.Data.DataColumn[] {
                        this.tableNetworkDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableModem.DeviceKeyColumn}, false);
            this.relationFK_NetworkDevice_Modem.Nested = true;
            this.Relations.Add(this.relationFK_NetworkDevice_Modem);
            this.relationFK_NetworkDevice_NetworkSwitch = new global::System.Data.DataRelation("FK_NetworkDevice_NetworkSwitch", new global::System.Data.DataColumn[] {
                        this.tableNetworkDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableNetworkSwitch.DeviceKeyColumn}, false);
            this.relationFK_NetworkDevice_NetworkSwitch.Nested = true;
            this.Relations.Add(this.relationFK_NetworkDevice_NetworkSwitch);
            this.relationNetworkEnclosure_NetworkSwitch = new global::System.Data.DataRelation("NetworkEnclosure_NetworkSwitch", new global::System.Data.DataColumn[] {
                        this.tableNetworkEnclosure.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableNetworkSwitch.EnclosureKeyColumn}, false);
            this.Relations.Add(this.relationNetworkEnclosure_NetworkSwitch);
            this.relationFK_NetworkDevice_Segman = new global::System.Data.DataRelation("FK_NetworkDevice_Segman", new global::System.Data.DataColumn[] {
                        this.tableNetworkDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSegman.DeviceKeyColumn}, false);
            this.relationFK_NetworkDevice_Segman.Nested = true;
            this.Relations.Add(this.relationFK_NetworkDevice_Segman);
            this.relationFK_NetworkDevice_BridgeHarness = new global::System.Data.DataRelation("FK_NetworkDevice_BridgeHarness", new global::System.Data.DataColumn[] {
                        this.tableNetworkDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableBridgeHarness.DeviceKeyColumn}, false);
            this.relationFK_NetworkDevice_BridgeHarness.Nested = true;
            this.Relations.Add(this.relationFK_NetworkDevice_BridgeHarness);
            this.relationFK_NetworkDevice_Router = new global::System.Data.DataRelation("FK_NetworkDevice_Router", new global::System.Data.DataColumn[] {
                        this.tableNetworkDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableRouter.NetworkDeviceKeyColumn}, false);
            this.relationFK_NetworkDevice_Router.Nested = true;
            this.Relations.Add(this.relationFK_NetworkDevice_Router);
            this.relationFolders_FolderSchedule = new global::System.Data.DataRelation("Folders_FolderSchedule", new global::System.Data.DataColumn[] {
                        this.tableFolders.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFolderSchedule.FolderColumn}, false);
            this.Relations.Add(this.relationFolders_FolderSchedule);
            this.relationWirelessSchedule_FolderSchedule = new global::System.Data.DataRelation("WirelessSchedule_FolderSchedule", new global::System.Data.DataColumn[] {
                        this.tableWirelessSchedule.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableFolderSchedule.ScheduleColumn}, false);
            this.Relations.Add(this.relationWirelessSchedule_FolderSchedule);
            this.relationFK_Group_GroupLoad = new global::System.Data.DataRelation("FK_Group_GroupLoad", new global::System.Data.DataColumn[] {
                        this.tableGroup.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroupLoad.GroupKeyColumn}, false);
            this.relationFK_Group_GroupLoad.Nested = true;
            this.Relations.Add(this.relationFK_Group_GroupLoad);
            this.relationFK_Loads_GroupLoad = new global::System.Data.DataRelation("FK_Loads_GroupLoad", new global::System.Data.DataColumn[] {
                        this.tableLoads.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroupLoad.LoadKeyColumn}, false);
            this.Relations.Add(this.relationFK_Loads_GroupLoad);
            this.relationFK_Device_ELCU = new global::System.Data.DataRelation("FK_Device_ELCU", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableELCU.DeviceKeyColumn}, false);
            this.Relations.Add(this.relationFK_Device_ELCU);
            this.relationFK_ConnectionObject_Network = new global::System.Data.DataRelation("FK_ConnectionObject_Network", new global::System.Data.DataColumn[] {
                        this.tableConnectionObject.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableNetwork.ConnectionObjectKeyColumn}, false);
            this.Relations.Add(this.relationFK_ConnectionObject_Network);
            this.relationFK_Device_Wireless = new global::System.Data.DataRelation("FK_Device_Wireless", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableWireless.DeviceKeyColumn}, false);
            this.Relations.Add(this.relationFK_Device_Wireless);
            this.relationFK_Network_Wireless = new global::System.Data.DataRelation("FK_Network_Wireless", new global::System.Data.DataColumn[] {
                        this.tableNetwork.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableWireless.NetworkKeyColumn}, false);
            this.Relations.Add(this.relationFK_Network_Wireless);
            this.relationDevice_ActionFunction = new global::System.Data.DataRelation("Device_ActionFunction", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableActionFunction.DeviceKeyColumn}, false);
            this.Relations.Add(this.relationDevice_ActionFunction);
            this.relationFK_WirelessScene_ActionFunction = new global::System.Data.DataRelation("FK_WirelessScene_ActionFunction", new global::System.Data.DataColumn[] {
                        this.tableWirelessScene.LinkIDColumn}, new global::System.Data.DataColumn[] {
                        this.tableActionFunction.link_idColumn}, false);
            this.Relations.Add(this.relationFK_WirelessScene_ActionFunction);
            this.relationFK_Folders_WirelessScene = new global::System.Data.DataRelation("FK_Folders_WirelessScene", new global::System.Data.DataColumn[] {
                        this.tableFolders.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableWirelessScene.Location_IdColumn}, false);
            this.Relations.Add(this.relationFK_Folders_WirelessScene);
            this.relationFK_WirelessScene_WirelessEvent = new global::System.Data.DataRelation("FK_WirelessScene_WirelessEvent", new global::System.Data.DataColumn[] {
                        this.tableWirelessScene.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableWirelessEvent.WirelessSceneKeyColumn}, false);
            this.Relations.Add(this.relationFK_WirelessScene_WirelessEvent);
            this.relationFK_WirelessSchedule_WirelessEvent = new global::System.Data.DataRelation("FK_WirelessSchedule_WirelessEvent", new global::System.Data.DataColumn[] {
                        this.tableWirelessSchedule.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableWirelessEvent.WirelessScheduleKeyColumn}, false);
            this.Relations.Add(this.relationFK_WirelessSchedule_WirelessEvent);
            this.relationDataTable1_ActionFunction = new global::System.Data.DataRelation("DataTable1_ActionFunction", new global::System.Data.DataColumn[] {
                        this.tableActionFunction.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableActionFunctionTrigger.ActionFunctionKeyColumn}, false);
            this.Relations.Add(this.relationDataTable1_ActionFunction);
            this.relationFK_Device_ActionFunctionTrigger = new global::System.Data.DataRelation("FK_Device_ActionFunctionTrigger", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableActionFunctionTrigger.DeviceKeyColumn}, false);
            this.Relations.Add(this.relationFK_Device_ActionFunctionTrigger);
            this.relationFK_WirelessScene_ActionFunctionTrigger = new global::System.Data.DataRelation("FK_WirelessScene_ActionFunctionTrigger", new global::System.Data.DataColumn[] {
                        this.tableWirelessScene.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableActionFunctionTrigger.WirelessSceneKeyColumn}, false);
            this.Relations.Add(this.relationFK_WirelessScene_ActionFunctionTrigger);
            this.relationDevice_BacnetPoints = new global::System.Data.DataRelation("Device_BacnetPoints", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableBacnetPoints.DeviceKeyColumn}, false);
            this.Relations.Add(this.relationDevice_BacnetPoints);
            this.relationDevice_LoadBank = new global::System.Data.DataRelation("Device_LoadBank", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLoadBank.DeviceKeyColumn}, false);
            this.Relations.Add(this.relationDevice_LoadBank);
            this.relationFK_Controller_MCA = new global::System.Data.DataRelation("FK_Controller_MCA", new global::System.Data.DataColumn[] {
                        this.tableController.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableMCA.DeviceKeyColumn}, false);
            this.Relations.Add(this.relationFK_Controller_MCA);
            this.relationNetworkSwitch_LMTI = new global::System.Data.DataRelation("NetworkSwitch_LMTI", new global::System.Data.DataColumn[] {
                        this.tableNetworkSwitch.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMTI.SwitchKeyColumn}, false);
            this.relationNetworkSwitch_LMTI.Nested = true;
            this.Relations.Add(this.relationNetworkSwitch_LMTI);
            this.relationFolders_Folders = new global::System.Data.DataRelation("Folders_Folders", new global::System.Data.DataColumn[] {
                        this.tableFolders.IDColumn}, new global::System.Data.DataColumn[] {
                        this.tableFolders.ParentColumn}, false);
            this.relationFolders_Folders.Nested = true;
            this.Relations.Add(this.relationFolders_Folders);
            this.relationGroup_Daylighting = new global::System.Data.DataRelation("Group_Daylighting", new global::System.Data.DataColumn[] {
                        this.tableGroup.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableDaylighting.GroupKeyColumn}, false);
            this.Relations.Add(this.relationGroup_Daylighting);
            this.relationRouter_Bridge = new global::System.Data.DataRelation("Router_Bridge", new global::System.Data.DataColumn[] {
                        this.tableRouter.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableBridge.RouterKeyColumn}, false);
            this.Relations.Add(this.relationRouter_Bridge);
            this.relationLMLS600_ParamFail_Loads = new global::System.Data.DataRelation("LMLS600_ParamFail_Loads", new global::System.Data.DataColumn[] {
                        this.tableLoads.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMLS600.ParamFailLoadKeyColumn}, false);
            this.Relations.Add(this.relationLMLS600_ParamFail_Loads);
            this.relationLMLS600_SensorFail_Loads = new global::System.Data.DataRelation("LMLS600_SensorFail_Loads", new global::System.Data.DataColumn[] {
                        this.tableLoads.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMLS600.SensorFailLoadKeyColumn}, false);
            this.Relations.Add(this.relationLMLS600_SensorFail_Loads);
            this.relationDaylightingZone_Loads_CircuitA = new global::System.Data.DataRelation("DaylightingZone_Loads_CircuitA", new global::System.Data.DataColumn[] {
                        this.tableLoads.DLCircuitAKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableDaylightingZone.KeyColumn}, false);
            this.Relations.Add(this.relationDaylightingZone_Loads_CircuitA);
            this.relationDaylightingZone_Loads_CircuitB = new global::System.Data.DataRelation("DaylightingZone_Loads_CircuitB", new global::System.Data.DataColumn[] {
                        this.tableLoads.DLCircuitBKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableDaylightingZone.KeyColumn}, false);
            this.Relations.Add(this.relationDaylightingZone_Loads_CircuitB);
            this.relationGroup_Event = new global::System.Data.DataRelation("Group_Event", new global::System.Data.DataColumn[] {
                        this.tableGroup.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableEvent.GroupKeyColumn}, false);
            this.Relations.Add(this.relationGroup_Event);
            this.relationScene_Event = new global::System.Data.DataRelation("Scene_Event", new global::System.Data.DataColumn[] {
                        this.tableScene.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableEvent.SceneKeyColumn}, false);
            this.Relations.Add(this.relationScene_Event);
            this.relationGroup_Astro = new global::System.Data.DataRelation("Group_Astro", new global::System.Data.DataColumn[] {
                        this.tableGroup.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableAstro.GroupKeyColumn}, false);
            this.Relations.Add(this.relationGroup_Astro);
            this.relationScene_Astro = new global::System.Data.DataRelation("Scene_Astro", new global::System.Data.DataColumn[] {
                        this.tableScene.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableAstro.SceneKeyColumn}, false);
            this.Relations.Add(this.relationScene_Astro);
            this.relationDevice_Holiday = new global::System.Data.DataRelation("Device_Holiday", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableHoliday.DeviceKeyColumn}, false);
            this.Relations.Add(this.relationDevice_Holiday);
            this.relationGroup_Occupy = new global::System.Data.DataRelation("Group_Occupy", new global::System.Data.DataColumn[] {
                        this.tableGroup.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableOccupy.GroupKeyColumn}, false);
            this.Relations.Add(this.relationGroup_Occupy);
            this.relationScene_Occupy = new global::System.Data.DataRelation("Scene_Occupy", new global::System.Data.DataColumn[] {
                        this.tableScene.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableOccupy.SceneKeyColumn}, false);
            this.Relations.Add(this.relationScene_Occupy);
            this.relationNetworkSwitch_Segman = new global::System.Data.DataRelation("NetworkSwitch_Segman", new global::System.Data.DataColumn[] {
                        this.tableNetworkSwitch.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSegman.SwitchKeyColumn}, false);
            this.Relations.Add(this.relationNetworkSwitch_Segman);
            this.relationNetworkEnclosure_Segman = new global::System.Data.DataRelation("NetworkEnclosure_Segman", new global::System.Data.DataColumn[] {
                        this.tableNetworkEnclosure.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableSegman.EnclosureKeyColumn}, false);
            this.Relations.Add(this.relationNetworkEnclosure_Segman);
            this.relationSegman_Router = new global::System.Data.DataRelation("Segman_Router", new global::System.Data.DataColumn[] {
                        this.tableSegman.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableRouter.SegmanKeyColumn}, false);
            this.Relations.Add(this.relationSegman_Router);
            this.relationBridgeHarness_Bridge = new global::System.Data.DataRelation("BridgeHarness_Bridge", new global::System.Data.DataColumn[] {
                        this.tableBridgeHarness.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableBridge.HarnessKeyColumn}, false);
            this.Relations.Add(this.relationBridgeHarness_Bridge);
            this.relationNetworkEnclosure_Router = new global::System.Data.DataRelation("NetworkEnclosure_Router", new global::System.Data.DataColumn[] {
                        this.tableNetworkEnclosure.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableRouter.EnclosureKeyColumn}, false);
            this.Relations.Add(this.relationNetworkEnclosure_Router);
            this.relationNetworkSwitch_Router = new global::System.Data.DataRelation("NetworkSwitch_Router", new global::System.Data.DataColumn[] {
                        this.tableNetworkSwitch.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableRouter.SwitchKeyColumn}, false);
            this.Relations.Add(this.relationNetworkSwitch_Router);
            this.relationNetworkSwitch_Modem = new global::System.Data.DataRelation("NetworkSwitch_Modem", new global::System.Data.DataColumn[] {
                        this.tableNetworkSwitch.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableModem.SwitchKeyColumn}, false);
            this.Relations.Add(this.relationNetworkSwitch_Modem);
            this.relationSegman_Modem = new global::System.Data.DataRelation("Segman_Modem", new global::System.Data.DataColumn[] {
                        this.tableSegman.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableModem.SegmanKeyColumn}, false);
            this.Relations.Add(this.relationSegman_Modem);
            this.relationNetworkSwitch_NetworkSwitch = new global::System.Data.DataRelation("NetworkSwitch_NetworkSwitch", new global::System.Data.DataColumn[] {
                        this.tableNetworkSwitch.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableNetworkSwitch.SwitchKeyColumn}, false);
            this.Relations.Add(this.relationNetworkSwitch_NetworkSwitch);
            this.relationNetworkEnclosure_Modem = new global::System.Data.DataRelation("NetworkEnclosure_Modem", new global::System.Data.DataColumn[] {
                        this.tableNetworkEnclosure.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableModem.EnclosureKeyColumn}, false);
            this.Relations.Add(this.relationNetworkEnclosure_Modem);
            this.relationRouter_Modem = new global::System.Data.DataRelation("Router_Modem", new global::System.Data.DataColumn[] {
                        this.tableRouter.NetworkDeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableModem.RouterKeyColumn}, false);
            this.Relations.Add(this.relationRouter_Modem);
            this.relationNetwork_Bridge = new global::System.Data.DataRelation("Network_Bridge", new global::System.Data.DataColumn[] {
                        this.tableNetwork.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableBridge.NetworkKeyColumn}, false);
            this.Relations.Add(this.relationNetwork_Bridge);
            this.relationNetwork_BridgeHarness = new global::System.Data.DataRelation("Network_BridgeHarness", new global::System.Data.DataColumn[] {
                        this.tableNetwork.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableBridgeHarness.NetworkKeyColumn}, false);
            this.Relations.Add(this.relationNetwork_BridgeHarness);
            this.relationSensorInput_InputLoad = new global::System.Data.DataRelation("SensorInput_InputLoad", new global::System.Data.DataColumn[] {
                        this.tableSensorInput.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableInputLoad.SensorKeyColumn}, false);
            this.Relations.Add(this.relationSensorInput_InputLoad);
            this.relationBridge_Device = new global::System.Data.DataRelation("Bridge_Device", new global::System.Data.DataColumn[] {
                        this.tableBridge.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableDevice.ParentDeviceColumn}, false);
            this.Relations.Add(this.relationBridge_Device);
            this.relationDevice_LMTI = new global::System.Data.DataRelation("Device_LMTI", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMTI.DeviceKeyColumn}, false);
            this.Relations.Add(this.relationDevice_LMTI);
            this.relationNetworkDevice_LMTI = new global::System.Data.DataRelation("NetworkDevice_LMTI", new global::System.Data.DataColumn[] {
                        this.tableNetworkDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMTI.NetworkDeviceKeyColumn}, false);
            this.Relations.Add(this.relationNetworkDevice_LMTI);
            this.relationLMTI_LMEQ = new global::System.Data.DataRelation("LMTI_LMEQ", new global::System.Data.DataColumn[] {
                        this.tableLMTI.DeviceKeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableLMEQ.LMTIKeyColumn}, false);
            this.Relations.Add(this.relationLMTI_LMEQ);
            this.relationRoom_Hub = new global::System.Data.DataRelation("Room_Hub", new global::System.Data.DataColumn[] {
                        this.tableRoom.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableHub.RoomKeyColumn}, false);
            this.Relations.Add(this.relationRoom_Hub);
            this.relationNetworkDevice_Hub = new global::System.Data.DataRelation("NetworkDevice_Hub", new global::System.Data.DataColumn[] {
                        this.tableNetworkDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableHub.NetworkDeviceKeyColumn}, false);
            this.Relations.Add(this.relationNetworkDevice_Hub);
            this.relationRoom_GroupTag = new global::System.Data.DataRelation("Room_GroupTag", new global::System.Data.DataColumn[] {
                        this.tableRoom.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroupTag.RoomKeyColumn}, false);
            this.Relations.Add(this.relationRoom_GroupTag);
            this.relationGroupTag_PrimaryGroupTagDevices = new global::System.Data.DataRelation("GroupTag_PrimaryGroupTagDevices", new global::System.Data.DataColumn[] {
                        this.tableGroupTag.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroupTagDevice.GroupTagKeyColumn}, false);
            this.Relations.Add(this.relationGroupTag_PrimaryGroupTagDevices);
            this.relationDevice_PrimaryGroupTagDevices = new global::System.Data.DataRelation("Device_PrimaryGroupTagDevices", new global::System.Data.DataColumn[] {
                        this.tableDevice.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableGroupTagDevice.DeviceKeyColumn}, false);
            this.Relations.Add(this.relationDevice_PrimaryGroupTagDevices);
            this.relationGroup_ButtonEvent = new global::System.Data.DataRelation("Group_ButtonEvent", new global::System.Data.DataColumn[] {
                        this.tableGroup.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableButtonEvent.GroupKeyColumn}, false);
            this.Relations.Add(this.relationGroup_ButtonEvent);
            this.relationScene_ButtonEvent = new global::System.Data.DataRelation("Scene_ButtonEvent", new global::System.Data.DataColumn[] {
                        this.tableScene.KeyColumn}, new global::System.Data.DataColumn[] {
                        this.tableButtonEvent.SceneKeyColumn}, false);
            this.Relations.Add(this.relationScene_ButtonEvent);
        }
    }
}
