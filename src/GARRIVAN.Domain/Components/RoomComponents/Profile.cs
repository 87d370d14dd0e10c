using System.Collections.Generic;
using System.Linq;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.RoomComponents;

/// <summary>
/// One of a room's profiles with its scenes, over a Profile row.
/// </summary>
public class Profile
{
    internal readonly ProfileRow profileRow;

    internal Profile(ProfileRow profileRow)
    {
        this.profileRow = profileRow;
    }

    public byte Id => profileRow.Id;

    public IEnumerable<Scene> Scenes => profileRow.GetSceneRows().Select(s => new Scene(s));
}
