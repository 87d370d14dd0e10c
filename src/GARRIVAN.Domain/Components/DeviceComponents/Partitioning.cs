/*
 * Device component that adds nothing beyond its project-bound base constructor.
 */
namespace GARRIVAN.Domain.Components.DeviceComponents;

public class Partitioning : DeviceComponent
{
    internal Partitioning(Project project) : base(project)
    {
    }
}
