using System.Data;
using System.Linq;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Domain.Repository;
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

    /// <summary>
    /// The load's level and fade time in this scene, or null when the scene leaves the load alone.
    /// </summary>
    public LoadSceneRow GetLoadScene(WiredLoad load) => sceneRow.GetLoadSceneRows().FirstOrDefault(ls => ls.RowState != DataRowState.Deleted && ls.LoadKey == load.loadRow.Key);

    public bool IsLoadIncluded(WiredLoad load) => GetLoadScene(load) != null;

    /// <summary>
    /// Includes the load in the scene and returns its entry; an entry already there is returned as it is.
    /// </summary>
    public LoadSceneRow AddLoad(WiredLoad load)
    {
        var loadScene = GetLoadScene(load);
        if (loadScene != null)
            return loadScene;
        var db = (DLMdb)sceneRow.Table.DataSet;
        loadScene = db.LoadScene.NewLoadSceneRow();
        loadScene.LoadKey = load.loadRow.Key;
        loadScene.SceneKey = sceneRow.Key;
        db.LoadScene.AddLoadSceneRow(loadScene);
        return loadScene;
    }

    public void RemoveLoad(WiredLoad load)
    {
        GetLoadScene(load)?.Delete();
    }

    public override bool Equals(object obj) => obj is Scene other && other.sceneRow == sceneRow;

    public override int GetHashCode() => sceneRow.GetHashCode();
}
