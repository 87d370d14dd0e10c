using System.ComponentModel;

namespace GARRIVAN.DeviceTypes;

/// <summary>
/// Values are sparse: 0, 1, 5, 6, 11 and 255; 255 clears stored values.
/// </summary>
public enum LmfsCalibrationMode : byte
{
    /// <summary>
    /// The field manually begins the general (field) calibration process.
    /// Guideline: if the indoor areas are bright due to daylight, the field should perform general (field) calibration at night only.
    /// </summary>
    [Description("Enter Field Calibration")]
    StartFieldCalibration = 0,

    /// <summary>
    /// The field manually begins the auto calibration process.
    /// Guideline: if the indoor areas are bright due to daylight, the field should perform auto calibration at night only.
    /// </summary>
    [Description("Enter Auto Calibration")]
    StartAutoCalibration = 1,

    /// <summary>
    /// The field manually cancels the general (field) calibration process.
    /// </summary>
    [Description("Cancel Field Calibration")]
    CancelFieldCalibration = 5,

    /// <summary>
    /// The field manually cancels the auto calibration process.
    /// </summary>
    [Description("Cancel Auto Calibration")]
    CancelAutoCalibration = 6,

    /// <summary>
    /// Reserved: do not use.
    /// </summary>
    [Description("Auto Calibration Successful")]
    AutoCalibrationSuccessful = 11,

    /// <summary>
    /// Clears the auto calibration values stored in the device.
    /// </summary>
    [Description("Clear Auto Calibration Values")]
    ClearAutoCalibrationValues = 255,
}; 
