using GARRIVAN.DeviceTypes;
using GARRIVAN.Domain.Components.DeviceComponents;

namespace GARRIVAN.Domain;

/// <summary>
/// The progress lines the commissioning processes report while they read from and write to a
/// device, e.g. "Reading ControllerParams from LMRC-211 (12)".
/// </summary>
public static class ProgressMessage
{
    public const string Canceled = "Canceled";

    public static string Sending(System.Enum what, Device device, string detail = null) => Line("Sending", what, "to", device, detail);

    /// <summary>
    /// A null component gives a null device, which prints as "device".
    /// </summary>
    public static string Sending(System.Enum what, IDeviceComponent component, string detail = null) => Sending(what, component?.Device, detail);

    public static string Reading(System.Enum what, Device device, string detail = null) => Line("Reading", what, "from", device, detail);

    public static string Reading(System.Enum what, IDeviceComponent component, string detail = null) => Reading(what, component?.Device, detail);

    public static string FailedSending(System.Enum what, Device device, string detail = null) => Line("Failed sending", what, "to", device, detail);

    public static string FailedSending(System.Enum what, IDeviceComponent component, string detail = null) => FailedSending(what, component?.Device, detail);

    public static string FailedReading(System.Enum what, Device device, string detail = null) => Line("Failed reading", what, "from", device, detail);

    public static string FailedReading(System.Enum what, IDeviceComponent component, string detail = null) => FailedReading(what, component?.Device, detail);

    private static string Line(string action, System.Enum what, string preposition, Device device, string detail)
    {
        // A null device prints "device". Otherwise the line shows the type description and the row
        // key, e.g. "LMRC-211 (12)".
        string target = device == null ? "device" : $"{device.DeviceType.ToDescription()} ({device.deviceRow.Key})";
        // A null or empty detail leaves no trailing space.
        return string.IsNullOrEmpty(detail) ? $"{action} {what} {preposition} {target}" : $"{action} {what} {preposition} {target} {detail}";
    }
}
