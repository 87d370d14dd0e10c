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
    public string ID => wirelessSceneRow.ID;

    public string Name
    {
        get => wirelessSceneRow.Name;
        set => wirelessSceneRow.Name = value;
    }

    public int LinkID => wirelessSceneRow.LinkID;

    /// <summary>
    /// Link ids the system reserves for its own actions (identify, reboot, switch gestures...).
    /// </summary>
    public static bool IsReservedLinkId(int linkId) => System.Enum.IsDefined(typeof(LinkIDReservations), linkId);

    public bool IsReservedScene => IsReservedLinkId(LinkID);

    /// <summary>
    /// The scene as the gateway's web API describes it.
    /// </summary>
    public LMBRAPI.Scene Scene => new LMBRAPI.Scene { id = ID, link_id = LinkID, name = Name };
}
