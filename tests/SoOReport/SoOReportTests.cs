using System.Linq;
using CADImport;
using GARRIVAN.DeviceTypes;
using GARRIVAN.DeviceTypes.Enums;
using GARRIVAN.Domain;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.SoOReport.Models;
using GARRIVAN.SoOReport.Services;
using GARRIVAN.Tests.Domain;
using Xunit;

namespace GARRIVAN.Tests.SoOReport;

public class SoOReportTests
{
    private static readonly System.Version V1 = new System.Version(1, 0);

    // A controller with its circuit and named loads, three ceiling sensors (they have no ports of
    // their own), two switches and a touchscreen the report has no drawing for (left out): the
    // sensors take the controller's three ports, so the first switch needs the wall socket the
    // report splices in, and the second hangs off the first.
    private static Room EmptyRoom(out GARRIVAN.Domain.Repository.DLMdb db)
    {
        db = DLMdbTests.NewProject(out var roomRow);
        db.Room.Rows.Remove(roomRow);
        return new Project(db).AddRoom(db.Area[0], "Office 101");
    }

    internal static Room NewRoom()
    {
        var room = EmptyRoom(out _);
        var controller = room.AddDevice(DeviceTypeEnum.LMRC_212, V1, V1, null, false);
        controller.GetComponents<Controller>().Single().Circuit = "C-12";
        controller.GetComponents<Load>().First().Description = "Downlights";
        controller.GetComponents<Load>().Last().Description = "Wall wash";
        foreach (var type in new[] { DeviceTypeEnum.LMGS_150, DeviceTypeEnum.LMSW_101, DeviceTypeEnum.LMPX_100, DeviceTypeEnum.LMPX_100, DeviceTypeEnum.LMPX_100, DeviceTypeEnum.LMSW_102 })
            room.AddDevice(type, V1, V1, null, false);
        return room;
    }

    // Panels with devices under them: a relay-only LMCP24, an LMCP8 with a dimmed bank and an
    // LMCP12, which has no label.
    internal static Room PanelRoom()
    {
        var room = EmptyRoom(out var db);
        var panel = room.AddDevice(DeviceTypeEnum.LMCP24, V1, V1, null, false).GetComponents<ChildDevices>().Single();
        foreach (var type in new[] { DeviceTypeEnum.LMSW_101, DeviceTypeEnum.LMSW_102, DeviceTypeEnum.LMDC_100 })
            panel.AddDevice(room, type);
        var lmcp8 = room.AddDevice(DeviceTypeEnum.LMCP08, V1, V1, null, false);
        db.LoadBank.AddLoadBankRow(db.Device.Last(), 0, (int)BankTypeEnum.Dimming, 0);
        lmcp8.RefreshComponents();
        lmcp8.GetComponents<ChildDevices>().Single().AddDevice(room, DeviceTypeEnum.LMSW_101);
        room.AddDevice(DeviceTypeEnum.LMCP12, V1, V1, null, false);
        return room;
    }

    private static object Field(object obj, string name) => obj.GetType().GetField(name).GetValue(obj);

    private static string Tree(object node)
    {
        var children = ((System.Collections.IEnumerable)Field(node, "nodes")).Cast<object>().Select(Tree).ToList();
        var name = (string)Field(Field(node, "device"), "Name");
        return children.Count == 0 ? name : name + "(" + string.Join(", ", children) + ")";
    }

    private static object SoORoom(Room room)
    {
        var helper = typeof(SoOReportRoom).Assembly.GetType("GARRIVAN.SoOReport.Helpers.Dto.SoOModelHelper");
        return helper.GetMethod("CreateSoORoomInstance").Invoke(System.Activator.CreateInstance(helper), new object[] { room });
    }

    [Fact]
    public void RoomBecomesTheReportsDeviceTree()
    {
        var soORoom = SoORoom(NewRoom());
        Assert.Equal("Office 101", Field(soORoom, "Name"));
        Assert.Equal("LMRC-212 RJ45(LMPX-100 RJ45, LMPX-100 RJ45, LMRJ-S8 RJ45(LMPX-100 RJ45, LMSW-101 RJ45(LMSW-102 RJ45)))", Tree(Field(soORoom, "Root")));

        // Devices under a panel make a tree of their own below an undrawn root; none of them is
        // lost, and each panel's root is labelled by its banks.
        var root = Field(SoORoom(PanelRoom()), "Root");
        Assert.Equal("(LMCP24-PANEL RJ45(LMDC-100 RJ45, LMSW-101 RJ45(LMSW-102 RJ45)), LMCP8-PANEL RJ45(LMSW-101 RJ45), LMCP12-PANEL RJ45)", Tree(root));
        var labels = ((System.Collections.IEnumerable)Field(root, "nodes")).Cast<object>().Select(n => Field(n, "device")).Select(d => d.GetType().GetProperty("LMCPDimBanks").GetValue(d));
        Assert.Equal(new[] { "LMCP24Relay", "LMCP810v", null }, labels);
    }

    // Runs where the program's drawings are: in a domain based on the test's output folder.
    public class ReportRunner : System.MarshalByRefObject
    {
        public string[] Run(bool panels)
        {
            var image = new SoOReportGeneratorService().GenerateReport(new SoOReportRoom
            {
                RoomInstance = panels ? PanelRoom() : NewRoom(),
                Name = "Office 101",
                RoomDescription = "Open office, two zones",
                TitleLine1 = "Site A",
                DisplayDeviceList = new[] { "1 LMRC-212" },
                DisplaySoODescriptionList = new[] { "Lights follow occupancy." },
            });
            var sheet = image.Layouts[1].Entities;
            var inserts = sheet.OfType<CADInsert>().ToList();
            var diagram = inserts.Last().Block.Entities;
            return new[]
            {
                System.IO.Path.GetFileName(inserts[0].Block.Name),
                string.Join("|", sheet.OfType<CADText>().Select(t => t.Text).Take(3)),
                string.Join("|", inserts[1].Block.Entities.Select(e => (e as CADText)?.Text ?? (e as CADMText)?.Text).Take(2)),
                string.Join("|", diagram.OfType<CADInsert>().Select(i => System.IO.Path.GetFileNameWithoutExtension(i.Block.Name.Replace('\\', '/')))),
                string.Join("|", diagram.OfType<CADText>().Select(t => t.Text)),
                diagram.OfType<CADLine>().Count().ToString(),
                // The middle of the drawn diagram across the 600-wide area from x = 250.
                (inserts.Last().Point.X + (diagram.Min(e => e.Box.left) + diagram.Max(e => e.Box.right)) / 2 * inserts.Last().Scale.X).ToString("0.###"),
            };
        }
    }

    [Fact]
    public void ReportDrawsTheRoomOnTheSheet()
    {
        var setup = new System.AppDomainSetup { ApplicationBase = System.IO.Path.GetDirectoryName(typeof(ReportRunner).Assembly.Location) + System.IO.Path.DirectorySeparatorChar };
        var domain = System.AppDomain.CreateDomain("report", null, setup);
        try
        {
            var runner = (ReportRunner)domain.CreateInstanceAndUnwrap(typeof(ReportRunner).Assembly.FullName, typeof(ReportRunner).FullName);
            var result = runner.Run(false);

            Assert.Equal("Blank Template 11 X 17.dwg", result[0]);
            Assert.Equal("Brightway|Site A|", result[1]);
            Assert.Equal("Office 101|Open office, two zones", result[2]);
            Assert.Equal("LMRC-212 RJ45|LMPX-100 RJ45|LMPX-100 RJ45|LMRJ-S8 RJ45|LMPX-100 RJ45|LMSW-101 RJ45|LMSW-102 RJ45", result[3]);
            Assert.Equal("Downlights|Wall wash|C-12", result[4]);
            Assert.True(int.Parse(result[5]) >= 6 * 2);

            // Panel labels are written beside them, and a diagram whose left edge is off zero is
            // still centred.
            result = runner.Run(true);
            Assert.Equal("24 on/off Relay|8 0-10v on/off", result[4]);
            Assert.Equal("550", result[6]);
        }
        finally
        {
            System.AppDomain.Unload(domain);
        }
    }
}
