/*
 * Declares the asynchronous contract for working with one LMBR target. It covers login, network
 * and PAN management, primary and child setup, time and schedules, holidays, locations, pairing,
 * device data, scenes, function tables, daylighting, OTA and firmware, followed by two enums used
 * in the contract. Nearly every member takes an optional CancellationToken that defaults to none.
 * The exceptions are Login, RefreshApiWithDefaultAuthScheme and one
 * GetLeafDeviceStatusAsDataDictionary overload, which take none, and SendFirmwareUpdate, which
 * requires one. Results come in several shapes: plain bool or value types, nullable values,
 * LMBResponse<T> wrappers, raw CoapResponse, JObject and Stream. Callers must handle each shape
 * differently.
 */
using GARRIVAN.DeviceTypes;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.IO;
using System.Net.Http;
using System.Reflection.Metadata;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Serialization;

namespace GARRIVAN.LMBRAPI
{
#pragma warning disable
    public interface ILMBRApi
    {
        /// <summary>
        /// This is the only property in the contract, and it is writable, so its value can change
        /// between calls on the same instance.
        /// </summary>
        string TargetAddress { get; set; }

        /// <summary>
        /// This is one of the async members that take no CancellationToken, and its bool result
        /// carries the outcome.
        /// </summary>
        Task<bool> Login();
        Task<WebApiVersionResponse> GetLMBRVersionInfo(CancellationToken cancellationToken = default);
        Task<string> GetLMBRId(CancellationToken cancellationToken = default);
        Task<string> GetLMBRMacAddress(CancellationToken cancellationToken = default);
        /// <summary>
        /// Filters go in as a string-to-string dictionary, and results come back as untyped JObject
        /// items, so callers read fields by name.
        /// </summary>
        Task<List<JObject>> GetLMBREventHistory(Dictionary<string, string> parameters, CancellationToken cancellationToken = default);
        Task<WebApiIpValues> GetIPValues(CancellationToken cancellationToken = default);
        /// <summary>
        /// It shares the WebApiIpValues type with GetIPValues, so a caller can read the values,
        /// change fields and send the same object back.
        /// </summary>
        Task<bool> SetIPValues(WebApiIpValues ipValues, CancellationToken cancellationToken = default);
        /// <summary>
        /// Only this member of the ACK group takes siteID and ACK strings; RemoveACK and
        /// IsSecuredWithACK take nothing beyond the token, and ForwardACKToOtherLMBR takes only an
        /// lmbrID.
        /// </summary>
        Task<bool> SecureWithACK(string siteID, string ACK, CancellationToken cancellationToken = default);
        Task<bool> RemoveACK(CancellationToken cancellationToken = default);
        Task<bool> ForwardACKToOtherLMBR(string lmbrID, CancellationToken cancellationToken = default);
        Task<bool> IsSecuredWithACK(CancellationToken cancellationToken = default);
        Task<WebApiPan> GetAssociatedPan(string lmbrID, string networkName, CancellationToken cancellationToken = default);
        /// <summary>
        /// The result is keyed by string, so PANs are looked up by key; GetAssociatedPan instead
        /// asks for one PAN by lmbrID and networkName.
        /// </summary>
        Task<IDictionary<string, WebApiPan>> GetAllPans(CancellationToken cancellationToken = default);
        Task<LMBResponse<object>> RemovePan(string name, CancellationToken cancellationToken = default);
        /// <summary>
        /// Renaming goes by old and new name, and it returns a typed WebApiPanResponse wrapper,
        /// while RemovePan and SendPanParameters return LMBResponse&lt;object&gt;.
        /// </summary>
        Task<LMBResponse<WebApiPanResponse>> SetPanName(string oldName, string newName, CancellationToken cancellationToken = default);
        Task<LMBResponse<object>> SendPanParameters(WebApiPan newPan, CancellationToken cancellationToken = default);
        Task<bool> SetActivePan(string id, string profileName, CancellationToken cancellationToken = default);
        /// <summary>
        /// It takes id-to-host pairs and returns a string-keyed bool dictionary, so there is one
        /// success flag per entry rather than one overall result. The destination is given by id.
        /// </summary>
        Task<Dictionary<string, bool>> MoveDevicesToPAN(string destinationId, Dictionary<string, string> idHostPairs, bool shouldRebootDevices, CancellationToken cancellationToken = default);
        /// <summary>
        /// It has the same shape as MoveDevicesToPAN, but the destination is given by PAN name.
        /// </summary>
        Task<Dictionary<string, bool>> MoveDeviceListToPAN(string destinationPANName, Dictionary<string, string> idHostPairs, bool shouldRebootDevice, CancellationToken cancellationToken = default);
        /// <summary>
        /// This is the single-device form, addressed by deviceIP and lmbrId. It returns a
        /// MoveNetworkResult inside LMBResponse instead of a per-device bool map.
        /// </summary>
        Task<LMBResponse<MoveNetworkResult>> MoveDeviceToPAN(string deviceIP, string lmbrId, string destinationPANName, bool shouldRebootDevice, CancellationToken cancellationToken = default);
        /// <summary>
        /// ipv4NN, ipv6NN and port are ushort, so each accepts 0 to 65535. The final int is named
        /// netDeviceId.
        /// </summary>
        Task<bool> SetBacnetParameters(bool bacnetEnabled, ushort ipv4NN, ushort ipv6NN, ushort port, int netDeviceId, CancellationToken cancellationToken = default);
        /// <summary>
        /// It differs from SetBacnetParameters only in the letter case of its name, its last
        /// parameter name and its return type. C# treats the two as separate members, so a call
        /// must match the casing exactly.
        /// </summary>
        Task<LMBResponse<JObject>> SetBACnetParameters(bool bacnetEnabled, ushort ipv4NN, ushort ipv6NN, ushort port, int instanceNumber, CancellationToken cancellationToken = default);
        /// <summary>
        /// The switch value is an int, the same type GetBacnetServerSwitch returns, so a value read
        /// there can be passed back unchanged.
        /// </summary>
        Task<bool> SetBacnetServerSwitch(int value, CancellationToken cancellationToken = default);
        /// <summary>
        /// The nullable bool gives a third result besides true and false, so callers must handle
        /// null before using it as a switch state.
        /// </summary>
        Task<bool?> GetContikiServerSwitch(CancellationToken cancellationToken = default);
        Task<bool> SetContikiServerSwitch(bool enabled, CancellationToken cancellationToken = default);
        Task<bool> SetCoapSocket7k(bool enabled, CancellationToken cancellationToken = default);
        /// <summary>
        /// This returns a bare Task, so a caller only sees completion, cancellation or an
        /// exception, never a success value.
        /// </summary>
        Task FactoryResetLMBR(CancellationToken cancellationToken = default);
        Task UpdateClock(CancellationToken cancellationToken = default);
        Task<LMBResponse<MultiLMBRData>> GetMultiLMBRData(CancellationToken cancellationToken = default);
        Task<bool> GetIsPrimary(string id, CancellationToken cancellationToken = default);
        Task<bool> GetIsChild(string id, CancellationToken cancellationToken = default);
        /// <summary>
        /// panId and channel are ushort, so each is limited to 0 to 65535, and they are passed
        /// alongside the target id and macAddress.
        /// </summary>
        Task<LMBResponse<object>> SetAsPrimary(string id, string macAddress, ushort panId, ushort channel, CancellationToken cancellationToken = default);
        Task<LMBResponse<object>> RemoveChildFromPrimary(string childId, CancellationToken cancellationToken = default);
        Task<bool> RemoveAllChildren(CancellationToken cancellationToken = default);
        /// <summary>
        /// This returns a plain string, unlike UndoSetToChild, whose result is an
        /// LMBResponse&lt;WebApiSetToChildResponse&gt;.
        /// </summary>
        Task<string> SetToChild(string masterId, CancellationToken cancellationToken = default);
        Task<LMBResponse<WebApiSetToChildResponse>> UndoSetToChild(CancellationToken cancellationToken = default);
        Task<bool> PanRepair(CancellationToken cancellationToken = default);
        Task<bool> SoftRebootContiki(CancellationToken cancellationToken = default);
        /// <summary>
        /// RestartLMBR and RestartLMBRWebSocket each have two overloads: one with only the token,
        /// and one that also takes secondaryLmbrId. RestartLMBR("x") binds to the second overload
        /// because of the string argument.
        /// </summary>
        Task<bool> RestartLMBR(CancellationToken cancellationToken = default);
        Task<bool> RestartLMBR(string secondaryLmbrId, CancellationToken cancellationToken = default);
        Task<bool> RestartLMBRWebSocket(CancellationToken cancellationToken = default);
        Task<bool> RestartLMBRWebSocket(string secondaryLmbrId, CancellationToken cancellationToken = default);
        /// <summary>
        /// The time zone is kept apart from this DateTime as a string from GetTimeZone. SetTime
        /// takes both in one call, while SetTimeZone changes only the zone.
        /// </summary>
        Task<DateTime> GetTime(CancellationToken cancellationToken = default);
        Task<string> GetTimeZone(CancellationToken cancellationToken = default);
        Task<bool> SetTime(DateTime time, string timeZone, CancellationToken cancellationToken = default);
        Task<bool> SetTimeZone(string timeZone, CancellationToken cancellationToken = default);
        /// <summary>
        /// Latitude and longitude are plain doubles, and the signature enforces no range on them.
        /// </summary>
        Task<bool> SetLocationCoordinates(double latitude, double longitude, CancellationToken cancellationToken = default);
        Task<WebApiCoordinates> GetLocationCoordinates(CancellationToken cancellationToken = default);
        Task<LMBResponse<IEnumerable<WebApiScheduledEvent>>> GetAllScheduledEvents(CancellationToken cancellationToken = default);
        Task<LMBResponse<WebApiScheduledEvent>> GetScheduledEvent(int id, CancellationToken cancellationToken = default);
        /// <summary>
        /// Add and Edit both return the event inside LMBResponse. RemoveScheduledEvent takes the
        /// whole event and returns bool, while GetScheduledEvent looks an event up by int id.
        /// </summary>
        Task<LMBResponse<WebApiScheduledEvent>> AddScheduledEvent(WebApiScheduledEvent ev, CancellationToken cancellationToken = default);
        Task<LMBResponse<WebApiScheduledEvent>> EditScheduledEvent(WebApiScheduledEvent ev, CancellationToken cancellationToken = default);
        Task<bool> RemoveScheduledEvent(WebApiScheduledEvent ev, CancellationToken cancellationToken = default);
        Task<IEnumerable<WebApiAstroScheduleOccurrence>> GetAllAstronomicalTimes(CancellationToken cancellationToken = default);
        /// <summary>
        /// It selects a default holiday by int id with an enable flag and returns a WebApiHoliday,
        /// whereas DeleteHoliday takes an id and returns only a bool.
        /// </summary>
        Task<WebApiHoliday> SetDefaultHoliday(int id, bool enable, CancellationToken cancellationToken = default);
        Task<WebApiHoliday> EditHoliday(WebApiHoliday holiday, CancellationToken cancellationToken = default);
        Task<WebApiHoliday> AddHoliday(WebApiHoliday holiday, CancellationToken cancellationToken = default);
        /// <summary>
        /// Holidays are read as all, custom or default sets, and the custom and default sets also
        /// have single-item getters by int id.
        /// </summary>
        Task<IEnumerable<WebApiHoliday>> GetAllHolidays(CancellationToken cancellationToken = default);
        Task<IEnumerable<WebApiHoliday>> GetCustomHolidays(CancellationToken cancellationToken = default);
        Task<WebApiHoliday> GetCustomHoliday(int id, CancellationToken cancellationToken = default);
        Task<IEnumerable<WebApiHoliday>> GetDefaultHolidays(CancellationToken cancellationToken = default);
        Task<WebApiHoliday> GetDefaultHoliday(int id, CancellationToken cancellationToken = default);
        Task<bool> DeleteHoliday(int id, CancellationToken cancellationToken = default);
        Task<LMBResponse<List<WebApiLocation>>> GetAllLocations(CancellationToken cancellationToken = default);
        Task<LMBResponse<WebApiLocation>> CreateNewLocation(WebApiLocation location, CancellationToken cancellationToken = default);
        Task<LMBResponse<WebApiLocation>> UpdateLocation(WebApiLocation location, CancellationToken cancellationToken = default);
        /// <summary>
        /// It takes the whole WebApiLocation, as Create and Update do, rather than an id.
        /// </summary>
        Task<LMBResponse<object>> DeleteLocation(WebApiLocation location, CancellationToken cancellationToken = default);
        /// <summary>
        /// This returns a string-to-string map, while GetDeviceLocation and SetDeviceLocation
        /// address one device by an IPv6Address string and a locationId string.
        /// </summary>
        Task<Dictionary<string, string>> GetDeviceLocations(CancellationToken cancellationToken = default);
        Task<string> GetDeviceLocation(string IPv6Address, CancellationToken cancellationToken = default);
        Task<bool> SetDeviceLocation(string IPv6Address, string locationId, CancellationToken cancellationToken = default);
        Task<List<PairTableRow>> GetPairedDevices(string reedDeviceID, CancellationToken cancellationToken = default);
        Task UnpairAllDevices(string reedDeviceID, CancellationToken cancellationToken = default);
        /// <summary>
        /// It shares its first four parameters with SendGroupParameters and differs only in the
        /// last one: an int loadIndex here versus a uint groupFlags there.
        /// </summary>
        Task<bool> PairDevice(string reedDeviceID, string deviceID, string reedMasterHex, PTP_DEVICE_TYPE otherPartType, int loadIndex, CancellationToken cancellationToken = default);
        Task UnpairDevice(string reedDeviceID, string deviceDecimalMac, CancellationToken cancellationToken = default);
        /// <summary>
        /// Both the ByNetwork and ByLMBR forms return a WirelessDeviceCollection, while
        /// GetAllDevices returns a flat List&lt;WebApiDevice&gt;.
        /// </summary>
        Task<WirelessDeviceCollection> GetAllDevicesByNetwork(CancellationToken cancellationToken = default);
        Task<WirelessDeviceCollection> GetAllDevicesByLMBR(string lmbrID, CancellationToken cancellationToken = default);
        Task<List<WebApiDevice>> GetAllDevices(CancellationToken cancellationToken = default);
        Task<LMBResponse<IdentifyResponse>> Identify(string deviceID, CancellationToken cancellationToken = default);
        Task<LMBResponse<DataDictionary>> GetHarvestedDeviceData(string deviceID, CancellationToken cancellationToken = default);
        /// <summary>
        /// There are four GetDeviceData overloads, chosen by argument types. GetDeviceData(3, "id")
        /// binds here, GetDeviceData(1, 4, "id") binds to the start/stop form, and
        /// GetDeviceData("id") binds to the last form, with its nullable forceLevel, start and stop
        /// left null.
        /// </summary>
        Task<LMBResponse<DataDictionary>> GetDeviceData(int index, string deviceID, CancellationToken cancellationToken = default);
        Task<LMBResponse<DataDictionary>> GetDeviceData(int start, int stop, string deviceID, CancellationToken cancellationToken = default);
        Task<LMBResponse<DataDictionary>> GetDeviceData(int start, int stop, string deviceID, int forceLevel, CancellationToken cancellationToken = default);
        Task<LMBResponse<DataDictionary>> GetDeviceData(string deviceId, int? forceLevel = null, int? start = null, int? stop = null, CancellationToken cancellationToken = default);
        /// <summary>
        /// One SetData overload takes a single ParameterEntry and the other a whole DataDictionary.
        /// Both return a DataDictionary inside LMBResponse.
        /// </summary>
        Task<LMBResponse<DataDictionary>> SetData(ParameterEntry paramData, string deviceID, CancellationToken cancellationToken = default);
        Task<LMBResponse<DataDictionary>> SetData(DataDictionary parameters, string deviceID, CancellationToken cancellationToken = default);
        Task<IEnumerable<WebApiLeafDeviceInfo>> GetLeafDeviceStatus(string RoomMasterReedIPAddress, CancellationToken cancellationToken = default);
        /// <summary>
        /// It takes the collection that GetLeafDeviceStatus returns, so a caller that already holds
        /// it can pass it in. Unlike its sibling, it accepts no CancellationToken.
        /// </summary>
        Task<DataDictionary> GetLeafDeviceStatusAsDataDictionary(IEnumerable<WebApiLeafDeviceInfo> leafDeviceInfo, string LeafDeviceIPAddress);
        Task<DataDictionary> GetLeafDeviceStatusAsDataDictionary(string RoomMasterReedIPAddress, string LeafDeviceIPAddress, CancellationToken cancellationToken = default);
        /// <summary>
        /// timeout and loadMap are bytes defaulting to 0, so each accepts 0 to 255, and a call with
        /// only adrMode sends both as 0.
        /// </summary>
        Task<bool> SendAutomatedDemandResponse(OpenADRModeEnum adrMode, byte timeout = 0, byte loadMap = 0, CancellationToken cancellationToken = default);
        /// <summary>
        /// level is a byte, so it is limited to 0 to 255, and loadMap defaults to 0 as in
        /// SendAutomatedDemandResponse.
        /// </summary>
        Task<bool> SendManualDemandResponse(byte level, LoadShedMode shedMode, byte loadMap = 0, CancellationToken cancellationToken = default);
        /// <summary>
        /// It sends LmbrApiBacnetPoint items, the same type GetBacnetExportTable returns, so a
        /// table that was read can be edited and sent back.
        /// </summary>
        Task<LMBResponse<string>> SendBacnetExportTable(string deviceId, IEnumerable<LmbrApiBacnetPoint> lmbrBacnetPoints, CancellationToken cancellationToken = default);
        Task<IEnumerable<LmbrApiBacnetPoint>> GetBacnetExportTable(string deviceId, CancellationToken cancellationToken = default);
        Task<int> GetBacnetServerSwitch(CancellationToken cancellationToken = default);
        /// <summary>
        /// lockState is an int, and the result is a raw CoapResponse rather than a bool or
        /// LMBResponse, as with EnableMotionTestMode.
        /// </summary>
        Task<CoapResponse> SetPnlLock(int lockState, string deviceID, CancellationToken cancellationToken = default);
        Task<LMBResponse<DataDictionary>> GetConnectionStrength(string deviceID, CancellationToken cancellationToken = default);
        Task<LMBResponse<RoutesLog>> GetRoutesLog(CancellationToken cancellationToken = default);
        Task<LMBResponse<WebApiSWInfo>> GetSWInfo(string deviceID, CancellationToken cancellationToken = default);
        Task<bool> KeepAwake(string deviceID, CancellationToken cancellationToken = default);
        Task<bool> KeepAwakeAll(CancellationToken cancellationToken = default);
        Task<bool> MulticastDeviceReboot(CancellationToken cancellationToken = default);
        Task<bool> DeviceReboot(string deviceId, CancellationToken cancellationToken = default);
        Task<bool> FactoryResetDevice(string deviceID, CancellationToken cancellationToken = default);
        Task<bool> ClearDeviceParameters(string deviceID, CancellationToken cancellationToken = default);
        Task<LMBResponse<List<WebApiSceneCategory>>> GetAllSceneCategories(CancellationToken cancellationToken = default);
        Task<LMBResponse<WebApiSceneCategory>> CreateNewSceneCategory(WebApiSceneCategory sceneCategory, CancellationToken cancellationToken = default);
        Task<LMBResponse<WebApiSceneCategory>> UpdateSceneCategory(WebApiSceneCategory sceneCategory, CancellationToken cancellationToken = default);
        Task<LMBResponse<object>> DeleteSceneCategory(WebApiSceneCategory sceneCategory, CancellationToken cancellationToken = default);
        Task<List<string>> GetDeviceRetransmissionList(CancellationToken cancellationToken = default);
        Task<bool> AddDeviceToDeviceRetransmissionList(string deviceID, CancellationToken cancellationToken = default);
        Task<bool> RemoveDeviceFromDeviceRetransmissionList(string deviceID, CancellationToken cancellationToken = default);
        /// <summary>
        /// The payload goes as a base64 string, so raw bytes must be encoded first; for example,
        /// Convert.ToBase64String(new byte[] {1, 2, 3}) gives "AQID".
        /// </summary>
        Task<bool> Retransmit(string ipV6Address, LinkIDReservations linkId, string base64Payload, CancellationToken cancellationToken = default);
        Task<LMBResponse<IEnumerable<Scene>>> GetScenes(CancellationToken cancellationToken = default);
        Task<LMBResponse<Scene>> PostScene(Scene scene, CancellationToken cancellationToken = default);
        Task<LMBResponse<Scene>> PatchScene(Scene scene, CancellationToken cancellationToken = default);
        Task<LMBResponse<object>> DeleteScene(Scene scene, CancellationToken cancellationToken = default);
        Task<LMBResponse<List<object>>> UpdateDeviceActionTable(string deviceID, CancellationToken cancellationToken = default);
        Task<LMBResponse<List<DeviceSkill>>> GetDeviceSkills(string deviceID, CancellationToken cancellationToken = default);
        Task<LMBResponse<IEnumerable<LMBRActionObject>>> GetFunctionTableRows(CancellationToken cancellationToken = default);
        Task<LMBResponse<IEnumerable<LMBRActionObject>>> GetFunctionTableRows(string deviceID, CancellationToken cancellationToken = default);
        Task<LMBResponse<IEnumerable<TableListObject>>> PopulateTableList(string deviceID, CancellationToken cancellationToken = default);
        /// <summary>
        /// The nullable int lets callers tell "no count" apart from a count of 0.
        /// </summary>
        Task<int?> GetTableListActionCount(string deviceID, CancellationToken cancellationToken = default);
        Task<LMBResponse<IEnumerable<TableListObject>>> CheckTableList(string deviceID, CancellationToken cancellationToken = default);
        /// <summary>
        /// Create returns a List of rows while Edit returns a single row, so callers read the two
        /// results differently.
        /// </summary>
        Task<LMBResponse<List<LMBRActionObject>>> CreateFunctionTableRow(LMBRActionObject row, CancellationToken cancellationToken = default);
        Task<LMBResponse<LMBRActionObject>> EditFunctionTableRow(LMBRActionObject row, CancellationToken cancellationToken = default);
        Task<LMBResponse<object>> DeleteFunctionTableRow(LMBRActionObject row, CancellationToken cancellationToken = default);
        /// <summary>
        /// The rows are typed as IEnumerable&lt;object&gt;, so nothing checks their shape at the
        /// call site, unlike CreateFunctionTableRow, which takes an LMBRActionObject.
        /// </summary>
        Task<LMBResponse<IEnumerable<LMBRActionObject>>> PostFunctionTableRows(IEnumerable<object> rows, CancellationToken cancellationToken = default);
        /// <summary>
        /// value is a ulong, so it accepts 0 to 18446744073709551615, and linkID is a string.
        /// </summary>
        Task<LMBResponse<object>> SimulateScene(string deviceID, string linkID, ulong value, CancellationToken cancellationToken = default);
        Task<int?> InvokeFadeCmd(string deviceID, int loadIndex, int time, int level, CancellationToken cancellationToken = default);
        /// <summary>
        /// This overload adds a byte priority from 0 to 255. Both InvokeFadeCmd overloads return a
        /// nullable int.
        /// </summary>
        Task<int?> InvokeFadeCmd(string deviceID, int loadIndex, int time, int level, byte priority, CancellationToken cancellationToken = default);
        /// <summary>
        /// SetHarvesting has no device argument, while SetDeviceHarvesting targets one device by
        /// address. Each returns its own harvest data type.
        /// </summary>
        Task<LMBResponse<WebApiHarvestData>> SetHarvesting(bool on, CancellationToken cancellationToken = default);
        Task<LMBResponse<WebApiDeviceHarvestData>> SetDeviceHarvesting(bool on, string address, CancellationToken cancellationToken = default);
        Task<bool> IsLMDLDLHEnabled(string deviceID, CancellationToken cancellationToken = default);
        /// <summary>
        /// The LMDL daylighting methods take zone as a byte from 0 to 255, while the Lmfs methods
        /// below take an int zone.
        /// </summary>
        Task<bool> InitLMDLCalibration(string deviceID, byte zone, string sensorMac, CancellationToken cancellationToken = default);
        Task<bool> SetLoadLevelLMDL(string deviceID, byte zone, LMDLLightLevel state, CancellationToken cancellationToken = default);
        /// <summary>
        /// The reading is a double tied to one LMDLLightLevel and one zone.
        /// </summary>
        Task<bool> SetLMDLCalibrationReading(string deviceID, LMDLLightLevel level, byte zone, double value, CancellationToken cancellationToken = default);
        Task<bool> RemoveLMDLDaylightingZone(string deviceId, byte zone, string sensorMac, CancellationToken cancellationToken = default);
        /// <summary>
        /// The three DLH setters return LMBResponse&lt;bool&gt;, unlike the plain bool returned by
        /// the LMDL and Lmfs setters.
        /// </summary>
        Task<LMBResponse<bool>> SetDLHOverrideMode(string deviceID, DaylightingOverrideModeEnum overrideMode, CancellationToken cancellationToken = default);
        Task<LMBResponse<bool>> SetDLHOverrideDuration(string deviceID, DaylightingDurationEnum daylightingDuration, CancellationToken cancellationToken = default);
        Task<LMBResponse<bool>> SetDLHTarget(string deviceID, double target, CancellationToken cancellationToken = default);
        Task<LMBResponse<List<TableListObject>>> SearchTableList(string deviceID, string searchString, CancellationToken cancellationToken = default);
        Task<bool> SendGroupParameters(string reedDeviceID, string deviceID, string reedMasterHex, PTP_DEVICE_TYPE otherPartType, uint groupFlags, CancellationToken cancellationToken = default);
        Task<bool> SharePtpBindings(string masterReedIpAddress, CancellationToken cancellationToken = default);
        Task<LMBResponse<DataDictionary>> GetGroupTagParametersFromDevice(string deviceIpAddress, CancellationToken cancellationToken = default);
        Task<bool> SetOperatingMode(OperatingModeEnum operatingMode, string deviceID, CancellationToken cancellationToken = default);
        /// <summary>
        /// It shares the LMBROTAWindow type with GetOTAWindow, so a value that was read can be
        /// changed and written back.
        /// </summary>
        Task<bool> SetOTAWindow(LMBROTAWindow otaWindow, CancellationToken cancellationToken = default);
        Task<LMBROTAWindow> GetOTAWindow(CancellationToken cancellationToken = default);
        /// <summary>
        /// The trailing parameters have defaults, so EnableMotionTestMode(ip, true) sends
        /// isOverrideMacs as true and groupFlags as 0.
        /// </summary>
        Task<CoapResponse> EnableMotionTestMode(string ipv6Address, bool isEnabled, bool isOverrideMacs = true, uint groupFlags = 0, string reedMasterHex = "", CancellationToken cancellationToken = default);
        Task<bool> SetLmfsDLHCalibrationMode(string deviceID, LmfsCalibrationMode mode, int zone, CancellationToken cancellationToken = default);
        Task<bool> SetLmfsDLHZoneAndLeader(string deviceID, WirelessDaylightingMode dlhMode, int zone, CancellationToken cancellationToken = default);
        /// <summary>
        /// Here readingLevel comes before zone, while SetLMDLCalibrationReading puts the level enum
        /// first, so the argument order differs between the two families.
        /// </summary>
        Task<bool> SetLmfsDLHCalibrationReading(string deviceID, double readingLevel, int zone, LMDLLightLevel lightLevel, CancellationToken cancellationToken = default);
        Task<bool> RemoveLmfsDaylightingZone(string deviceId, int zone, CancellationToken cancellationToken = default);
        Task<bool> SetLmfsTestMode(string deviceID, bool isEnabled, int zone, CancellationToken cancellationToken = default);
        Task<bool> SetLmdlTestMode(string deviceID, bool isEnabled, CancellationToken cancellationToken = default);
        /// <summary>
        /// This is synchronous and returns an ILMBRApi built from id and ipAddress, rather than a
        /// Task.
        /// </summary>
        ILMBRApi RefreshApiWithDefaultAuthScheme(string id, string ipAddress);
        /// <summary>
        /// The CancellationToken has no default and must always be supplied. Progress is reported
        /// as int values through IProgress.
        /// </summary>
        Task<Stream> SendFirmwareUpdate(string filePath, IProgress<int> progress, CancellationToken cancellationToken);
        /// <summary>
        /// It takes the same masterId and childId pair used elsewhere, plus a childMacAddress and a
        /// full WebApiPan describing the child's network.
        /// </summary>
        Task<LMBResponse<object>> AddChild(string masterId, string childId, string childMacAddress, WebApiPan childPan, CancellationToken cancellationToken = default);
        /// <summary>
        /// This returns a nullable DateTimeOffset, which carries its own offset, unlike the
        /// DateTime from GetTime. Callers must handle null.
        /// </summary>
        Task<DateTimeOffset?> GetTimePHP(CancellationToken cancellationToken = default);
        /// <summary>
        /// Like SendFirmwareUpdate, it returns a raw Stream rather than parsed data.
        /// </summary>
        Task<Stream> GetLMBRLogsArchive(CancellationToken cancellationToken = default);
    }

    /// <summary>
    /// These byte-backed values from 0 to 2 are the light-level argument to SetLoadLevelLMDL,
    /// SetLMDLCalibrationReading and SetLmfsDLHCalibrationReading.
    /// </summary>
    public enum LMDLLightLevel : byte
    {
        /// <summary>
        /// Off is 0, which is the enum's default, so an uninitialised field reads as Off.
        /// </summary>
        [Description("usr_fc_off")]
        Off = 0,
        [Description("usr_fc_on")]
        On = 1,
        [Description("usr_fc_mid")]
        Middle = 2,
    }

    /// <summary>
    /// The JsonConverter attribute makes Newtonsoft route this enum through
    /// EnumDescriptionJsonConverter instead of its default numeric form.
    /// </summary>
    [JsonConverter(typeof(EnumDescriptionJsonConverter))]
    public enum WebSocketEventType : byte
    {
        /// <summary>
        /// Unknown is 0, which is default(WebSocketEventType), so an unset value reads as Unknown.
        /// </summary>
        [Description("unknown")]
        Unknown = 0,
        [Description("subscribe")]
        Subscribe = 1,
        /// <summary>
        /// Only OtaUpdate, AlertMessage, ScheduleTrigger and DataDictionary carry
        /// LmbrWebSocketSubscribable. Unknown, Subscribe and Unsubscribe do not.
        /// </summary>
        [Description("ota_update")]
        [LmbrWebSocketSubscribable]
        OtaUpdate = 2,
        [Description("alert_message")]
        [LmbrWebSocketSubscribable]
        AlertMessage = 3,
        [Description("schedule_trigger")]
        [LmbrWebSocketSubscribable]
        ScheduleTrigger = 4,
        [Description("data_dictionary")]
        [LmbrWebSocketSubscribable]
        DataDictionary = 5,
        [Description("unsubscribe")]
        Unsubscribe = 6
    }
#pragma warning restore
}
