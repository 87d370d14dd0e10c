/*
 * Defines the numeric codes that identify Irb message sub-functions. IrbSFC names the table or
 * parameter block that a transfer reads or writes, and it also carries transfer outcomes as
 * non-positive values. IrbShortAddressSFC names short-address commands, each one byte wide. Most
 * members carry a Description attribute whose text serves as a readable label, which code can read
 * by reflection from the member's field. Several IrbSFC members reuse another member's value, so
 * at runtime they are the same value.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace GARRIVAN.Irb
{
    /// <summary>
    /// Backed by int, which lets the non-positive outcome values sit beside the positive
    /// sub-function codes. Those codes are grouped by feature in the declaration and are not
    /// declared in numeric order.
    /// </summary>
    public enum IrbSFC
    {
        TransferFailure = -1,
        /// <summary>
        /// As value 0 this is also default(IrbSFC), so an unassigned field or array slot of this
        /// type reads as TransferSuccess rather than Undefined.
        /// </summary>
        TransferSuccess = 0,
        /// <summary>
        /// Undefined is -2, not 0, so it has to be assigned explicitly; like the two outcome values
        /// above it, it has no Description attribute.
        /// </summary>
        Undefined = -2,

        [Description("Load ID")] LoadIdentifier = 1,
        [Description("Short Address")] ShortAddress = 2,
        [Description("Load Table")] LoadTable = 101,
        [Description("Load Status Table")] LoadStatusTable = 102,
        [Description("Sensor parameters")] SensorParams = 103,
        [Description("Input Mode")] InputModeParams = 104,
        [Description("Switch parameters")] SwitchParams = 105,
        [Description("Button Label")] ButtonDescription = 106,
        [Description("Button parameters")] ButtonParams = 107,
        [Description("Wall Switch Sensor Load Table")] LoadTableWallSwitchSensor = 108,

        [Description("General Daylighting parameters")] DaylightingParams = 110,
        [Description("Daylighting circuits")] DaylightingCircuits = 111,
        [Description("LS-400 dimming parameters")] Daylighting400Dimmed = 112,
        [Description("LS-400 switched parameters")] Daylighting400Switched = 113,
        [Description("LS-500 zone dimming")] Daylighting500Dimmed = 114,
        [Description("LS-500 zone switching")] Daylighting500Switched = 115,
        [Description("Analog photocell parameters")] AnalogPhotocellParameters = 116,
        [Description("Daylighting notification parameters")] DaylightingEventParams = 117,
        [Description("LS-600 setpoints")] DaylightingZone600Params = 118,
        [Description("LS-600 diagnostic params")] Daylighting600Params = 119,
        /// <summary>
        /// Numbered 160 and 161, above the 120 to 145 codes declared below, though placed with the
        /// other daylighting entries; declaration order has no effect on the values.
        /// </summary>
        [Description("LS-600 elec light ballast curve")] Daylighting600ELBallastCurve = 160,
        [Description("LS-600 log")] Daylighting600Log = 161,


        [Description("Controller parameters")] ControllerParams = 120,
        [Description("Load Description")] LoadDescription = 121,
        [Description("Load parameters")] LoadParams = 122,
        [Description("Load operating mode 123 parameters")] LoadOpMode123Params = 123,
        [Description("Load operating mode 124 parameters")] LoadOpMode124Params = 124,
        [Description("Load Scene Table")] ControllerSceneTable = 125,
        [Description("Load Priority Array")] LoadPriorityArray = 126,
        [Description("Load Follows Scene Table")] ControllerSceneFollow = 128,
        [Description("Load Shed Features")] ControllerLoadShed = 129,

        [Description("Network Bridge Parameters")] NetworkBridgeParams = 130,
        [Description("Network Bridge String Table")] NetworkBridgeStringTable = 131,
        [Description("Open ADR Parameters")] NetworkBridgeOpenADRParams = 132,
        [Description("Slot/Channel Description")] SlotDescription = 133,

        [Description("Group Parameters")] GroupParams = 134,
        [Description("Astro Parameters")] AstroParams = 135,
        [Description("Group Status")] GroupStatus = 136,
        [Description("Occupancy Groups")] OccupancyGroups = 137,
        [Description("Button Event Parameters")] ButtonEvents = 138,

        [Description("Holiday Parameters")] HolidayParams = 140,
        [Description("Location Parameter")] LocationParams = 141,
        [Description("Clock Parameter")] ClockParams = 142,
        [Description("DST Parameter")] DSTParams = 143,
        [Description("Event Description")] EventDescription = 144,
        [Description("Event Parameters")] EventParams = 145,
        [Description("Shade Calibration Parameter")] ShadeCalibrationParameter = 162,
        [Description("Acknowledge Power Data")] AcknowledgePowerData = 163,
        [Description("Shade Statistics")] ShadeStatistics = 164,

        [Description("CCT Parameters")] CCTParams = 170,
        [Description("CCT Presets")] CCTPresets = 171,
        [Description("LMTS Switch Parameters")] LMTSSwitchParams = 172,
        [Description("LMTS Timer Parameters")] LMTSTimerParams = 173,
        [Description("CCT Event Description")] CCTEventDescription = 174,
        [Description("CCT Event Parameters")] CCTEventParams = 175,
        [Description("Lumenetix Firmware Version")] LumenetixFirmwareVersion = 176,

        [Description("LMEQ Settings")] LMEQSettings = 181,
        [Description("LMEQ Backlight")] LMEQBacklight = 182,
        [Description("LMEQ Views")] LMEQViews = 183,
        [Description("LMEQ Favorites")] LMEQFavorites = 184,
        [Description("LMEQ Hidden")] LMEQHidden = 185,
        [Description("LMEQ Scenes")] LMEQScenes = 186,
        [Description("LMEQ Ordering")] LMEQOrdering = 187,
        [Description("LMEQ IP")] LMEQIP = 188,

        [Description("LMGS Screen Description")] LmgsScreenDescription = 189,
        [Description("LMGS Screen Parameters")] LmgsScreenParams = 191,
        [Description("LMGS Parameters")] LmgsParams = 192,
        [Description("LMGS Enabled Buttons")] LmgsEnabledButtons = 193,
        [Description("Button Sub Description")] ButtonSubDescription = 196,
        [Description("LMGS Button Parameters")] LmgsButtonParams = 197,
        [Description("Enabled BACnet Button Table")] EnabledBacnetButtonTable = 198,


        [Description("Device Description")] DeviceDescription = 200,
        [Description("Device Location")] DeviceLocation = 201,
        [Description("Device parameters")] BasicParams = 202,
        [Description("Device Logging")] DeviceLogging = 203,
        [Description("Device Irb Logging")] DeviceIrbLogging = 204,

        /// <summary>
        /// At 139 this falls between ButtonEvents (138) and HolidayParams (140) in number, even
        /// though it is declared after the 200 range.
        /// </summary>
        [Description("Crypto parameters")] CryptoData = 139,

        [Description("Wireless PtP Tables")] Irb6LoWirelessPairingInfo = 153,
        [Description("Wireless Device Info")] IrbWirelessDeviceInfo = 156,
        [Description("Wireless Action Tables via Irb. Part 1")] IrbWirelessActionTablePart1 = 157,
        [Description("Wireless Action Tables via Irb. Part 2")] IrbWirelessActionTablePart2 = 158,

        // Sub-functions the domain processes use that have no other name here
        GROUP_SWITCHMODE = 150,
        WirelessParams = 154,
        SltbBacnetTransfer = 205,
        IdentifyDevice = 206,

        // Other spellings the processes use: IrbParserFactory hands each of these
        // replies to the same parser as the code named here.
        [Description("Switch parameters")] SwitchLEDNightLight = SwitchParams,
        [Description("Wall Switch Sensor Load Table")] ReadButtonLoadTableEntry = LoadTableWallSwitchSensor,
        [Description("Wall Switch Sensor Load Table")] WriteButtonLoadTableEntry = LoadTableWallSwitchSensor,
        [Description("Button parameters")] ReadButtonLoadTableParam = ButtonParams,
        [Description("Button Event Parameters")] WriteButtonEventParamItem = ButtonEvents,
        /// <summary>
        /// Its Description text differs from the one on DaylightingEventParams while the value is
        /// the same, so a label looked up from the value may come from either member.
        /// </summary>
        [Description("Daylighting Event Parameters")] DaylightingEventParams600 = DaylightingEventParams,
        [Description("Shade Calibration Parameter")] MCAWriteSoftLimittingWithPNSSetting = ShadeCalibrationParameter,
        [Description("Shade Calibration Parameter")] MCAReadSoftLimittingWithPNSSetting = ShadeCalibrationParameter,
    }

    /// <summary>
    /// Backed by byte, so every code fits in one byte of a message. Values run from 1 to 16 with
    /// gaps at 10, 11 and 13 to 15, so a cast from an arbitrary byte can give a value with no name
    /// here, for which Enum.IsDefined returns false.
    /// </summary>
    public enum IrbShortAddressSFC : byte
    {
        [Description("Ping")] Ping = 1,
        [Description("Goto Level")] GotoLevel = 2,
        [Description("Ramp Up")] RampUp = 3,
        [Description("Ramp Down")] RampDown = 4,
        [Description("Ramp Stop")] RampStop = 5,
        [Description("Who Is")] WhoIs = 6,
        [Description("Data Set")] DataSet = 7,

        /// <summary>
        /// UP and DOWN (8, 9) are separate codes from RampUp and RampDown (3, 4), so choosing one
        /// pair over the other sends a different command byte.
        /// </summary>
        [Description("UP")] UP = 8,
        [Description("DOWN")] DOWN = 9,

        [Description("Load Ack")] LoadAck = 12,

        /// <summary>
        /// The largest code, 16; members here are listed in ascending numeric order, unlike IrbSFC.
        /// </summary>
        [Description("Schedule")] Schedule = 16
    }
}
