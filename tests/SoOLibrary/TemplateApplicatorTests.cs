using System.Linq;
using GARRIVAN.DeviceTypes.Enums;
using GARRIVAN.Domain;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.Tests.Domain;
using SoOLibrary.Applicators;
using SoOLibrary.Models;
using Xunit;

namespace GARRIVAN.Tests.SoOLibrary;

public class TemplateApplicatorTests
{
    [Fact]
    public void TemplateFillsARoomAndChecksIt()
    {
        // The starting room row is removed, so the project begins with no rooms.
        var db = DLMdbTests.NewProject(out var roomRow);
        db.Room.Rows.Remove(roomRow);
        var area = new Area(new Project(db), db.Area[0]);
        var template = new Template();
        template.RoomTypes.Add(new RoomType
        {
            Name = "Office",
            RequiredDevices =
            {
                new RequiredDevice { DeviceType = DeviceTypeEnum.LMRC_211, Quantity = 1, Minimum = 1 },
                new RequiredDevice { DeviceType = DeviceTypeEnum.LMSW_105, Quantity = 2, Minimum = 1 },
            },
            Operations =
            {
                new Operation { Parameters = { new UShortParameter { TypeName = "Controller", ParameterName = "set_LineVoltage", DefaultValue = 277 } } },
                new Operation { Parameters = { new ByteParameter { TypeName = "Device", ParameterName = "set_InterfaceVersion", DefaultValue = 2 } } },
            },
        });
        var applicator = new TemplateApplicator();

        // A room type the template does not have gives null, and no room row is added.
        Assert.Null(applicator.AddRoomToArea(template, "Lab", area));
        Assert.Empty(db.Room);

        var room = applicator.AddRoomToArea(template, "Office", area);
        applicator.ApplyTemplate(template, room);
        // Quantity sets the number of devices added, in template order: one controller and then
        // two switches.
        Assert.Equal(new[] { DeviceTypeEnum.LMRC_211, DeviceTypeEnum.LMSW_105, DeviceTypeEnum.LMSW_105 }, room.GetAllDevices().Select(d => d.DeviceType).ToArray());
        var controller = room.ChildDevices.First().GetComponents<Controller>().Single();
        Assert.Equal(277, controller.LineVoltage);
        // The "Controller" setting applies only to controllers, and the "Device" setting applies
        // to every device.
        Assert.All(room.GetAllDevices(), d => Assert.Equal(2, d.InterfaceVersion));
        Assert.True(applicator.IsCompliant(template, room));

        // Compliance also compares the settings, not just the device counts. The value is put back
        // after this check.
        controller.LineVoltage = 120;
        Assert.False(applicator.IsCompliant(template, room));
        controller.LineVoltage = 277;

        // Quantity is what is added, Minimum what must stay.
        room.RemoveDevice(room.ChildDevices.Last());
        Assert.True(applicator.IsCompliant(template, room));
        // With the second switch gone there are none left, which is below the minimum of 1.
        room.RemoveDevice(room.ChildDevices.Last());
        Assert.False(applicator.IsCompliant(template, room));

        // A switch under a panel counts, takes the settings and is checked like the others.
        var nested = room.AddDevice(DeviceTypeEnum.LMCP08, false).GetComponents<ChildDevices>().Single().AddDevice(room, DeviceTypeEnum.LMSW_105);
        applicator.ApplyTemplate(template, room);
        Assert.Equal(2, nested.InterfaceVersion);
        Assert.True(applicator.IsCompliant(template, room));
        // A nested device whose setting differs makes the room fail the check.
        nested.InterfaceVersion = 1;
        Assert.False(applicator.IsCompliant(template, room));
    }
}
