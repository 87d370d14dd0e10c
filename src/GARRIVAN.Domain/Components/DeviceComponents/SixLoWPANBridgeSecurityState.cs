namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// Enumeration of 6LoWPAN Bridge Security state.
/// </summary>
public enum SixLoWPANBridgeSecurityState
{
    /// <summary>
    /// Values 0 to 2 are set explicitly.
    /// </summary>
    NotSecured = 0,
    Secured = 1,
    SecuredToForeignSite = 2
}
