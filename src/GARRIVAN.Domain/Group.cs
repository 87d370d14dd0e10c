using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain;

/// <summary>
/// A network group of the project, over a Group row.
/// </summary>
public class Group
{
    internal readonly GroupRow groupRow;

    internal Group(GroupRow groupRow)
    {
        this.groupRow = groupRow;
    }

    public ushort Id => groupRow.Id;
}
