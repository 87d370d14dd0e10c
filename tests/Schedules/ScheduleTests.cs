using GARRIVAN.Schedules;
using GARRIVAN.Schedules.Enums;
using GARRIVAN.Schedules.Holiday;
using HolidayEntry = GARRIVAN.Schedules.Holiday.Holiday;
using GARRIVAN.Tests.Gateway;
using Xunit;

namespace GARRIVAN.Tests.Schedules;

/// <summary>
/// The fixture is built once and shared by every test in this class, so each gateway test puts back
/// what it changes.
/// </summary>
public class ScheduleTests : IClassFixture<GatewayFixture>
{
    private readonly GatewayFixture gateway;

    public ScheduleTests(GatewayFixture gateway) => this.gateway = gateway;

    [Fact]
    public void HolidayDates()
    {
        // November 2026 begins on a Sunday, so its Thursdays are the 5th, 12th, 19th and 26th, and
        // the 26th is the fourth.
        var thanksgiving = new HolidayEntry(9, "Thanksgiving Day", HolidayEnum.ThanksgivingDay, OrdinalEnum.NonOrdinal, 0, 11, 0, true);
        Assert.Equal(new DateTime(2026, 11, 26), HolidayOccurrenceGenerator.GenerateOccurrence(thanksgiving, 2026));
        // The fields are ordinal Last, 5 and month 8. 31 August 2026 is a Monday, so the last
        // Friday falls three days earlier, on the 28th.
        var lastFriday = new HolidayEntry(100, "Picnic", HolidayEnum.CustomRelative, OrdinalEnum.Last, 5, 8, 0, true);
        Assert.Equal(new DateTime(2026, 8, 28), HolidayOccurrenceGenerator.GenerateOccurrence(lastFriday, 2026));

        var holidays = new List<HolidayEntry>
        {
            new(5, "Independence Day", HolidayEnum.IndependenceDay, OrdinalEnum.NonOrdinal, 0, 7, 0, true),
            new(101, "Leap day", HolidayEnum.CustomDate, OrdinalEnum.NonOrdinal, 29, 2, 9999, true),
            new(102, "Founders day", HolidayEnum.SingleOccurrence, OrdinalEnum.NonOrdinal, 3, 3, 2027, true),
        };
        var range = (new DateTime(2026, 1, 1), new DateTime(2028, 12, 31));
        // The leap day shows up only in 2028, because 2026 and 2027 have no 29 February, and its
        // year field of 9999 is not applied. The single occurrence appears only in its own year,
        // 2027. Results are sorted first because the generator's output order is not part of the
        // check.
        Assert.Equal(new[] { new DateTime(2026, 7, 4), new DateTime(2027, 3, 3), new DateTime(2027, 7, 4), new DateTime(2028, 2, 29), new DateTime(2028, 7, 4) },
            HolidayOccurrenceGenerator.GenerateRangeHolidays(range.Item1, range.Item2, holidays).OrderBy(d => d));
        // This is a static switch. The finally block turns it off again so the other tests still
        // see actual dates.
        HolidayOccurrenceGenerator.UseObservedDates = true;
        try
        {
            // 4 July 2026 is a Saturday, 2027 a Sunday; 1 January 2028 a Saturday.
            holidays[1] = new(1, "New Year's Day", HolidayEnum.NewYears, OrdinalEnum.NonOrdinal, 0, 1, 0, true);
            // New Year's Day 2028 falls on a Saturday, so it is observed on 31 December 2027. That
            // date is inside a range ending in 2027, so the generator must also look at the
            // following year. Take(2) drops the 2027 single occurrence.
            Assert.Equal(new[] { new DateTime(2026, 1, 1), new DateTime(2026, 7, 3), new DateTime(2027, 1, 1), new DateTime(2027, 7, 5), new DateTime(2027, 12, 31) },
                HolidayOccurrenceGenerator.GenerateRangeHolidays(new DateTime(2026, 1, 1), new DateTime(2027, 12, 31), holidays.Take(2).ToList()).OrderBy(d => d));
        }
        finally
        {
            HolidayOccurrenceGenerator.UseObservedDates = false;
        }
    }

    [Fact]
    public async Task HolidayManagerKeepsHolidaysOnTheGateway()
    {
        var api = gateway.Consumer();
        var manager = new HolidayManager();

        var all = (await manager.GetAllHolidays(api)).ToList();
        // The fixture's gateway starts out with 11 holidays, Christmas Day among them.
        Assert.Equal(11, all.Count);
        var christmas = all.Single(h => h.HolidayType == HolidayEnum.ChristmasDay);
        // Christmas is disabled and then enabled again, so it ends up as it was for the other
        // tests.
        await manager.DisableHoliday(api, christmas);
        Assert.False((await manager.GetDefaultHoliday(api, christmas.ID)).IsEnabled);
        await manager.EnableHoliday(api, christmas);
        Assert.True((await manager.GetDefaultHoliday(api, christmas.ID)).IsEnabled);

        // An ID of -1 marks a new holiday. The gateway gives it a non-negative ID, and the
        // returned entry carries that ID.
        var sent = await manager.SendHoliday(api, new HolidayEntry(-1, "Founders day", HolidayEnum.SingleOccurrence, OrdinalEnum.NonOrdinal, 3, 3, 2027, true));
        Assert.True(sent.ID >= 0);
        Assert.Equal(("Founders day", HolidayEnum.SingleOccurrence, new DateTime(2027, 3, 3)),
            (sent.Name, sent.HolidayType, HolidayOccurrenceGenerator.GenerateOccurrence(await manager.GetCustomHoliday(api, sent.ID))));
        // Sending an entry again under its given ID edits it in place. The Single() below fails if
        // it was added a second time.
        sent.Name = "Founders' day";
        await manager.SendHoliday(api, sent);
        Assert.Equal("Founders' day", (await manager.GetCustomHolidays(api)).Single().Name);

        // Deleting the holiday leaves no custom holidays behind for later runs.
        Assert.True(await manager.DeleteHoliday(api, sent.ID));
        Assert.Empty(await manager.GetCustomHolidays(api));

        // A yearly date, with no year of its own, reads back as yearly.
        var yearly = await manager.SendHoliday(api, new HolidayEntry(-1, "Picnic", HolidayEnum.CustomDate, OrdinalEnum.NonOrdinal, 1, 6, 0, true));
        Assert.Equal(HolidayEnum.CustomDate, (await manager.GetCustomHoliday(api, yearly.ID)).HolidayType);
        Assert.True(await manager.DeleteHoliday(api, yearly.ID));
    }

    [Fact]
    public async Task SchedulerSendsReadsAndDeletesEvents()
    {
        var api = gateway.Consumer();
        var scheduler = new Scheduler();
        var days = ActiveDays.Monday | ActiveDays.FridayEven;

        // The gateway has none of these ids yet: each edit is refused and the event added.
        var clock = new Schedule(new ScheduledEvent("7", "7:8", "loc-1", true, "Office-on", 17, days, true, 7, 5),
                                 new ScheduledEvent("8", "7:8", "loc-1", false, "Office-off", 18, days, false, 18, 30));
        await scheduler.SendSchedule(api, clock);
        // The astronomical time goes into the hour field, and the offset is in minutes. The event
        // reads back with hour 24.
        var sunrise = await scheduler.SendEvent(api, new ScheduledEvent("9", "9:", "loc-1", true, "Lobby", 19, days, true, (int)AstroTimeEnum.Sunrise, 0, -15));
        Assert.Equal(("9", 24, -15), (sunrise.ScheduledEventID, sunrise.Hour, sunrise.Offset));

        // Event 8 exists by now, so this edit is accepted and the hour changes from 18 to 19.
        var edited = await scheduler.SendEvent(api, new ScheduledEvent("8", "7:8", "loc-1", false, "Office-off", 18, days, false, 19, 0));
        Assert.Equal(19, edited.Hour);

        // ToDictionary throws if two schedules share a name.
        var schedules = (await scheduler.GetAllSchedules(api)).ToDictionary(s => s.Name);
        Assert.Equal(ScheduleTypeEnum.Clock, schedules["Office"].ScheduleType);
        // The schedule ID joins its two event IDs. The ending event keeps its days and a
        // DoRetriggers value of false.
        Assert.Equal(("7:8", "07:05", days, false), (schedules["Office"].ScheduleID, $"{schedules["Office"].StartingEvent.Hour:00}:{schedules["Office"].StartingEvent.Minute:00}", schedules["Office"].EndingEvent.ActiveDays, schedules["Office"].EndingEvent.DoRetriggers));
        Assert.Equal(ScheduleTypeEnum.Astronomical, schedules["Lobby"].ScheduleType);
        Assert.Equal(17, (await scheduler.GetEvent(api, 7)).LinkID);

        // Deleting the Lobby event and the Hall event below leaves only events 7 and 8. The check
        // on the list is order-sensitive.
        Assert.True(await scheduler.DeleteEvent(api, "9"));
        // A new schedule comes back with the ids the gateway gave its events.
        var added = await scheduler.SendSchedule(api, new Schedule(new ScheduledEvent("-1", "", "loc-1", true, "Hall", 20, days, true, 6, 0)));
        Assert.True(await scheduler.DeleteEvent(api, added.StartingEvent.ScheduledEventID));
        Assert.Equal(new[] { "7", "8" }, (await scheduler.GetAllEvents(api)).Select(e => e.ScheduledEventID));

        var astro = (await scheduler.GetAllAstroEventTimes(api)).ToDictionary(a => a.ID, a => a.Time);
        Assert.Equal(5, astro.Count);
        // The gateway returns five astronomical times. IDs 24, 26 and 28 must be in increasing
        // time order.
        Assert.True(astro["24"] < astro["26"] && astro["26"] < astro["28"]);
    }
}
