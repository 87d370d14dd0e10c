using GARRIVAN.DeviceTypes;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain;

/// <summary>
/// A scene of the wireless gateway, over its WirelessScene row.
/// </summary>
public class WirelessScene
{
    internal readonly WirelessSceneRow wirelessSceneRow;

    internal WirelessScene(WirelessSceneRow wirelessSceneRow)
    {
        this.wirelessSceneRow = wirelessSceneRow;
    }

    /// <summary>
    /// The scene's id on the gateway.
    /// </summary>
    public string ID
    {
        get => wirelessSceneRow.ID;
        set => wirelessSceneRow.ID = value;
    }

    public string Name
    {
        get => wirelessSceneRow.Name;
        set => wirelessSceneRow.Name = value;
    }

    public int LinkID
    {
        get => wirelessSceneRow.LinkID;
        set => wirelessSceneRow.LinkID = value;
    }

    public int Active
    {
        get => wirelessSceneRow.Active;
        set => wirelessSceneRow.Active = value;
    }

    public int Hidden
    {
        get => wirelessSceneRow.Hidden;
        set => wirelessSceneRow.Hidden = value;
    }

    public string Description
    {
        get => wirelessSceneRow.Description;
        set => wirelessSceneRow.Description = value;
    }

    public int DisplayIndex
    {
        get => wirelessSceneRow.DisplayIndex;
        set => wirelessSceneRow.DisplayIndex = value;
    }

    public int BacnetEnabled
    {
        get => wirelessSceneRow.BacnetEnabled;
        set => wirelessSceneRow.BacnetEnabled = value;
    }

    /// <summary>
    /// The folder the scene is filed in, or null.
    /// </summary>
    public Folder Folder => wirelessSceneRow.FoldersRow == null ? null : new Folder(wirelessSceneRow.FoldersRow);

    /// <summary>
    /// Link ids the system reserves for its own actions (identify, reboot, switch gestures...).
    /// </summary>
    public static bool IsReservedLinkId(int linkId) => System.Enum.IsDefined(typeof(LinkIDReservations), linkId);

    public bool IsReservedScene => IsReservedLinkId(LinkID);

    /// <summary>
    /// The scene as the gateway's web API describes it.
    /// </summary>
    public LMBRAPI.Scene Scene => new LMBRAPI.Scene { id = ID, link_id = LinkID, name = Name, location_id = Folder?.UUID ?? string.Empty, active = Active, hidden = Hidden, bacnet_enabled = BacnetEnabled, description = Description, display_index = DisplayIndex };

    public override bool Equals(object obj) => obj is WirelessScene other && other.wirelessSceneRow == wirelessSceneRow;

    public override int GetHashCode() => wirelessSceneRow.GetHashCode();
}
