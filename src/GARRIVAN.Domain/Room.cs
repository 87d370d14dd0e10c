using System.Collections.Generic;
using System.Linq;
using GARRIVAN.DeviceTypes.Enums;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Domain.Components.RoomComponents;
using GARRIVAN.Domain.Factories;
using static GARRIVAN.Domain.Repository.DLMdb;

namespace GARRIVAN.Domain;

/// <summary>
/// A room of the project over its Room row: its devices (top level, each with its children) and
/// its profiles.
/// </summary>
public class Room
{
    internal readonly RoomRow roomRow;
    internal readonly Project project;
    private readonly List<Device> childDevices;
    private List<Profile> profiles = new List<Profile>();

    internal Room(Project project, RoomRow roomRow)
    {
        this.project = project;
        this.roomRow = roomRow;
        childDevices = roomRow.GetDeviceRows().Where(d => d.DeviceRowParent == null).Select(d => new Device(project, d)).ToList();
        profiles = roomRow.GetProfileRows().Select(p => new Profile(p)).ToList();
    }

    public string Name
    {
        get => roomRow.Name;
        set => roomRow.Name = value;
    }

    public byte ActiveProfileId
    {
        get => roomRow.ActiveProfileId;
        set => roomRow.ActiveProfileId = value;
    }

    public bool IsPartitionSupportEnabled => roomRow.IsPartitionSupportEnabled;

    /// <summary>
    /// The name of the template room type the room was made from, or null.
    /// </summary>
    public string RoomType
    {
        get => roomRow.RoomType;
        set => roomRow.RoomType = value;
    }

    /// <summary>
    /// The devices directly in the room; their children are reached through <see cref="ChildDevices"/> components.
    /// </summary>
    public IEnumerable<Device> ChildDevices => childDevices;

    public IEnumerable<Device> GetAllDevices()
    {
        var list = new List<Device>();
        foreach (var device in childDevices)
        {
            list.Add(device);
            var children = device.GetComponents<ChildDevices>().FirstOrDefault();
            if (children != null)
                list.AddRange(children.GetAllDevices());
        }
        return list;
    }

    public IEnumerable<WiredLoad> GetAllWiredLoads() => GetAllDevices().SelectMany(d => d.GetComponents<WiredLoad>());

    /// <summary>
    /// The room's own components: its profiles.
    /// </summary>
    public IEnumerable<T> GetComponents<T>() => profiles.OfType<T>();

    public Profile GetActiveProfile() => profiles.FirstOrDefault(p => p.Id == ActiveProfileId);

    /// <summary>
    /// Creates a device of the given type in the room, under <paramref name="parentRow"/> when given.
    /// Returns null when the factory may not create it and <paramref name="forceCreate"/> is false.
    /// </summary>
    public Device AddDevice(DeviceTypeEnum deviceType, System.Version firmwareVersion, System.Version hardwareVersion, DeviceRow parentRow, bool forceCreate)
    {
        var factory = new DeviceFactory();
        if (!forceCreate && !factory.CanCreateDevice(this, deviceType, parentRow, 1))
            return null;

        var device = factory.CreateDevice(project, this, deviceType, firmwareVersion, hardwareVersion, parentRow);
        if (parentRow == null)
            childDevices.Add(device);
        return device;
    }

    public Device AddDevice(DeviceTypeEnum deviceType, bool forceCreate) => AddDevice(deviceType, null, null, null, forceCreate);

    public void RemoveDevice(Device device, bool deleteRow = true)
    {
        childDevices.Remove(device);
        if (deleteRow)
            device.Delete();
        RefreshComponents();
    }

    /// <summary>
    /// Rebuilds the profiles and every device's components from the rows.
    /// </summary>
    public void RefreshComponents()
    {
        profiles = roomRow.GetProfileRows().Select(p => new Profile(p)).ToList();
        foreach (var device in GetAllDevices())
            device.RefreshComponents();
    }
}
