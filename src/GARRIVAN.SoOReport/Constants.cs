/*
 * Holds fixed layout numbers, file locations and per-device lookup tables for building the report
 * drawing. Device names are the string constants in Devices. deviceFile turns a DeviceTypeEnum
 * into one of these names, and that name is then the key for the socket, label-coordinate and
 * high-voltage tables. The LMCP variant names form a separate key set that only the three LMCP
 * tables use. All tables are filled by collection initializers when their class is first touched,
 * so no call order is needed before reading them.
 */
using CADImport;
using GARRIVAN.DeviceTypes.Enums;
using System.Drawing;

namespace GARRIVAN.SoOReport;

public static class Constants
{
    public static class Common
    {
        /// <summary>
        /// A relative folder that TemplateFileName joins to the application base directory.
        /// TemplateFileName is computed once during type initialization, so assigning a new value
        /// here afterwards does not change the template path.
        /// </summary>
        public static string DrawingsFolder = @"CAD Drawings\SoO\";
        public static Color DefaultLineColor = Color.Green;
    }

    /// <summary>
    /// These are limits in drawing units for the device diagram that starts at
    /// DeviceDiagramStartPosition; the text-section limits below go with TextSectionStartPosition.
    /// </summary>
    public const double MaxDeviceDiagramHeight = 470;
    public const double MaxDeviceDiagramWidth = 600;
    public const double ArcRadius = 5;
    public const double MaxTextSectionHeight = 550;
    public const double MaxTextSectionWidth = 200;

    /// <summary>
    /// Same value as the double MaxTextSectionWidth (200), but the two are separate fields, so
    /// changing one leaves the other at 200.
    /// </summary>
    public const int TextLineMaxWidth = 200;
    public const int LineHeightForCadText = 8;
    public const int LineHeightForCadMText = 4;

    public static readonly DPoint DeviceDiagramStartPosition = new DPoint(250, 540, 0);
    public static readonly double Outline = 70;

    /// <summary>
    /// The import scale is 10 on X and Y and 0 on Z, unlike the uniform 1.3 of
    /// DefaultTemplateScale.
    /// </summary>
    public static readonly DPoint ImportDeviceScale = new DPoint(10, 10, 0);

    /// <summary>
    /// The text section starts at X 10 and is at most 200 wide, so it reaches X 210, left of the
    /// diagram start X of 250.
    /// </summary>
    public static readonly DPoint TextSectionStartPosition = new DPoint(10, 555, 0);

    /// <summary>
    /// The path is resolved against AppDomain.CurrentDomain.BaseDirectory, so the template must sit
    /// under the DrawingsFolder subfolder of the running application's directory, whatever the
    /// working directory is.
    /// </summary>
    public static readonly string TemplateFileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Common.DrawingsFolder, "Blank Template 11 X 17.dwg");
    public static readonly DPoint DefaultTemplateScale = new DPoint(1.3, 1.3, 1.3);
    /// <summary>
    /// BlankReportService.GenerateBlankReport draws these two strings as they are: the title as a
    /// single text line, the contact text as multiline text.
    /// </summary>
    public const string TemplateCompanyTitle = "Brightway";
    public const string TemplateBlankCompanyInfo = "www.brightway.example/controls      Phone: 555-010-0199";

    /// <summary>
    /// Holds the device names and the tables keyed by them. Most names end in " RJ45", but the
    /// wireless names and the LMCP variant names do not, so a name built by appending that suffix
    /// will not match them.
    /// </summary>
    public static class Devices
    {
        public const string LMSW101RJ45 = "LMSW-101 RJ45";
        public const string LMSW102RJ45 = "LMSW-102 RJ45";
        public const string LMSW103RJ45 = "LMSW-103 RJ45";
        public const string LMSW104RJ45 = "LMSW-104 RJ45";
        public const string LMSW105RJ45 = "LMSW-105 RJ45";
        public const string LMSW108RJ45 = "LMSW-108 RJ45";
        public const string LMDM101RJ45 = "LMDM-101 RJ45";
        public const string LMDC100RJ45 = "LMDC-100 RJ45";
        public const string LMDW101RJ45 = "LMDW-101 RJ45";
        public const string LMDW102RJ45 = "LMDW-102 RJ45";
        public const string LMRC101RJ45 = "LMRC-101 RJ45";
        public const string LMRC102RJ45 = "LMRC-102 RJ45";
        public const string LMRC111RJ45 = "LMRC-111 RJ45";
        public const string LMRC111MRJ45 = "LMRC-111-M Class 2 Dimming RJ45";
        public const string LMRC112RJ45 = "LMRC-112 RJ45";
        public const string LMRC112MRJ45 = "LMRC-112-M Class 2 Dimming RJ45";
        public const string LMRC211RJ45 = "LMRC-211 RJ45";
        public const string LMRC212RJ45 = "LMRC-212 RJ45";
        public const string LMRC213RJ45 = "LMRC-213 RJ45";
        public const string LMRC221RJ45 = "LMRC-221 RJ45";
        public const string LMRC222RJ45 = "LMRC-222 RJ45";
        public const string LMBC300RJ45 = "LMBC-300 RJ45";
        public const string LMBC600RJ45 = "LMBC-600 RJ45";
        public const string LMPB100RJ45 = "LMPB-100 RJ45";
        public const string LMFC011RJ45 = "LMFC-011 RJ45";
        public const string LMPL101RJ45 = "LMPL-101 RJ45";
        public const string LMPL201RJ45 = "LMPL-201 RJ45";
        public const string LMPC100RJ45 = "LMPC-100 RJ45";
        public const string LMUC100RJ45 = "LMUC-100-2 RJ45";
        public const string LMDX100RJ45 = "LMDX-100 RJ45";
        public const string LMPX100RJ45 = "LMPX-100 RJ45";
        public const string LMPW101RJ45 = "LMPW-101 RJ45";
        public const string LMPW102RJ45 = "LMPW-102 RJ45";
        public const string LMLS400RJ45 = "LMLS-400 RJ45";
        public const string LMLS500RJ45 = "LMLS-500 RJ45";
        public const string LMLS600RJ45 = "LMLS-600 RJ45";
        public const string WRCTXLMRJ45 = "WRC-TX-LM RJ45";
        public const string LMIO101RJ45 = "LMIO-101 RJ45";
        public const string LMIO102RJ45 = "LMIO-102 RJ45";
        public const string LMIO201RJ45 = "LMIO-201 RJ45";
        public const string LMIO301RJ45 = "LMIO-301 RJ45";
        public const string LMDI100RJ45 = "LMDI-100 RJ45";
        public const string LMCP8RJ45 = "LMCP8-PANEL RJ45";
        public const string LMCP810v = "LMCP810v";
        public const string LMCP8Relay = "LMCP8Relay";
        public const string LMCP12RJ45 = "LMCP12-PANEL RJ45";
        public const string LMCP24RJ45 = "LMCP24-PANEL RJ45";
        public const string LMCP2410v_12 = "LMCP2410v_12";
        public const string LMCP2410v_24 = "LMCP2410v_24";
        public const string LMCP24Relay = "LMCP24Relay";
        public const string LMCP48RJ45 = "LMCP48-PANEL RJ45";
        public const string LMCP4810v_12 = "LMCP4810v_12";
        public const string LMCP4810v_24 = "LMCP4810v_24";
        public const string LMCP4810v_36 = "LMCP4810v_36";
        public const string LMCP4810v_48 = "LMCP4810v_48";
        public const string LMCP48Relay = "LMCP48Relay";
        public const string LMZC301RJ45 = "LMZC-301 RJ45";
        public const string LMPS104RJ45 = "LMPS-104 RJ45";
        public const string LMRJS8RJ45 = "LMRJ-S8 RJ45";
        public const string LMSW105CCTRJ45 = "LMSW-105-CCT RJ45";
        public const string LMLM101RJ45 = "LMLM-101 RJ45";
        public const string LMFCLXIRJ45 = "LMFC-LXI RJ45";
        public const string LMTS101CCTRJ45 = "LMTS-101-CCT RJ45";
        public const string LMIN104RJ45 = "LMIN-104 RJ45";
        public const string LMOR102RJ45 = "LMOR-102 RJ45";
        public const string LMBC650 = "LMBC-650";
        public const string LMPL201 = "LMPL-201";
        /// <summary>
        /// Each of these variant names is a key in deviceRJ45Sockets, four of them are values of
        /// HighVoltageDevicesDict, and none is a value of deviceFile.
        /// </summary>
        public const string LMRC111Class1DimmingRJ45 = @"LMRC-111 Class 1 Dimming RJ45";
        public const string LMRC111Class2DimmingRJ45 = @"LMRC-111 Class 2 Dimming RJ45";
        public const string LMRC111withELCU200RJ45 = @"LMRC-111 with ELCU 200 RJ45";
        public const string LMRC112Class1DimmingRJ45 = @"LMRC-112 Class 1 Dimming RJ45";
        public const string LMRC112Class2DimmingRJ45 = @"LMRC-112 Class 2 Dimming RJ45";
        public const string LMRC112withELCU200RJ45 = @"LMRC-112 with ELCU 200 RJ45";
        public const string LMRC221_2WireRJ45 = @"LMRC-221 2 Wire RJ45";
        public const string LMRC221_2WirewithELCU200RJ45 = @"LMRC-221 2 Wire with ELCU 200 RJ45";
        public const string LMRC221_3WireRJ45 = @"LMRC-221 3 Wire RJ45";
        public const string LMRC221_3WirewithELCU200RJ45 = @"LMRC-221 3 Wire with ELCU 200 RJ45";
        public const string LMRC222_2WireRJ45 = @"LMRC-222 2 Wire RJ45";
        public const string LMRC222_2WirewithELCU200RJ45 = @"LMRC-222 2 Wire with ELCU 200 RJ45";
        public const string LMRC222_3WireRJ45 = @"LMRC-222 3 Wire RJ45";
        public const string LMRC222_3WirewithELCU200RJ45 = @"LMRC-222 3 Wire with ELCU 200 RJ45";
        public const string LMRJCS8RJ45 = "LMRJ- CS8 RJ45";
        public const string LMRL100RJ45 = "LMRL-100 RJ45"; 
        public const string LMDL600 = "LMDL-600";
        public const string LMDM601 = "LMDM-601";
        public const string LMPC600 = "LMPC-600";
        public const string LMPX600 = "LMPX-600";
        public const string LMSW605 = "LMSW-605";
        

        /// <summary>
        /// Maps an enum value to its device name. The indexer throws KeyNotFoundException for an
        /// enum value with no entry, such as LMRC611 or LMRC612, which are in WirelessDevices but
        /// not here; TryGetValue returns false instead. A duplicate key makes the initializer's Add
        /// throw ArgumentException, so the first use of Devices then fails with
        /// TypeInitializationException.
        /// </summary>
        public static Dictionary<DeviceTypeEnum, string> deviceFile = new()
        {
            {DeviceTypeEnum.LMDC_100, LMDC100RJ45},
            {DeviceTypeEnum.LMDW_101, LMDW101RJ45},
            {DeviceTypeEnum.LMDW_102, LMDW102RJ45},
            {DeviceTypeEnum.LMSW_101, LMSW101RJ45},
            {DeviceTypeEnum.LMSW_102, LMSW102RJ45},
            {DeviceTypeEnum.LMSW_103, LMSW103RJ45},
            {DeviceTypeEnum.LMSW_104, LMSW104RJ45},
            {DeviceTypeEnum.LMSW_105, LMSW105RJ45},
            {DeviceTypeEnum.LMSW_108, LMSW108RJ45},
            {DeviceTypeEnum.LMDM_101, LMDM101RJ45},
            {DeviceTypeEnum.LMRC_101, LMRC101RJ45},
            {DeviceTypeEnum.LMRC_102, LMRC102RJ45},
            {DeviceTypeEnum.LMRC_211, LMRC211RJ45},
            {DeviceTypeEnum.LMBC_300, LMBC300RJ45},
            {DeviceTypeEnum.LMPB_100, LMPB100RJ45},
            {DeviceTypeEnum.LMFC_011, LMFC011RJ45},
            {DeviceTypeEnum.LMRC_111, LMRC111RJ45},
            {DeviceTypeEnum.LMRC_111M, LMRC111MRJ45},
            {DeviceTypeEnum.LMRC_112, LMRC112RJ45},
            {DeviceTypeEnum.LMRC_112M, LMRC112MRJ45},
            {DeviceTypeEnum.LMRC_212, LMRC212RJ45},
            {DeviceTypeEnum.LMRC_213, LMRC213RJ45},
            {DeviceTypeEnum.LMRC_221, LMRC221RJ45},
            {DeviceTypeEnum.LMRC_222, LMRC222RJ45},
            {DeviceTypeEnum.LMPL_101, LMPL101RJ45},
            {DeviceTypeEnum.LMPL_201, LMPL201RJ45},
            {DeviceTypeEnum.LMPC_100, LMPC100RJ45},
            {DeviceTypeEnum.LMUC_100, LMUC100RJ45},
            {DeviceTypeEnum.LMDX_100, LMDX100RJ45},
            {DeviceTypeEnum.LMPX_100, LMPX100RJ45},
            {DeviceTypeEnum.LMPW_101, LMPW101RJ45},
            {DeviceTypeEnum.LMPW_102, LMPW102RJ45},
            {DeviceTypeEnum.LMLS_400, LMLS400RJ45},
            {DeviceTypeEnum.LMLS_500, LMLS500RJ45},
            {DeviceTypeEnum.LMLS_600, LMLS600RJ45},
            {DeviceTypeEnum.WRC_TX_LM, WRCTXLMRJ45},
            {DeviceTypeEnum.LMIO_101, LMIO101RJ45},
            {DeviceTypeEnum.LMIO_102, LMIO102RJ45},
            {DeviceTypeEnum.LMIO_201, LMIO201RJ45},
            {DeviceTypeEnum.LMIO_301, LMIO301RJ45},
            {DeviceTypeEnum.LMDI_100, LMDI100RJ45},
            {DeviceTypeEnum.LMCP08, LMCP8RJ45},
            {DeviceTypeEnum.LMCP12, LMCP12RJ45},
            {DeviceTypeEnum.LMCP24, LMCP24RJ45},
            {DeviceTypeEnum.LMCP48, LMCP48RJ45},
            {DeviceTypeEnum.LMZC_301, LMZC301RJ45},
            {DeviceTypeEnum.LMPS_104, LMPS104RJ45},
            {DeviceTypeEnum.LMRJ_S8, LMRJS8RJ45},
            {DeviceTypeEnum.LMSW_105_CCT, LMSW105CCTRJ45}, 
            {DeviceTypeEnum.LMLM_101, LMLM101RJ45},
            {DeviceTypeEnum.LMFC_LXI, LMFCLXIRJ45},    
            {DeviceTypeEnum.LMTS_101_CCT, LMTS101CCTRJ45},   
            {DeviceTypeEnum.LMBC_600, LMBC600RJ45},         
            {DeviceTypeEnum.LMIN_104, LMIN104RJ45},         
            {DeviceTypeEnum.LMOR_102, LMOR102RJ45},         
            {DeviceTypeEnum.LMRL_100, LMRL100RJ45},         
            {DeviceTypeEnum.LMRJ_CS8, LMRJCS8RJ45},         
            {DeviceTypeEnum.LMBC_650, LMBC650},             
            {DeviceTypeEnum.LMDL_600, LMDL600},             
            {DeviceTypeEnum.LMDM_601, LMDM601},             
            {DeviceTypeEnum.W_LMPC_600, LMPC600},             
            {DeviceTypeEnum.W_LMPX_600, LMPX600},             
            {DeviceTypeEnum.W_LMSW_605, LMSW605},             
            
        };

        /// <summary>
        /// Maps each device name to an integer array. Arrays hold one to five values, and some
        /// values repeat, as in [402, 402, 401, 403, 404], so the length is not fixed. Every
        /// deviceFile value has an entry except the five wireless names LMDL600, LMDM601, LMPC600,
        /// LMPX600 and LMSW605; the indexer throws for those. Names with equal contents, such as
        /// LMSW103RJ45 and LMSW104RJ45 with [65, 64], each get their own array instance.
        /// </summary>
        public static Dictionary<string, int[]> deviceRJ45Sockets = new()
        {
            {LMDC100RJ45, [41, 40]},
            {LMDW101RJ45, [1, 0]},
            {LMDW102RJ45, [1, 0]},
            {LMSW101RJ45, [53, 52]},
            {LMSW102RJ45, [57, 56]},
            {LMSW103RJ45, [65, 64]},
            {LMSW104RJ45, [65, 64]},
            {LMSW105RJ45, [74, 73]},
            {LMSW108RJ45, [84, 83]},
            {LMDM101RJ45, [60, 59]},
            {LMRC101RJ45, [50, 51, 52]},
            {LMRC102RJ45, [66, 67, 68]},
            {LMRC211RJ45, [81, 82, 83, 84]},
            {LMBC300RJ45, [116, 116, 117]},
            {LMBC600RJ45, [3, 3, 4]},
            {LMPB100RJ45, [31, 32, 33]},
            {LMFC011RJ45, [113, 112]},
            {LMRC111RJ45, [72, 73]},
            {LMRC111MRJ45, [104, 105]},
            {LMRC112RJ45, [114, 115]},
            {LMRC112MRJ45, [175, 176]},
            {LMRC212RJ45, [132, 133, 134, 135]},
            {LMRC213RJ45, [159, 160, 161, 162]},
            {LMRC221RJ45, [95, 96, 97, 98]},
            {LMRC222RJ45, [126, 127, 128, 129]},
            {LMPL101RJ45, [89, 90, 91]},
            {LMPL201RJ45, [25, 26, 27, 28]},
            {LMPC100RJ45, [25, 24]},
            {LMUC100RJ45, [25, 24]},
            {LMDX100RJ45, [35]},
            {LMPX100RJ45, [35]},
            {LMPW101RJ45, [1, 0]},
            {LMPW102RJ45, [1, 0]},
            {LMLS400RJ45, [2]},
            {LMLS500RJ45, [21]},
            {LMLS600RJ45, [18]},
            {WRCTXLMRJ45, [8]},
            {LMIO101RJ45, [1,3]},
            {LMIO102RJ45, [1,3]},
            {LMIO201RJ45, [2,3]},
            {LMIO301RJ45, [0,55]},
            {LMDI100RJ45, [1,36]},
            {LMCP8RJ45, [402, 402, 401, 403, 404]},
            {LMCP12RJ45, [402, 402, 401, 403, 404]},
            {LMCP24RJ45, [402, 402, 401, 403, 404]},
            {LMCP48RJ45, [402, 402, 401, 403, 404]},
            {LMZC301RJ45, [402, 402, 401, 403, 404]},
            {LMPS104RJ45, [65, 64]},
            {LMRJS8RJ45, [2,3, 4]},
            {LMSW105CCTRJ45, [38,37]},
            {LMLM101RJ45, [1,0]},
            {LMFCLXIRJ45, [113,112]},
            {LMTS101CCTRJ45, [38,37]},
            {LMIN104RJ45, [1,3]},
            {LMOR102RJ45, [1,4]},
            {LMRJCS8RJ45, [3,5,4]},
            {LMRL100RJ45, [32,1]},
            {LMRC221_2WireRJ45, [95, 96, 97, 98]},
            {LMRC221_2WirewithELCU200RJ45, [196, 197, 198, 199]},
            {LMRC221_3WireRJ45, [83, 84, 85, 86]},
            {LMRC221_3WirewithELCU200RJ45, [296, 297, 298, 299]},
            {LMRC222_2WireRJ45, [126, 127, 128, 129]},
            {LMRC222_2WirewithELCU200RJ45, [126, 127, 128, 129]},
            {LMRC222_3WireRJ45, [104, 105, 106, 107]},
            {LMRC222_3WirewithELCU200RJ45, [299, 300, 301, 302]},
            {LMRC111Class1DimmingRJ45, [73, 72]},
            {LMRC111Class2DimmingRJ45, [104, 103]},
            {LMRC111withELCU200RJ45, [165, 166]},
            {LMRC112Class1DimmingRJ45, [114, 115]},
            {LMRC112withELCU200RJ45, [209, 210]},
            {LMRC112Class2DimmingRJ45, [114, 115]},
            {LMBC650, [3,3,4]},
        };

        /// <summary>
        /// Holds seven panel and controller names. List.Contains compares strings exactly and
        /// case-sensitively, so an LMCP variant name such as LMCP810v is not found even though
        /// LMCP8RJ45 is listed.
        /// </summary>
        public static List<string> DevicesWithOnlyOutputs = new List<string>()
        {
            LMCP8RJ45,
            LMCP12RJ45,
            LMCP24RJ45,
            LMCP48RJ45,
            LMZC301RJ45,
            LMBC300RJ45,
            LMBC600RJ45
        };

        

        /// <summary>
        /// Each array holds one point per label, one to three per device. For LMRC102RJ45,
        /// LMRC212RJ45 and LMRC213RJ45 the Y values step by 24 (LMRC213: -18, -42, -66), while the
        /// other two-point devices use other spacings. Only the eleven LMRC names here have
        /// entries; the indexer throws for any other name.
        /// </summary>
        public static Dictionary<string, DPoint[]> DeviceLoadLabelCoordinates = new()
        {
            { LMRC101RJ45, [new DPoint(169, -18, 0)] },
            { LMRC102RJ45, [new DPoint(169, -18, 0), new DPoint(169, -42, 0)] },
            { LMRC111RJ45, [new DPoint(116, -28, 0)] },
            { LMRC111MRJ45, [new DPoint(87, -28, 0)] },
            { LMRC112RJ45, [new DPoint(89, -12, 0), new DPoint(89, -57, 0)] },
            { LMRC112MRJ45, [new DPoint(88, -28, 0), new DPoint(88, -72, 0)] },
            { LMRC211RJ45, [new DPoint(168, -18, 0)]},
            { LMRC212RJ45, [new DPoint(167, -18, 0), new DPoint(167, -42, 0)]},
            { LMRC213RJ45, [new DPoint(169, -18, 0), new DPoint(169, -42, 0), new DPoint(169, -66, 0)]},
            { LMRC221RJ45, [new DPoint(275, -43, 0)] },
            { LMRC222RJ45, [new DPoint(275, -43, 0), new DPoint(194, -58, 0)] },
        };

        /// <summary>
        /// Has the same eleven keys as DeviceLoadLabelCoordinates, but a single point per device
        /// instead of an array.
        /// </summary>
        public static Dictionary<string, DPoint> DeviceCircuitLabelCoordinates = new()
        {
            { LMRC101RJ45, new DPoint(3, -37, 0) },
            { LMRC102RJ45, new DPoint(3, -37, 0) },
            { LMRC111RJ45, new DPoint(3, -118, 0) },
            { LMRC111MRJ45, new DPoint(1, -118, 0) },
            { LMRC112RJ45, new DPoint(1, -136, 0) },
            { LMRC112MRJ45, new DPoint(1, -151, 0) },
            { LMRC211RJ45, new DPoint(3, -37, 0) },
            { LMRC212RJ45, new DPoint(3, -38, 0) },
            { LMRC213RJ45, new DPoint(3, -37, 0) },
            {LMRC221RJ45, new DPoint(3, -28, 0)},
            { LMRC222RJ45, new DPoint(3, -28, 0) }
        };

		/// <summary>
		/// Unlike the name-keyed tables, this list holds DeviceTypeEnum values, so membership is
		/// tested on the enum itself. Its first five entries map in deviceFile to the five names
		/// that have no deviceRJ45Sockets entry.
		/// </summary>
		public static List<DeviceTypeEnum> WirelessDevices = new()
		{
			DeviceTypeEnum.LMDL_600,
			DeviceTypeEnum.LMDM_601,
			DeviceTypeEnum.W_LMPC_600,
			DeviceTypeEnum.W_LMPX_600,
			DeviceTypeEnum.W_LMSW_605,
			DeviceTypeEnum.LMRC611,
			DeviceTypeEnum.LMRC612
		};

		/// <summary>
		/// Maps a base device name to one variant name, and each variant is a key of
		/// deviceRJ45Sockets, so a socket lookup with the returned name succeeds. Only four base
		/// names have an entry. Example: LMRC221RJ45 maps to LMRC221_2WireRJ45, whose sockets [95,
		/// 96, 97, 98] equal those of the base name.
		/// </summary>
		public static Dictionary<string, string> HighVoltageDevicesDict = new Dictionary<string, string>()
		{
			{LMRC111RJ45, LMRC111Class2DimmingRJ45},
			{LMRC112RJ45, LMRC112Class1DimmingRJ45},
			{LMRC222RJ45, LMRC222_2WireRJ45},
			{LMRC221RJ45, LMRC221_2WireRJ45}
		};

		/// <summary>
		/// The ten LMCP variant names are the keys of this table and the next two, and of no other
		/// table here; the indexer throws on a missing key in any of them. X is 35 or 47, and Y is
		/// always -110.
		/// </summary>
		public static Dictionary<string, DPoint> LMCPDimLabelCoordinates = new()
        {
            { LMCP810v, new DPoint(47, -110, 0) },
            { LMCP8Relay, new DPoint(47, -110, 0) },
            { LMCP2410v_12, new DPoint(35, -110, 0) },
            { LMCP2410v_24, new DPoint(47, -110, 0) },
            { LMCP24Relay, new DPoint(47, -110, 0) },
            { LMCP4810v_12, new DPoint(35, -110, 0) },
            { LMCP4810v_24, new DPoint(47, -110, 0) },
            { LMCP4810v_36, new DPoint(35, -110, 0) },
            { LMCP4810v_48, new DPoint(47, -110, 0) },
            { LMCP48Relay, new DPoint(47, -110, 0) }
        };

        /// <summary>
        /// The counts in each text add up to the panel size in its name. For example, LMCP4810v_12
        /// gives 12 + 36 = 48 and LMCP2410v_12 gives 12 + 12 = 24.
        /// </summary>
        public static Dictionary<string, string> LMCPDimLabelText = new()
        {
            { LMCP810v, "8 0-10v on/off" },
            {LMCP8Relay, "8 on/off Relay"},
            {LMCP2410v_12, "12 0-10v on/off, 12 on/off Relay"},
            { LMCP2410v_24, "24 0-10v on/off" },
            {LMCP24Relay, "24 on/off Relay"},
            {LMCP4810v_12, "12 0-10v on/off, 36 on/off Relay"},
            { LMCP4810v_24, "24 0-10v on/off, 24 on/off Relay" },
            {LMCP4810v_36, "36 0-10v on/off, 12 on/off Relay"},
            { LMCP4810v_48, "48 0-10v on/off" },
            {LMCP48Relay, "48 on/off Relay"}
        };

        /// <summary>
        /// X is -8.5 for the four variants whose text lists both 0-10v and relay outputs
        /// (LMCP2410v_12, LMCP4810v_12, LMCP4810v_24, LMCP4810v_36) and -5 for the rest; Y is 1 for
        /// all.
        /// </summary>
        public static Dictionary<string, DPoint> LMCPLineRiserOffset = new()
        {
            { LMCP810v, new DPoint(-5, 1, 0)},
            { LMCP8Relay, new DPoint(-5, 1, 0)},
            { LMCP2410v_12, new DPoint(-8.5, 1, 0)},
            { LMCP2410v_24, new DPoint(-5, 1, 0)},
            { LMCP24Relay, new DPoint(-5, 1, 0)},
            { LMCP4810v_12, new DPoint(-8.5, 1, 0)},
            {LMCP4810v_24, new DPoint(-8.5, 1, 0)},
            {LMCP4810v_36, new DPoint(-8.5, 1, 0)},
            {LMCP4810v_48, new DPoint(-5, 1, 0)},
            {LMCP48Relay, new DPoint(-5, 1, 0)}
        };
    }
   
}
