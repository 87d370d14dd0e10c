/*
 * Declares asynchronous operations that read, delete and send scheduled events and schedules, and
 * that read astronomical event times, each through an ILMBRApi consumer, plus an interface that
 * holds a scheduler instance.
 */
namespace GARRIVAN.Schedules
{
    public interface IScheduler
    {
        Task<ScheduledEvent> GetEvent(GARRIVAN.LMBRAPI.ILMBRApi consumer, int scheduledEventID, CancellationToken cancellationToken = default);
        Task<IEnumerable<ScheduledEvent>> GetAllEvents(GARRIVAN.LMBRAPI.ILMBRApi consumer, CancellationToken cancellationToken = default);
        /// <summary>
        /// Takes the event ID as a string, while GetEvent takes it as an int.
        /// </summary>
        Task<bool> DeleteEvent(GARRIVAN.LMBRAPI.ILMBRApi consumer, string scheduledEventID, CancellationToken cancellationToken = default);
        Task<List<ScheduledEvent>> SendEvents(GARRIVAN.LMBRAPI.ILMBRApi consumer, IEnumerable<ScheduledEvent> events, CancellationToken cancellationToken = default);
        Task<ScheduledEvent> SendEvent(GARRIVAN.LMBRAPI.ILMBRApi consumer, ScheduledEvent scheduledEvent, CancellationToken cancellationToken = default);

        Task<IEnumerable<Schedule>> GetAllSchedules(GARRIVAN.LMBRAPI.ILMBRApi consumer, CancellationToken cancellationToken = default);
        Task<Schedule> SendSchedule(GARRIVAN.LMBRAPI.ILMBRApi consumer, Schedule schedule, CancellationToken cancellationToken = default);

        Task<IEnumerable<AstroEventOccurrence>> GetAllAstroEventTimes(GARRIVAN.LMBRAPI.ILMBRApi consumer, CancellationToken cancellationToken = default);
    }

    public interface ISchedulerClient
    {
        /// <summary>
        /// The setter lets the scheduler be assigned after construction.
        /// </summary>
        IScheduler Scheduler { get; set; }
    }
}
