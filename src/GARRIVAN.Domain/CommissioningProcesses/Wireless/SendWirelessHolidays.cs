/*
 * Synchronises the project's wireless holidays with the LMBR through a HolidayManager. Execute
 * first fetches the holiday IDs on the LMBR, then sends each project holiday and stores the
 * returned ID on it. It then deletes each custom LMBR holiday that no non-standard project holiday
 * references. It also disables each enabled default holiday that no standard project holiday
 * references. Any exception is reported through progress and returns false.
 */
using GARRIVAN.DeviceTypes;
using GARRIVAN.LMBRAPI;
using GARRIVAN.Schedules.Holiday;

namespace GARRIVAN.Domain.CommissioningProcesses.Wireless;

public class SendWirelessHolidays : ICommissioningProcess
{
    private readonly Project project;
    private readonly ILMBRApi consumer;

    public SendWirelessHolidays(Project project, ILMBRApi consumer)
    {
        this.project = project ?? throw new ArgumentNullException(nameof(project));
        this.consumer = consumer ?? throw new ArgumentNullException(nameof(consumer));
    }
    public async Task<bool> Execute(IProgress<string> progress, CancellationToken token)
    {
        // If cancellation is already requested, it returns false before reporting any progress.
        if (token.IsCancellationRequested)
            return false;

        progress?.Report("Sending holidays...");

        try
        {
            var manager = new HolidayManager();

            var defaultHolidays = (await manager.GetDefaultHolidays(consumer, token).ConfigureAwait(false)).Select((x) => x.ID);
            var customHolidays = (await manager.GetCustomHolidays(consumer, token).ConfigureAwait(false)).Select((x) => x.ID);

            foreach (var c in project.WirelessHolidays)
            {
                // A type above 250 is checked against the custom IDs and any other type against
                // the default IDs. For example, a type-251 holiday with ID 7 keeps 7 only if
                // custom ID 7 exists; otherwise, or when the ID is null, it sends -1.
                var id = (c.Type > 250 ? customHolidays : defaultHolidays).Contains(c.ID ?? -1) ? c.ID.Value : -1;

                var holiday = new Schedules.Holiday.Holiday(
                   id,
                   c.Name,
                   (Schedules.Enums.HolidayEnum)c.Type,
                   (Schedules.Enums.OrdinalEnum)c.Ordinal,
                   (int)c.Day,
                   c.Month,
                   c.Year,
                   true);

                progress?.Report($"Creating new Holiday on LMBR for {c.Name}");

                holiday = await manager.SendHoliday(consumer, holiday, token).ConfigureAwait(false);

                // The ID written back here is what the delete and disable passes below compare
                // against the LMBR's lists.
                c.ID = holiday.ID;
            }

            var checkHolidays = (await manager.GetCustomHolidays(consumer, token).ConfigureAwait(false));

            foreach (var k in checkHolidays.Select(x => x.ID).Except(project.WirelessHolidays.Where(e => !Schedules.Enums.HolidayEnumHelpers.IsStandardHoliday((Schedules.Enums.HolidayEnum)e.Type)).Select(e => e.ID.Value)))
            {
                progress?.Report($"Deleting holiday {k}");

                await manager.DeleteHoliday(consumer, k, token);
            }

            var checkStandardHolidays = (await manager.GetDefaultHolidays(consumer, token).ConfigureAwait(false));

            foreach (var k in checkStandardHolidays.Select(x => x.ID).Except(project.WirelessHolidays.Where(e => Schedules.Enums.HolidayEnumHelpers.IsStandardHoliday((Schedules.Enums.HolidayEnum)e.Type)).Select(e => e.ID.Value)))
            {
                // A default holiday that is already disabled is skipped, so no disable call is
                // sent for it.
                if (!checkStandardHolidays.First(h => h.ID == k).IsEnabled)
                    continue;

                progress?.Report($"Disabling holiday {k}");

                // The holiday to disable is built from its ID alone. The ID cast to a byte gives
                // both its type and its name, the date fields are zero, and the last argument is
                // false.
                await manager.DisableHoliday(consumer, new Schedules.Holiday.Holiday(
                    k,
                    ((Schedules.Enums.HolidayEnum)(byte)k).ToDescription(),
                    (Schedules.Enums.HolidayEnum)(byte)k,
                    Schedules.Enums.OrdinalEnum.Last,
                    0,
                    0,
                    0,
                    false), token);
            }

            return true;
        }
        catch (Exception ex)
        {
            progress?.Report($"Error sending holidays: {ex.Message}");

            return false;
        }
    }

    public class SceneEqualityComparer : IEqualityComparer<object>
    {
        public bool Equals(object x, object y) => x.Equals(y);
        public int GetHashCode(object obj) => obj.GetHashCode();
    }
}
