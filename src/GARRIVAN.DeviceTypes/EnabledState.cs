namespace GARRIVAN.DeviceTypes;

/// <summary>
/// These are used as either a disabled or enabled state.
/// </summary>
public enum EnabledState : int
{
    /// <summary>
    /// Implicit values: Disabled is 0, Enabled is 1; do not reorder.
    /// </summary>
    Disabled,
    Enabled
}; 
