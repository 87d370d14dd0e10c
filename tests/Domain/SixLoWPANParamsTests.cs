using System.Linq;
using GARRIVAN.DeviceTypes;
using GARRIVAN.DeviceTypes.Enums;
using GARRIVAN.Domain;
using GARRIVAN.Domain.CommissioningProcesses;
using GARRIVAN.Domain.Components.DeviceComponents;
using GARRIVAN.LMBRAPI;
using Xunit;

namespace GARRIVAN.Tests.Domain;

public class SixLoWPANParamsTests
{
    [Fact]
    public void LoadAndOperatingModeMapToAndFromTheDataDictionary()
    {
        var db = DLMdbTests.NewProject(out _);
        var room = new Project(db).AddRoom(db.Area[0], "Lab");
        var device = room.AddDevice(DeviceTypeEnum.W_LMRC_611_MCC, new System.Version(10, 70), new System.Version(1, 0), null, false);
        var load = device.GetComponents<SixLoWPANLoad>().First();
        var mode = device.GetComponents<SixLoWPANLoadOperatingMode>().First(m => m.IsNormalHours);

        // Values use mantissa-e-exponent form: "5e2" reads as 500 and is written back as "500e0".
        // A plain "2" is also accepted, as for the load type here.
        var read = new DataDictionary { };
        read[107] = "1e0";
        read[108] = "5e2";
        read[176] = "2";
        read[472] = "--";
        read[23] = "40";
        // The indexes that were not supplied come back as missing, for example 81. An index that
        // was supplied, such as 108, does not.
        var missing = new SixLoWPANLoadParams(load).SetReadValues(read);
        Assert.Contains(81, missing);
        Assert.DoesNotContain(108, missing);
        Assert.True(load.IsOutputInverted && db.Loads[0].IsOutputInverted);
        Assert.Equal(500, load.ShedMax);
        Assert.Equal((LoadTypeEnum)2, load.LoadType);
        // Index 472 given as "--" leaves the description empty, and the value is written back as
        // "--".
        Assert.Equal(string.Empty, load.Description);
        Assert.Equal(40, load.ActiveLevel);

        var written = new SixLoWPANLoadParams(load).GetWriteValues();
        Assert.Equal("1e0", written[107]);
        Assert.Equal("500e0", written[108]);
        Assert.Equal("--", written[472]);

        var modeRead = new DataDictionary();
        modeRead[21] = "90e0";
        modeRead[110] = "1e0";
        // Index 22 was not supplied, so it is reported missing while 21 and 110 are still stored.
        Assert.Contains(22, new SixLoWPANLoadOperatingModeParams(mode).SetReadValues(modeRead));
        Assert.Equal(90, db.LoadOperatingMode[0].DimMax);
        Assert.Equal("90e0", new SixLoWPANLoadOperatingModeParams(mode).GetWriteValues()[21]);
        Assert.Equal("1e0", new SixLoWPANLoadOperatingModeParams(mode).GetWriteValues()[110]);
    }
}
