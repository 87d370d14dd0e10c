using System.IO;
using GARRIVAN.DeviceTypes.Enums;
using GARRIVAN.Domain.Repository;
using Xunit;

namespace GARRIVAN.Tests.Domain;

public class DLMdbTests
{
    /// <summary>
    /// Builds the smallest project the other test classes start from: one project, one building,
    /// and one area holding one room. The room is added through AddRoomRow and handed back so
    /// devices can be attached to it.
    /// </summary>
    internal static DLMdb NewProject(out DLMdb.RoomRow room)
    {
        var db = new DLMdb();
        var project = db.Project.NewProjectRow();
        project.SiteId = "site-1";
        db.Project.Rows.Add(project);
        var building = db.Building.NewBuildingRow();
        building.Name = "HQ";
        db.Building.Rows.Add(building);
        var area = db.Area.NewAreaRow();
        db.Area.Rows.Add(area);
        room = db.Room.NewRoomRow();
        room.AreaKey = area.Key;
        db.Room.AddRoomRow(room);
        return db;
    }

    [Fact]
    public void SavedProjectOpensWithTheSameContent()
    {
        var db = NewProject(out var room);
        var device = db.Device.NewDeviceRow();
        device.RoomRow = room;
        device.DeviceType = DeviceTypeEnum.LMSW_105;
        db.Device.AddDeviceRow(device);
        var file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".dlm");
        db.Save(file);
        // A file that cannot be written is reported, not skipped as if saved.
        Assert.ThrowsAny<IOException>(() => db.Save(Path.Combine(file + ".missing", "project.dlm")));
        // Closed before the file is opened into a second instance, so the assertions below see
        // only what was written to disk.
        db.Close();

        var opened = new DLMdb();
        // Open reports true for a readable file, and sets fixedErrors only when it had to drop or
        // repair rows. A file just saved should need none.
        Assert.True(opened.Open(file, out bool fixedErrors));
        Assert.False(fixedErrors);
        Assert.Equal("site-1", opened.GetProject().SiteId);
        Assert.Equal("HQ", opened.Building[0].Name);
        Assert.Equal(DeviceTypeEnum.LMSW_105, opened.Device[0].DeviceType);
        // The device's room relation has to resolve to the room row in the opened set, not just to
        // a matching key.
        Assert.Same(opened.Room[0], opened.Device[0].RoomRow);
        Assert.Equal(1, opened.Version.Count);

        // The first event of a new custom CCT schedule starts at the default 08:00.
        var schedule = opened.CCTSchedule.AddCCTSchedule(opened.Device[0]);
        schedule.EventType = GARRIVAN.DeviceTypes.EventTypeEnum.Custom;
        schedule.AddCCTEvent();
        Assert.Equal(8, schedule.GetCCTEventRows().Single().StartHour);
        opened.Close();
    }

    [Fact]
    public void DamagedFilesAreRefusedOrRepaired()
    {
        var db = new DLMdb();
        var notDlm = Path.GetTempFileName();
        File.WriteAllText(notDlm, "<Other />");
        // Both a file whose root is not DLMdb and a path that does not exist make Open return
        // false rather than throw.
        Assert.False(db.Open(notDlm, out _));
        Assert.False(db.Open(notDlm + ".missing", out _));

        // A device whose room is not in the file breaks a constraint: the row is dropped.
        var broken = Path.GetTempFileName();
        File.WriteAllText(broken, "<DLMdb xmlns=\"http://vendor.example/DLMdb.xsd\"><Room><Key>1</Key></Room><Device><Key>1</Key><RoomKey>1</RoomKey></Device><Device><Key>2</Key><RoomKey>7</RoomKey></Device></DLMdb>");
        Assert.True(db.Open(broken, out bool fixedErrors));
        Assert.True(fixedErrors);
        Assert.Equal(1, db.Device.Count);
        db.Close();
    }
}
