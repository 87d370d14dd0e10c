using System.ComponentModel;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// Enumeration of possible errors for daylight harvesting calibration and feedback
/// </summary>
public enum DaylightHarvestingError
{
    /// <summary>
    /// There were no errors
    /// </summary>
    [Description("No Errors")]
    NoErrors,

    /// <summary>
    /// There was a calibration error
    /// </summary>
    [Description("Calibration Error")]
    CalibrationError,

    /// <summary>
    /// There was a feedback error
    /// </summary>
    [Description("Feedback Error")]
    FeedbackError
}
