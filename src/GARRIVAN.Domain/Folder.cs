using System.Collections.Generic;
using System.Linq;
using GARRIVAN.Domain.Repository;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain;

/// <summary>
/// A folder of wireless scenes, over its Folders row; two objects over the same row are equal.
/// </summary>
public class Folder
{
    internal readonly FoldersRow foldersRow;

    internal Folder(FoldersRow foldersRow)
    {
        this.foldersRow = foldersRow;
    }

    /// <summary>
    /// The folder's id on the gateway (the scenes' location id).
    /// </summary>
    public string UUID => foldersRow.UUID;

    public string Name => foldersRow.Name;

    public IEnumerable<WirelessScene> WirelessScenes => foldersRow.GetWirelessSceneRows().Select(s => new WirelessScene(s));

    /// <summary>
    /// Files a scene read from the gateway in this folder.
    /// </summary>
    public WirelessScene AddWirelessScene(LMBRAPI.Scene lmbrScene)
    {
        var db = (DLMdb)foldersRow.Table.DataSet;
        var row = db.WirelessScene.NewWirelessSceneRow();
        row.ID = lmbrScene.id;
        row.LinkID = lmbrScene.link_id;
        row.Name = lmbrScene.name;
        row.Active = lmbrScene.active;
        row.Hidden = lmbrScene.hidden;
        row.Description = lmbrScene.description;
        row.DisplayIndex = lmbrScene.display_index;
        row.BacnetEnabled = lmbrScene.bacnet_enabled;
        row.FoldersRow = foldersRow;
        db.WirelessScene.AddWirelessSceneRow(row);
        return new WirelessScene(row);
    }

    /// <summary>
    /// Takes the scene out of this folder, deleting its row when <paramref name="deleteRow"/> is set.
    /// </summary>
    public void RemoveWirelessScene(WirelessScene scene, bool deleteRow)
    {
        if (scene.wirelessSceneRow.FoldersRow != foldersRow)
            return;
        if (deleteRow)
            scene.wirelessSceneRow.SafeDelete();
        else
            scene.wirelessSceneRow.SetLocation_IdNull();
    }

    public override bool Equals(object obj) => obj is Folder other && other.foldersRow == foldersRow;

    public override int GetHashCode() => foldersRow.GetHashCode();

    public static bool operator ==(Folder left, Folder right) => left?.foldersRow == right?.foldersRow;

    public static bool operator !=(Folder left, Folder right) => !(left == right);
}
