namespace GARRIVAN.Domain.Repository {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class DLMdb : global::System.Data.DataSet {
        [global::System.Diagnostics.DebuggerNonUserCode()]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "17.0.0.0")]
        internal void InitVars(bool initTable) {
            this.tableArea = ((AreaDataTable)(base.Tables["Area"]));
            if ((initTable == true)) {
                if ((this.tableArea != null)) {
                    this.tableArea.InitVars();
                }
            }
            this.tableRoom = ((RoomDataTable)(base.Tables["Room"]));
            if ((initTable == true)) {
                if ((this.tableRoom != null)) {
                    this.tableRoom.InitVars();
                }
            }
            this.tableDevice = ((DeviceDataTable)(base.Tables["Device"]));
            if ((initTable == true)) {
                if ((this.tableDevice != null)) {
                    this.tableDevice.InitVars();
                }
            }
            this.tableController = ((ControllerDataTable)(base.Tables["Controller"]));
            if ((initTable == true)) {
                if ((this.tableController != null)) {
                    this.tableController.InitVars();
                }
            }
            this.tableLoads = ((LoadsDataTable)(base.Tables["Loads"]));
            if ((initTable == true)) {
                if ((this.tableLoads != null)) {
                    this.tableLoads.InitVars();
                }
            }
            this.tableInputLoad = ((InputLoadDataTable)(base.Tables["InputLoad"]));
            if ((initTable == true)) {
                if ((this.tableInputLoad != null)) {
                    this.tableInputLoad.InitVars();
                }
            }
            this.tableLoadOperatingMode = ((LoadOperatingModeDataTable)(base.Tables["LoadOperatingMode"]));
            if ((initTable == true)) {
                if ((this.tableLoadOperatingMode != null)) {
                    this.tableLoadOperatingMode.InitVars();
                }
            }
            this.tableLoadScene = ((LoadSceneDataTable)(base.Tables["LoadScene"]));
            if ((initTable == true)) {
                if ((this.tableLoadScene != null)) {
                    this.tableLoadScene.InitVars();
                }
            }
            this.tableSwitch = ((SwitchDataTable)(base.Tables["Switch"]));
            if ((initTable == true)) {
                if ((this.tableSwitch != null)) {
                    this.tableSwitch.InitVars();
                }
            }
            this.tableButton = ((ButtonDataTable)(base.Tables["Button"]));
            if ((initTable == true)) {
                if ((this.tableButton != null)) {
                    this.tableButton.InitVars();
                }
            }
            this.tableGroupButton = ((GroupButtonDataTable)(base.Tables["GroupButton"]));
            if ((initTable == true)) {
                if ((this.tableGroupButton != null)) {
                    this.tableGroupButton.InitVars();
                }
            }
            this.tableSceneButton = ((SceneButtonDataTable)(base.Tables["SceneButton"]));
            if ((initTable == true)) {
                if ((this.tableSceneButton != null)) {
                    this.tableSceneButton.InitVars();
                }
            }
            this.tableInputProfile = ((InputProfileDataTable)(base.Tables["InputProfile"]));
            if ((initTable == true)) {
                if ((this.tableInputProfile != null)) {
                    this.tableInputProfile.InitVars();
                }
            }
            this.tableLMIN = ((LMINDataTable)(base.Tables["LMIN"]));
            if ((initTable == true)) {
                if ((this.tableLMIN != null)) {
                    this.tableLMIN.InitVars();
                }
            }
            this.tableInput = ((InputDataTable)(base.Tables["Input"]));
            if ((initTable == true)) {
                if ((this.tableInput != null)) {
                    this.tableInput.InitVars();
                }
            }
            this.tableLMEQ = ((LMEQDataTable)(base.Tables["LMEQ"]));
            if ((initTable == true)) {
                if ((this.tableLMEQ != null)) {
                    this.tableLMEQ.InitVars();
                }
            }
            this.tableLMEQLoads = ((LMEQLoadsDataTable)(base.Tables["LMEQLoads"]));
            if ((initTable == true)) {
                if ((this.tableLMEQLoads != null)) {
                    this.tableLMEQLoads.InitVars();
                }
            }
            this.tableLMEQScene = ((LMEQSceneDataTable)(base.Tables["LMEQScene"]));
            if ((initTable == true)) {
                if ((this.tableLMEQScene != null)) {
                    this.tableLMEQScene.InitVars();
                }
            }
            this.tableLMEQGroup = ((LMEQGroupDataTable)(base.Tables["LMEQGroup"]));
            if ((initTable == true)) {
                if ((this.tableLMEQGroup != null)) {
                    this.tableLMEQGroup.InitVars();
                }
            }
            this.tableDaylighting = ((DaylightingDataTable)(base.Tables["Daylighting"]));
            if ((initTable == true)) {
                if ((this.tableDaylighting != null)) {
                    this.tableDaylighting.InitVars();
                }
            }
            this.tableDaylightingZone = ((DaylightingZoneDataTable)(base.Tables["DaylightingZone"]));
            if ((initTable == true)) {
                if ((this.tableDaylightingZone != null)) {
                    this.tableDaylightingZone.InitVars();
                }
            }
            this.tableLMLS600 = ((LMLS600DataTable)(base.Tables["LMLS600"]));
            if ((initTable == true)) {
                if ((this.tableLMLS600 != null)) {
                    this.tableLMLS600.InitVars();
                }
            }
            this.tableSensor = ((SensorDataTable)(base.Tables["Sensor"]));
            if ((initTable == true)) {
                if ((this.tableSensor != null)) {
                    this.tableSensor.InitVars();
                }
            }
            this.tableSensorInput = ((SensorInputDataTable)(base.Tables["SensorInput"]));
            if ((initTable == true)) {
                if ((this.tableSensorInput != null)) {
                    this.tableSensorInput.InitVars();
                }
            }
            this.tableSensorProfile = ((SensorProfileDataTable)(base.Tables["SensorProfile"]));
            if ((initTable == true)) {
                if ((this.tableSensorProfile != null)) {
                    this.tableSensorProfile.InitVars();
                }
            }
            this.tableSensorOperatingMode = ((SensorOperatingModeDataTable)(base.Tables["SensorOperatingMode"]));
            if ((initTable == true)) {
                if ((this.tableSensorOperatingMode != null)) {
                    this.tableSensorOperatingMode.InitVars();
                }
            }
            this.tableSceneSensor = ((SceneSensorDataTable)(base.Tables["SceneSensor"]));
            if ((initTable == true)) {
                if ((this.tableSceneSensor != null)) {
                    this.tableSceneSensor.InitVars();
                }
            }
            this.tableBridge = ((BridgeDataTable)(base.Tables["Bridge"]));
            if ((initTable == true)) {
                if ((this.tableBridge != null)) {
                    this.tableBridge.InitVars();
                }
            }
            this.tableDeviceSlot = ((DeviceSlotDataTable)(base.Tables["DeviceSlot"]));
            if ((initTable == true)) {
                if ((this.tableDeviceSlot != null)) {
                    this.tableDeviceSlot.InitVars();
                }
            }
            this.tableEvent = ((EventDataTable)(base.Tables["Event"]));
            if ((initTable == true)) {
                if ((this.tableEvent != null)) {
                    this.tableEvent.InitVars();
                }
            }
            this.tableAstro = ((AstroDataTable)(base.Tables["Astro"]));
            if ((initTable == true)) {
                if ((this.tableAstro != null)) {
                    this.tableAstro.InitVars();
                }
            }
            this.tableClock = ((ClockDataTable)(base.Tables["Clock"]));
            if ((initTable == true)) {
                if ((this.tableClock != null)) {
                    this.tableClock.InitVars();
                }
            }
            this.tableOccupy = ((OccupyDataTable)(base.Tables["Occupy"]));
            if ((initTable == true)) {
                if ((this.tableOccupy != null)) {
                    this.tableOccupy.InitVars();
                }
            }
            this.tableCCTSchedule = ((CCTScheduleDataTable)(base.Tables["CCTSchedule"]));
            if ((initTable == true)) {
                if ((this.tableCCTSchedule != null)) {
                    this.tableCCTSchedule.InitVars();
                }
            }
            this.tableCCTEvent = ((CCTEventDataTable)(base.Tables["CCTEvent"]));
            if ((initTable == true)) {
                if ((this.tableCCTEvent != null)) {
                    this.tableCCTEvent.InitVars();
                }
            }
            this.tableButtonEvent = ((ButtonEventDataTable)(base.Tables["ButtonEvent"]));
            if ((initTable == true)) {
                if ((this.tableButtonEvent != null)) {
                    this.tableButtonEvent.InitVars();
                }
            }
            this.tableLmgs = ((LmgsDataTable)(base.Tables["Lmgs"]));
            if ((initTable == true)) {
                if ((this.tableLmgs != null)) {
                    this.tableLmgs.InitVars();
                }
            }
            this.tableLmgsScreen = ((LmgsScreenDataTable)(base.Tables["LmgsScreen"]));
            if ((initTable == true)) {
                if ((this.tableLmgsScreen != null)) {
                    this.tableLmgsScreen.InitVars();
                }
            }
            this.tableProfile = ((ProfileDataTable)(base.Tables["Profile"]));
            if ((initTable == true)) {
                if ((this.tableProfile != null)) {
                    this.tableProfile.InitVars();
                }
            }
            this.tableScene = ((SceneDataTable)(base.Tables["Scene"]));
            if ((initTable == true)) {
                if ((this.tableScene != null)) {
                    this.tableScene.InitVars();
                }
            }
            this.tableRoomTag = ((RoomTagDataTable)(base.Tables["RoomTag"]));
            if ((initTable == true)) {
                if ((this.tableRoomTag != null)) {
                    this.tableRoomTag.InitVars();
                }
            }
            this.tableBuilding = ((BuildingDataTable)(base.Tables["Building"]));
            if ((initTable == true)) {
                if ((this.tableBuilding != null)) {
                    this.tableBuilding.InitVars();
                }
            }
            this.tableNetworkDevice = ((NetworkDeviceDataTable)(base.Tables["NetworkDevice"]));
            if ((initTable == true)) {
                if ((this.tableNetworkDevice != null)) {
                    this.tableNetworkDevice.InitVars();
                }
            }
            this.tableNetworkEnclosure = ((NetworkEnclosureDataTable)(base.Tables["NetworkEnclosure"]));
            if ((initTable == true)) {
                if ((this.tableNetworkEnclosure != null)) {
                    this.tableNetworkEnclosure.InitVars();
                }
            }
            this.tableModem = ((ModemDataTable)(base.Tables["Modem"]));
            if ((initTable == true)) {
                if ((this.tableModem != null)) {
                    this.tableModem.InitVars();
                }
            }
            this.tableNetworkSwitch = ((NetworkSwitchDataTable)(base.Tables["NetworkSwitch"]));
            if ((initTable == true)) {
                if ((this.tableNetworkSwitch != null)) {
                    this.tableNetworkSwitch.InitVars();
                }
            }
            this.tableLMTI = ((LMTIDataTable)(base.Tables["LMTI"]));
            if ((initTable == true)) {
                if ((this.tableLMTI != null)) {
                    this.tableLMTI.InitVars();
                }
            }
            this.tableSegman = ((SegmanDataTable)(base.Tables["Segman"]));
            if ((initTable == true)) {
                if ((this.tableSegman != null)) {
                    this.tableSegman.InitVars();
                }
            }
            this.tableBridgeHarness = ((BridgeHarnessDataTable)(base.Tables["BridgeHarness"]));
            if ((initTable == true)) {
                if ((this.tableBridgeHarness != null)) {
                    this.tableBridgeHarness.InitVars();
                }
            }
            this.tableRouter = ((RouterDataTable)(base.Tables["Router"]));
            if ((initTable == true)) {
                if ((this.tableRouter != null)) {
                    this.tableRouter.InitVars();
                }
            }
            this.tableFolders = ((FoldersDataTable)(base.Tables["Folders"]));
            if ((initTable == true)) {
                if ((this.tableFolders != null)) {
                    this.tableFolders.InitVars();
                }
            }
            this.tableFolderSchedule = ((FolderScheduleDataTable)(base.Tables["FolderSchedule"]));
            if ((initTable == true)) {
                if ((this.tableFolderSchedule != null)) {
                    this.tableFolderSchedule.InitVars();
                }
            }
            this.tableVersion = ((VersionDataTable)(base.Tables["Version"]));
            if ((initTable == true)) {
                if ((this.tableVersion != null)) {
                    this.tableVersion.InitVars();
                }
            }
            this.tableParameterVersion = ((ParameterVersionDataTable)(base.Tables["ParameterVersion"]));
            if ((initTable == true)) {
                if ((this.tableParameterVersion != null)) {
                    this.tableParameterVersion.InitVars();
                }
            }
            this.tableGroup = ((GroupDataTable)(base.Tables["Group"]));
            if ((initTable == true)) {
                if ((this.tableGroup != null)) {
                    this.tableGroup.InitVars();
                }
            }
            this.tableGroupLoad = ((GroupLoadDataTable)(base.Tables["GroupLoad"]));
            if ((initTable == true)) {
                if ((this.tableGroupLoad != null)) {
                    this.tableGroupLoad.InitVars();
                }
            }
            this.tableProject = ((ProjectDataTable)(base.Tables["Project"]));
            if ((initTable == true)) {
                if ((this.tableProject != null)) {
                    this.tableProject.InitVars();
                }
            }
            this.tableTypWiring = ((TypWiringDataTable)(base.Tables["TypWiring"]));
            if ((initTable == true)) {
                if ((this.tableTypWiring != null)) {
                    this.tableTypWiring.InitVars();
                }
            }
            this.tableFirmware = ((FirmwareDataTable)(base.Tables["Firmware"]));
            if ((initTable == true)) {
                if ((this.tableFirmware != null)) {
                    this.tableFirmware.InitVars();
                }
            }
            this.tableHoliday = ((HolidayDataTable)(base.Tables["Holiday"]));
            if ((initTable == true)) {
                if ((this.tableHoliday != null)) {
                    this.tableHoliday.InitVars();
                }
            }
            this.tableTag = ((TagDataTable)(base.Tables["Tag"]));
            if ((initTable == true)) {
                if ((this.tableTag != null)) {
                    this.tableTag.InitVars();
                }
            }
            this.tableELCU = ((ELCUDataTable)(base.Tables["ELCU"]));
            if ((initTable == true)) {
                if ((this.tableELCU != null)) {
                    this.tableELCU.InitVars();
                }
            }
            this.tableNetwork = ((NetworkDataTable)(base.Tables["Network"]));
            if ((initTable == true)) {
                if ((this.tableNetwork != null)) {
                    this.tableNetwork.InitVars();
                }
            }
            this.tableWireless = ((WirelessDataTable)(base.Tables["Wireless"]));
            if ((initTable == true)) {
                if ((this.tableWireless != null)) {
                    this.tableWireless.InitVars();
                }
            }
            this.tableConnectionObject = ((ConnectionObjectDataTable)(base.Tables["ConnectionObject"]));
            if ((initTable == true)) {
                if ((this.tableConnectionObject != null)) {
                    this.tableConnectionObject.InitVars();
                }
            }
            this.tableActionFunction = ((ActionFunctionDataTable)(base.Tables["ActionFunction"]));
            if ((initTable == true)) {
                if ((this.tableActionFunction != null)) {
                    this.tableActionFunction.InitVars();
                }
            }
            this.tableWirelessScene = ((WirelessSceneDataTable)(base.Tables["WirelessScene"]));
            if ((initTable == true)) {
                if ((this.tableWirelessScene != null)) {
                    this.tableWirelessScene.InitVars();
                }
            }
            this.tableWirelessEvent = ((WirelessEventDataTable)(base.Tables["WirelessEvent"]));
            if ((initTable == true)) {
                if ((this.tableWirelessEvent != null)) {
                    this.tableWirelessEvent.InitVars();
                }
            }
            this.tableWirelessHoliday = ((WirelessHolidayDataTable)(base.Tables["WirelessHoliday"]));
            if ((initTable == true)) {
                if ((this.tableWirelessHoliday != null)) {
                    this.tableWirelessHoliday.InitVars();
                }
            }
            this.tableWirelessSchedule = ((WirelessScheduleDataTable)(base.Tables["WirelessSchedule"]));
            if ((initTable == true)) {
                if ((this.tableWirelessSchedule != null)) {
                    this.tableWirelessSchedule.InitVars();
                }
            }
            this.tableDeletedUUIDs = ((DeletedUUIDsDataTable)(base.Tables["DeletedUUIDs"]));
            if ((initTable == true)) {
                if ((this.tableDeletedUUIDs != null)) {
                    this.tableDeletedUUIDs.InitVars();
                }
            }
            this.tableActionFunctionTrigger = ((ActionFunctionTriggerDataTable)(base.Tables["ActionFunctionTrigger"]));
            if ((initTable == true)) {
                if ((this.tableActionFunctionTrigger != null)) {
                    this.tableActionFunctionTrigger.InitVars();
                }
            }
            this.tableBacnetPoints = ((BacnetPointsDataTable)(base.Tables["BacnetPoints"]));
            if ((initTable == true)) {
                if ((this.tableBacnetPoints != null)) {
                    this.tableBacnetPoints.InitVars();
                }
            }
            this.tableHub = ((HubDataTable)(base.Tables["Hub"]));
            if ((initTable == true)) {
                if ((this.tableHub != null)) {
                    this.tableHub.InitVars();
                }
            }
            this.tableLoadBank = ((LoadBankDataTable)(base.Tables["LoadBank"]));
            if ((initTable == true)) {
                if ((this.tableLoadBank != null)) {
                    this.tableLoadBank.InitVars();
                }
            }
            this.tableMCA = ((MCADataTable)(base.Tables["MCA"]));
            if ((initTable == true)) {
                if ((this.tableMCA != null)) {
                    this.tableMCA.InitVars();
                }
            }
            this.tableGroupTag = ((GroupTagDataTable)(base.Tables["GroupTag"]));
            if ((initTable == true)) {
                if ((this.tableGroupTag != null)) {
                    this.tableGroupTag.InitVars();
                }
            }
            this.tableGroupTagDevice = ((GroupTagDeviceDataTable)(base.Tables["GroupTagDevice"]));
            if ((initTable == true)) {
                if ((this.tableGroupTagDevice != null)) {
                    this.tableGroupTagDevice.InitVars();
                }
            }
            this.relationFK_Area_Area = this.Relations["FK_Area_Area"];
            this.relationFK_Area_Room = this.Relations["FK_Area_Room"];
            this.relationFK_Room_Device = this.Relations["FK_Room_Device"];
            this.relationFK_Device_Device = this.Relations["FK_Device_Device"];
            this.relationDevices_Controllers = this.Relations["Devices_Controllers"];
            this.relationControllers_Loads = this.Relations["Controllers_Loads"];
            this.relationFK_Loads_InputLoad = this.Relations["FK_Loads_InputLoad"];
            this.relationFK_Profile_InputLoad = this.Relations["FK_Profile_InputLoad"];
            this.relationFK_Button_InputLoad = this.Relations["FK_Button_InputLoad"];
            this.relationFK_Loads_LoadOperatingMode = this.Relations["FK_Loads_LoadOperatingMode"];
            this.relationFK_Loads_SceneProfiles = this.Relations["FK_Loads_SceneProfiles"];
            this.relationFK_Scene_LoadScene = this.Relations["FK_Scene_LoadScene"];
            this.relationDevices_Switches = this.Relations["Devices_Switches"];
            this.relationSwitch_Buttons = this.Relations["Switch_Buttons"];
            this.relationFK_Button_GroupButton = this.Relations["FK_Button_GroupButton"];
            this.relationFK_Profile_GroupButton = this.Relations["FK_Profile_GroupButton"];
            this.relationFK_Group_GroupButton = this.Relations["FK_Group_GroupButton"];
            this.relationFK_Button_SceneButton = this.Relations["FK_Button_SceneButton"];
            this.relationFK_Scene_SceneButton = this.Relations["FK_Scene_SceneButton"];
            this.relationFK_Button_ButtonProfile = this.Relations["FK_Button_ButtonProfile"];
            this.relationFK_Profile_ButtonProfile = this.Relations["FK_Profile_ButtonProfile"];
            this.relationFK_Switch_LMIN = this.Relations["FK_Switch_LMIN"];
            this.relationFK_Sensor_LMIN = this.Relations["FK_Sensor_LMIN"];
            this.relationFK_LMIN_Input = this.Relations["FK_LMIN_Input"];
            this.relationFK_Device_LMEQ = this.Relations["FK_Device_LMEQ"];
            this.relationFK_LMEQ_LMEQLoads = this.Relations["FK_LMEQ_LMEQLoads"];
            this.relationFK_Loads_LMEQLoads = this.Relations["FK_Loads_LMEQLoads"];
            this.relationFK_LMEQ_LMEQScene = this.Relations["FK_LMEQ_LMEQScene"];
            this.relationFK_Scene_LMEQScene = this.Relations["FK_Scene_LMEQScene"];
            this.relationFK_LMEQ_LMEQGroup = this.Relations["FK_LMEQ_LMEQGroup"];
            this.relationFK_Group_LMEQGroup = this.Relations["FK_Group_LMEQGroup"];
            this.relationDevices_Daylighting = this.Relations["Devices_Daylighting"];
            this.relationFK_Daylighting_Zone = this.Relations["FK_Daylighting_Zone"];
            this.relationDaylighting_LMLS600 = this.Relations["Daylighting_LMLS600"];
            this.relationDevices_Sensors = this.Relations["Devices_Sensors"];
            this.relationFK_Sensor_SensorInput = this.Relations["FK_Sensor_SensorInput"];
            this.relationFK_SensorInput_SensorProfile = this.Relations["FK_SensorInput_SensorProfile"];
            this.relationFK_Profile_SensorProfile = this.Relations["FK_Profile_SensorProfile"];
            this.relationFK_SensorInput_SensorOperatingMode = this.Relations["FK_SensorInput_SensorOperatingMode"];
            this.relationFK_SensorInput_SceneSensor = this.Relations["FK_SensorInput_SceneSensor"];
            this.relationFK_Scene_SceneSensor = this.Relations["FK_Scene_SceneSensor"];
            this.relationFK_Device_Bridge = this.Relations["FK_Device_Bridge"];
            this.relationFK_NetworkDevice_Bridge = this.Relations["FK_NetworkDevice_Bridge"];
            this.relationFK_Device_DeviceSlot = this.Relations["FK_Device_DeviceSlot"];
            this.relationGroup_DeviceSlot = this.Relations["Group_DeviceSlot"];
            this.relationFK_Device_Event = this.Relations["FK_Device_Event"];
            this.relationFK_Device_Astro = this.Relations["FK_Device_Astro"];
            this.relationDevice_Clock = this.Relations["Device_Clock"];
            this.relationFK_Device_Occupy = this.Relations["FK_Device_Occupy"];
            this.relationFK_Device_CCTSchedule = this.Relations["FK_Device_CCTSchedule"];
            this.relationFK_CCTSchedule_CCTEvent = this.Relations["FK_CCTSchedule_CCTEvent"];
            this.relationFK_Device_ButtonEvent = this.Relations["FK_Device_ButtonEvent"];
            this.relationFK_Button_ButtonEvent = this.Relations["FK_Button_ButtonEvent"];
            this.relationDevice_Lmgs = this.Relations["Device_Lmgs"];
            this.relationFK_Device_LmgsScreen = this.Relations["FK_Device_LmgsScreen"];
            this.relationFK_Room_Profile = this.Relations["FK_Room_Profile"];
            this.relationFK_Profile_Scene = this.Relations["FK_Profile_Scene"];
            this.relationFK_Room_RoomTag = this.Relations["FK_Room_RoomTag"];
            this.relationFK_Tag_RoomTag = this.Relations["FK_Tag_RoomTag"];
            this.relationFK_Building_Building = this.Relations["FK_Building_Building"];
            this.relationFK_Building_NetworkDevice = this.Relations["FK_Building_NetworkDevice"];
            this.relationFK_NetworkDevice_NetworkEnclosure = this.Relations["FK_NetworkDevice_NetworkEnclosure"];
            this.relationFK_NetworkDevice_Modem = this.Relations["FK_NetworkDevice_Modem"];
            this.relationFK_NetworkDevice_NetworkSwitch = this.Relations["FK_NetworkDevice_NetworkSwitch"];
            this.relationNetworkEnclosure_NetworkSwitch = this.Relations["NetworkEnclosure_NetworkSwitch"];
            this.relationFK_NetworkDevice_Segman = this.Relations["FK_NetworkDevice_Segman"];
            this.relationFK_NetworkDevice_BridgeHarness = this.Relations["FK_NetworkDevice_BridgeHarness"];
            this.relationFK_NetworkDevice_Router = this.Relations["FK_NetworkDevice_Router"];
            this.relationFolders_FolderSchedule = this.Relations["Folders_FolderSchedule"];
            this.relationWirelessSchedule_FolderSchedule = this.Relations["WirelessSchedule_FolderSchedule"];
            this.relationFK_Group_GroupLoad = this.Relations["FK_Group_GroupLoad"];
            this.relationFK_Loads_GroupLoad = this.Relations["FK_Loads_GroupLoad"];
            this.relationFK_Device_ELCU = this.Relations["FK_Device_ELCU"];
            this.relationFK_ConnectionObject_Network = this.Relations["FK_ConnectionObject_Network"];
            this.relationFK_Device_Wireless = this.Relations["FK_Device_Wireless"];
            this.relationFK_Network_Wireless = this.Relations["FK_Network_Wireless"];
            this.relationDevice_ActionFunction = this.Relations["Device_ActionFunction"];
            this.relationFK_WirelessScene_ActionFunction = this.Relations["FK_WirelessScene_ActionFunction"];
            this.relationFK_Folders_WirelessScene = this.Relations["FK_Folders_WirelessScene"];
            this.relationFK_WirelessScene_WirelessEvent = this.Relations["FK_WirelessScene_WirelessEvent"];
            this.relationFK_WirelessSchedule_WirelessEvent = this.Relations["FK_WirelessSchedule_WirelessEvent"];
            this.relationDataTable1_ActionFunction = this.Relations["DataTable1_ActionFunction"];
            this.relationFK_Device_ActionFunctionTrigger = this.Relations["FK_Device_ActionFunctionTrigger"];
            this.relationFK_WirelessScene_ActionFunctionTrigger = this.Relations["FK_WirelessScene_ActionFunctionTrigger"];
            this.relationDevice_BacnetPoints = this.Relations["Device_BacnetPoints"];
            this.relationDevice_LoadBank = this.Relations["Device_LoadBank"];
            this.relationFK_Controller_MCA = this.Relations["FK_Controller_MCA"];
            this.relationNetworkSwitch_LMTI = this.Relations["NetworkSwitch_LMTI"];
            this.relationFolders_Folders = this.Relations["Folders_Folders"];
            this.relationGroup_Daylighting = this.Relations["Group_Daylighting"];
            this.relationRouter_Bridge = this.Relations["Router_Bridge"];
            this.relationLMLS600_ParamFail_Loads = this.Relations["LMLS600_ParamFail_Loads"];
            this.relationLMLS600_SensorFail_Loads = this.Relations["LMLS600_SensorFail_Loads"];
            this.relationDaylightingZone_Loads_CircuitA = this.Relations["DaylightingZone_Loads_CircuitA"];
            this.relationDaylightingZone_Loads_CircuitB = this.Relations["DaylightingZone_Loads_CircuitB"];
            this.relationGroup_Event = this.Relations["Group_Event"];
            this.relationScene_Event = this.Relations["Scene_Event"];
            this.relationGroup_Astro = this.Relations["Group_Astro"];
            this.relationScene_Astro = this.Relations["Scene_Astro"];
            this.relationDevice_Holiday = this.Relations["Device_Holiday"];
            this.relationGroup_Occupy = this.Relations["Group_Occupy"];
            this.relationScene_Occupy = this.Relations["Scene_Occupy"];
            this.relationNetworkSwitch_Segman = this.Relations["NetworkSwitch_Segman"];
            this.relationNetworkEnclosure_Segman = this.Relations["NetworkEnclosure_Segman"];
            this.relationSegman_Router = this.Relations["Segman_Router"];
            this.relationBridgeHarness_Bridge = this.Relations["BridgeHarness_Bridge"];
            this.relationNetworkEnclosure_Router = this.Relations["NetworkEnclosure_Router"];
            this.relationNetworkSwitch_Router = this.Relations["NetworkSwitch_Router"];
            this.relationNetworkSwitch_Modem = this.Relations["NetworkSwitch_Modem"];
            this.relationSegman_Modem = this.Relations["Segman_Modem"];
            this.relationNetworkSwitch_NetworkSwitch = this.Relations["NetworkSwitch_NetworkSwitch"];
            this.relationNetworkEnclosure_Modem = this.Relations["NetworkEnclosure_Modem"];
            this.relationRouter_Modem = this.Relations["Router_Modem"];
            this.relationNetwork_Bridge = this.Relations["Network_Bridge"];
            this.relationNetwork_BridgeHarness = this.Relations["Network_BridgeHarness"];
            this.relationSensorInput_InputLoad = this.Relations["SensorInput_InputLoad"];
            this.relationBridge_Device = this.Relations["Bridge_Device"];
            this.relationDevice_LMTI = this.Relations["Device_LMTI"];
            this.relationNetworkDevice_LMTI = this.Relations["NetworkDevice_LMTI"];
            this.relationLMTI_LMEQ = this.Relations["LMTI_LMEQ"];
            this.relationRoom_Hub = this.Relations["Room_Hub"];
            this.relationNetworkDevice_Hub = this.Relations["NetworkDevice_Hub"];
            this.relationRoom_GroupTag = this.Relations["Room_GroupTag"];
            this.relationGroupTag_PrimaryGroupTagDevices = this.Relations["GroupTag_PrimaryGroupTagDevices"];
            this.relationDevice_PrimaryGroupTagDevices = this.Relations["Device_PrimaryGroupTagDevices"];
            this.relationGroup_ButtonEvent = this.Relations["Group_ButtonEvent"];
            this.relationScene_ButtonEvent = this.Relations["Scene_ButtonEvent"];
        }
    }
}
