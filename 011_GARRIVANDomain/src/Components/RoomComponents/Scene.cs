using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain.Components.RoomComponents;

/// <summary>
/// A scene of a room profile, over a Scene row; two objects over the same row are equal.
/// </summary>
public class Scene
{
    internal readonly SceneRow sceneRow;

    internal Scene(SceneRow sceneRow)
    {
        this.sceneRow = sceneRow;
    }

    public byte Id => sceneRow.Id;

    public override bool Equals(object obj) => obj is Scene other && other.sceneRow == sceneRow;

    public override int GetHashCode() => sceneRow.GetHashCode();
}
