using System.Collections.Generic;
using System.Linq;
using GARRIVAN.Domain.Components.NetworkDeviceComponents;
using GARRIVAN.Domain.Repository;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain;

/// <summary>
/// The project over its database: rooms, their devices and the network groups.
/// </summary>
public class Project
{
    private readonly List<Room> rooms = new List<Room>();
    private readonly List<Group> networkGroups;

    public Project(DLMdb db)
    {
        Db = db;
        networkGroups = db.Group.Select(g => new Group(g)).ToList();
        foreach (var roomRow in db.Room)
            rooms.Add(new Room(this, roomRow));
    }

    public DLMdb Db { get; }

    /// <summary>
    /// The project's site, or null while the database has no project row.
    /// </summary>
    public Site Site => Db.Project.Count == 0 ? null : new Site(Db.GetProject().SiteId);

    public IEnumerable<Room> Rooms => rooms;

    public IEnumerable<Group> NetworkGroups => networkGroups;

    internal Room GetRoom(RoomRow roomRow) => rooms.FirstOrDefault(r => r.roomRow == roomRow);

    /// <summary>
    /// Adds a room over a new Room row in the given area.
    /// </summary>
    public Room AddRoom(AreaRow areaRow, string name)
    {
        var roomRow = Db.Room.NewRoomRow();
        roomRow.AreaKey = areaRow.Key;
        roomRow.Name = name;
        roomRow.ActiveProfileId = 1;
        Db.Room.AddRoomRow(roomRow);
        Db.GetProfileRow(roomRow, 1);
        var room = new Room(this, roomRow);
        rooms.Add(room);
        return room;
    }

    public IEnumerable<Device> GetAllDevices() => rooms.SelectMany(r => r.GetAllDevices());

    public IEnumerable<WirelessHoliday> WirelessHolidays => Db.WirelessHoliday.Where(h => h.RowState != System.Data.DataRowState.Deleted).Select(h => new WirelessHoliday(h));

    public IEnumerable<Folder> GetAllFolders() => Db.Folders.Where(f => f.RowState != System.Data.DataRowState.Deleted).Select(f => new Folder(f));

    /// <summary>
    /// The top folder, named "Project"; created when the project has none yet.
    /// </summary>
    public Folder RootFolder
    {
        get
        {
            var row = Db.Folders.FirstOrDefault(f => f.RowState != System.Data.DataRowState.Deleted && (f.IsParentNull() || f.FoldersRowParent == null) && f.Name == "Project");
            if (row == null)
            {
                row = Db.Folders.NewFoldersRow();
                row.Name = "Project";
                row.UUID = System.Guid.NewGuid().ToString();
                Db.Folders.AddFoldersRow(row);
            }
            return new Folder(row);
        }
    }

    public IEnumerable<WirelessScene> GetAllWirelessScenes() => Db.WirelessScene.Where(s => s.RowState != System.Data.DataRowState.Deleted).Select(s => new WirelessScene(s));

    /// <summary>
    /// The network group with the given id, created when the project has none yet.
    /// </summary>
    public Group AddNetworkGroup(ushort groupId)
    {
        var group = networkGroups.FirstOrDefault(g => g.Id == groupId);
        if (group != null)
            return group;

        var groupRow = Db.Group.NewGroupRow();
        groupRow.Id = groupId;
        Db.Group.AddGroupRow(groupRow);
        group = new Group(groupRow);
        networkGroups.Add(group);
        return group;
    }

    /// <summary>
    /// The wireless network of the gateway with the given id, over its Network row; created, named
    /// after the gateway, when the project has none yet.
    /// </summary>
    public SixLoWPAN AddWirelessNetwork(string lmbrId)
    {
        var row = Db.Network.FirstOrDefault(n => n.RowState != System.Data.DataRowState.Deleted && n.LMBRID == lmbrId);
        if (row == null)
        {
            row = Db.Network.NewNetworkRow();
            row.Name = row.LMBRID = lmbrId;
            Db.Network.Rows.Add(row);
        }
        return new SixLoWPAN(row);
    }

    /// <summary>
    /// One more than the highest network id in use.
    /// </summary>
    public ushort NextAvailableNetworkID => (ushort)(Db.Network.Where(n => !n.IsNetworkIDNull()).Select(n => n.NetworkID).DefaultIfEmpty(0).Max() + 1);

    /// <summary>
    /// The lowest PAN channel (11 to 26) no router network uses yet; 11 when all are taken.
    /// </summary>
    public byte NextAvailablePanChannel
    {
        get
        {
            var used = Db.Network.Where(n => n.IsRouter && !n.IsChannelNull()).Select(n => n.Channel).ToList();
            for (byte channel = 11; channel <= 26; channel++)
            {
                if (!used.Contains(channel))
                    return channel;
            }
            return 11;
        }
    }
}
