using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain;

/// <summary>
/// An area of the building over its Area row; rooms are added to it.
/// </summary>
public class Area
{
    private readonly Project project;
    internal readonly AreaRow areaRow;

    public Area(Project project, AreaRow areaRow)
    {
        this.project = project;
        this.areaRow = areaRow;
    }

    public Room AddRoom(string name) => project.AddRoom(areaRow, name);
}
