using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.DeviceComponents;

/// <summary>
/// Base of the parts a device is made of; each works on the rows of the project it was built from.
/// The owning device sets <see cref="Device"/> when it collects its components.
/// </summary>
public abstract class DeviceComponent : IDeviceComponent
{
    protected readonly Project project;

    protected DeviceComponent(Project project)
    {
        this.project = project;
    }

    protected DeviceComponent(Project project, DeviceRow deviceRow) : this(project)
    {
        this.ownerRow = deviceRow;
    }

    internal readonly DeviceRow ownerRow;

    public Device Device { get; internal set; }
}
