using System.ComponentModel;
using System.Linq;
using GARRIVAN.DeviceTypes;
using GARRIVAN.DeviceTypes.Enums;
using GARRIVAN.Domain;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Domain.Repository;
using Xunit;

namespace GARRIVAN.Tests.Domain;

public class ProjectTests
{
    private static readonly System.Version V1 = new System.Version(1, 0);

    /// <summary>
    /// Removes the room that NewProject made, so the room added here is the project's only room.
    /// Rooms.Single() below relies on that.
    /// </summary>
    private static Room NewRoom(out DLMdb db, out Project project)
    {
        db = DLMdbTests.NewProject(out var roomRow);
        db.Room.Rows.Remove(roomRow);
        project = new Project(db);
        return project.AddRoom(db.Area[0], "Office");
    }

    [Fact]
    public void DevicesAreBuiltFromTheirRowsAndRemoved()
    {
        var room = NewRoom(out var db, out var project);
        var controller = room.AddDevice(DeviceTypeEnum.LMRC_211, V1, V1, null, false);
        room.AddDevice(DeviceTypeEnum.LMSW_105, V1, V1, null, false);
        room.AddDevice(DeviceTypeEnum.LMDC_100, V1, V1, null, false);

        // A second project over the same rows finds the same devices and components.
        var reopened = new Project(db).Rooms.Single();
        // Devices come back in the order they were added.
        var types = reopened.GetAllDevices().Select(d => d.DeviceType).ToArray();
        Assert.Equal(new[] { DeviceTypeEnum.LMRC_211, DeviceTypeEnum.LMSW_105, DeviceTypeEnum.LMDC_100 }, types);
        var rc = reopened.GetAllDevices().First();
        Assert.Single(rc.GetComponents<Controller>());
        Assert.IsType<WiredBacnetIdentity>(rc.Identity);
        // A controller gets one WiredLoad for each load its type reports.
        Assert.Equal(DeviceTypeEnum.LMRC_211.GetControllerLoadCount(), rc.GetComponents<WiredLoad>().Count());
        Assert.True(reopened.GetAllDevices().ElementAt(1).HasComponent<Switch>());
        var sensor = reopened.GetAllDevices().Last();
        Assert.True(sensor.HasComponent<OccupancySensor>() && sensor.HasComponent<PassiveIRSensor>() && sensor.HasComponent<UltraSonicSensor>());
        // A device's Room is the Room object of the project that built it, not a fresh copy.
        Assert.Same(reopened, sensor.Room);

        // Removing the controller also deletes its Controller and Loads rows. Deleted rows stay in
        // their tables with RowState Deleted until accepted, which is why the checks below filter
        // on RowState.
        room.RemoveDevice(controller);
        Assert.Equal(2, room.GetAllDevices().Count());
        Assert.Empty(db.Controller.Where(c => c.RowState != System.Data.DataRowState.Deleted));
        Assert.Empty(db.Loads.Where(l => l.RowState != System.Data.DataRowState.Deleted));
    }

    [Fact]
    public void ComponentsWriteTheirRowsAndReportChanges()
    {
        var room = NewRoom(out var db, out _);
        var controller = room.AddDevice(DeviceTypeEnum.LMRC_211, V1, V1, null, false).GetComponents<Controller>().Single();
        var sw = room.AddDevice(DeviceTypeEnum.LMSW_105, V1, V1, null, false).GetComponents<Switch>().Single();
        var changed = new System.Collections.Generic.List<string>();
        ((INotifyPropertyChanged)sw).PropertyChanged += (s, e) => changed.Add(e.PropertyName);
        controller.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

        // The second assignment of the same value raises no event. That is why IsActive appears
        // only once in the expected list.
        sw.IsActive = true;
        sw.IsActive = true;
        Assert.True(db.Switch[0].IsActive);
        // An unset OLED timeout reads as ThirtySeconds.
        Assert.Equal(OLEDTimeoutEnum.ThirtySeconds, sw.OLEDTimeout);

        // An unset line voltage reads as 120. Writing 120 back stores null rather than the number,
        // yet still raises a change, so LineVoltage appears twice below.
        Assert.Equal(120, controller.LineVoltage);
        controller.LineVoltage = 277;
        Assert.Equal(277, db.Controller[0].LineVoltage);
        controller.LineVoltage = 120;
        Assert.True(db.Controller[0].IsNull("LineVoltage"));
        Assert.Equal(new[] { "IsActive", "LineVoltage", "LineVoltage" }, changed);

        // A CCT fade rate leaves fade-time mode; unset photocell and occupancy values read as their defaults.
        var cct = room.AddDevice(DeviceTypeEnum.LMLM_101, V1, V1, null, false).GetComponents<CCTOperatingModeData>().First();
        cct.CCTFadeRate = 101;
        cct.CCTFadeRate = 40;
        Assert.Equal((40, false), (cct.CCTFadeRate, cct.UseCCTFadeTime));
        var photocell = room.AddDevice(DeviceTypeEnum.LMIO_301, V1, V1, null, false).GetComponents<Photocell>().Single();
        photocell.MinimumTimeUpdate = 9;
        photocell.MinimumCOVUpdateX10 = 100;
        Assert.Equal((9, 100), (photocell.MinimumTimeUpdate, photocell.MinimumCOVUpdateX10));
        var bridge = room.AddDevice(DeviceTypeEnum.LMBC_300, V1, V1, null, false).GetComponents<IBridge>().Single();
        var occupancy = bridge.AddOccupancyGroup();
        occupancy.OccupiedActionLevel = 80;
        occupancy.VacantActionLevel = 10;
        Assert.Equal((80, 10), (occupancy.OccupiedActionLevel, occupancy.VacantActionLevel));

        // Tug levels set below unset (0) levels above them stay low instead of wrapping to 255.
        var mca = room.AddDevice(DeviceTypeEnum.LMSH_MCA140, V1, V1, null, false).GetComponents<MCA>().Single();
        mca.TugPresetLevel4 = 10;
        mca.TugPresetLevel3 = 20;
        Assert.Equal((1, 0), (mca.TugPresetLevel3, mca.TugPresetLevel4));
    }

    [Fact]
    public void NetworkFactoriesMakeDevicesAndEnclosures()
    {
        var db = DLMdbTests.NewProject(out _);
        var project = new Project(db);
        var building = db.Building[0];
        // The factory and its method are non-public, so they are found by name through reflection.
        // The overload is picked as the one with four parameters and a BuildingRow second.
        // Renaming it or adding a matching overload breaks this lookup.
        var factory = System.Type.GetType("GARRIVAN.Domain.Factories.NetworkDeviceFactory, GARRIVAN");
        var create = factory.GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .Single(m => m.Name == "CreateNetworkDevice" && m.GetParameters().Length == 4 && m.GetParameters()[1].ParameterType == typeof(DLMdb.BuildingRow));
        var router = (NetworkDevice)create.Invoke(System.Activator.CreateInstance(factory, true), new object[] { project, building, "Router 1", DeviceTypeEnum.LM_Router });
        var segman = (NetworkDevice)create.Invoke(System.Activator.CreateInstance(factory, true), new object[] { project, building, "Segman", DeviceTypeEnum.Segman232 });

        Assert.Equal(DeviceTypeEnum.LM_Router, router.DeviceType);
        Assert.Equal(1, db.Router.Count);
        var networks = db.Network.ToList();
        // The router makes one network, with ID 1 on channel 11. The Segman makes the other three,
        // all parented to its NetworkDevice row.
        Assert.Equal(4, networks.Count);
        Assert.True(networks[0].IsRouter);
        Assert.Equal(1, networks[0].NetworkID);
        Assert.Equal(11, networks[0].Channel);
        var segmanKey = db.NetworkDevice.Single(n => n.Description == "Segman").Key;
        Assert.All(networks.Skip(1), n => Assert.Equal(segmanKey, n.ParentDeviceKey));

        var enclosureFactory = System.Type.GetType("GARRIVAN.Domain.Factories.NetworkEnclosureFactory, GARRIVAN");
        var enclosure = (NetworkEnclosure)enclosureFactory.GetMethod("CreateNetworkEnclosure", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
            .Invoke(System.Activator.CreateInstance(enclosureFactory, true), new object[] { project, building, "Rack", DeviceTypeEnum.LM_Enclosure_08 });
        Assert.Equal(DeviceTypeEnum.LM_Enclosure_08, enclosure.DeviceType);
        // The enclosure's NetworkDevice row carries the general NetworkEnclosure type as its
        // parent type, not LM_Enclosure_08.
        Assert.Equal((int)DeviceTypeEnum.NetworkEnclosure, db.NetworkDevice.Last().ParentDeviceType);
        Assert.Equal(1, db.NetworkEnclosure.Count);
    }
}
