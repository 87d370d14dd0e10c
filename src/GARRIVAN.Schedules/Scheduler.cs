/*
 * Reads and writes scheduled events through ILMBRApi and assembles them into Schedule objects.
 * Each read maps an API event the same way: the API's event_name becomes ParentScheduleID,
 * custom_cron "0" means DoRetriggers, days is cast to ActiveDays, and the "HH:mm" time is split
 * into Hour and Minute. GetAllSchedules groups events by ParentScheduleID into start and end
 * pairs. SendEvent tries an edit first and adds the event only when the API reports that its ID
 * does not exist. Cancellation is checked after the API calls return.
 */
using GARRIVAN.LMBRAPI;
using System.Threading;
using GARRIVAN.Schedules.Enums;

namespace GARRIVAN.Schedules
{
	public class Scheduler : IScheduler
	{
		public Scheduler() { }

		public async Task<ScheduledEvent> GetEvent(ILMBRApi consumer, int scheduledEventID, CancellationToken cancellationToken = default)
		{
			var res = (await consumer.GetScheduledEvent(scheduledEventID, cancellationToken).ConfigureAwait(false)).data;
			// A time of "07:30" gives Hour 7 and Minute 30. A null data payload gives a null
			// result.
			return res != null ? new ScheduledEvent(res.id, res.event_name, res.location_id, res.IsStartEvent)
			{
				Name = res.name,
				LinkID = res.linkID,
				ActiveDays = (ActiveDays)res.days,
				DoRetriggers = res.custom_cron == "0",
				Hour = int.Parse(res.time.Split(':')[0]),
				Minute = int.Parse(res.time.Split(':')[1]),
				Offset = res.offset
			} : null;
		}

		public async Task<IEnumerable<Schedule>> GetAllSchedules(
			ILMBRApi consumer,
			CancellationToken cancellationToken = default)
		{
			var events = await GetAllEvents(consumer, cancellationToken).ConfigureAwait(false);

			var schedules = new List<Schedule>();
			// Events that share an event_name form one schedule; events with a null
			// ParentScheduleID also group together.
			foreach (var scheduleID in events.Select(ev => ev.ParentScheduleID).Distinct())
			{
				// Where is lazy, so each Count() below scans the events again.
				var scheduleEvents = events.Where(ev => ev.ParentScheduleID == scheduleID);

				// There should only ever be two or less events in a schedule event.
				if (scheduleEvents.Count() > 2)
					continue;

				// If both events are start events, endEvent is null and the check below skips the
				// group.
				var startEvent = scheduleEvents.FirstOrDefault(ev => ev.IsStart);
				var endEvent = scheduleEvents.FirstOrDefault(ev => !ev.IsStart);

				// It means that there is only the start or only the end event. We want a valid schedule with a start event.
				if (scheduleEvents.Count() == 1 && startEvent == null)
					continue;

				// Make absolutely sure we have only one start and one end event.
				if (scheduleEvents.Count() == 2 && (startEvent == null || endEvent == null))
					continue;

				// The schedule name is the start event's name up to the first hyphen: "Porch-On"
				// gives "Porch". An hour of 24 or more marks the schedule as Astronomical; for
				// example, Hour 25 gives Astronomical and Hour 18 gives Clock.
				var separatorIndex = startEvent.Name.IndexOf('-');
				schedules.Add(new Schedule(startEvent, endEvent)
				{
					LocationID = startEvent.LocationID,
					Name = separatorIndex >= 0 ? startEvent.Name.Substring(0, separatorIndex) : startEvent.Name,
					ScheduleType = startEvent.Hour < 24 ? ScheduleTypeEnum.Clock : ScheduleTypeEnum.Astronomical
				});
			}

			return schedules;
		}

		public async Task<IEnumerable<ScheduledEvent>> GetAllEvents(
			ILMBRApi consumer,
			CancellationToken cancellationToken = default)
		{
			var webApiEvents = (await consumer.GetAllScheduledEvents(cancellationToken).ConfigureAwait(false)).data;
			// The token is checked only after the call returns, so data that has already arrived
			// is discarded.
			if (cancellationToken.IsCancellationRequested)
				throw new TaskCanceledException();

			var schedEvents = new List<ScheduledEvent>();
			foreach (var res in webApiEvents)
			{
				// The mapping is the same as in GetEvent, but the data payload is not checked for
				// null here.
				schedEvents.Add(new ScheduledEvent(res.id, res.event_name, res.location_id, res.IsStartEvent)
				{
					Name = res.name,
					LinkID = res.linkID,
					ActiveDays = (ActiveDays)res.days,
					DoRetriggers = res.custom_cron == "0",
					Hour = int.Parse(res.time.Split(':')[0]),
					Minute = int.Parse(res.time.Split(':')[1]),
					Offset = res.offset
				});
			}

			return schedEvents;
		}

		public async Task<bool> DeleteEvent(ILMBRApi consumer, string scheduledEventID, CancellationToken cancellationToken = default)
		{
			// Only the ID is set; the API gets default values for every other field.
			var webApiEvent = new WebApiScheduledEvent()
			{
				id = scheduledEventID
			};

			return await consumer.RemoveScheduledEvent(webApiEvent, cancellationToken).ConfigureAwait(false);
		}

		public async Task<List<ScheduledEvent>> SendEvents(ILMBRApi consumer, IEnumerable<ScheduledEvent> events, CancellationToken cancellationToken = default)
		{
			var evs = new List<ScheduledEvent>();
			foreach (var ev in events)
			{
				// Events are sent one at a time, and the result list keeps their order.
				evs.Add(await SendEvent(consumer, ev, cancellationToken).ConfigureAwait(false));
			}

			return evs;
		}

		public async Task<Schedule> SendSchedule(ILMBRApi consumer, Schedule schedule, CancellationToken cancellationToken = default)
		{
			// The returned schedule holds the events sent back by the controller, with their IDs.
			var start = await SendEvent(consumer, schedule.StartingEvent, cancellationToken).ConfigureAwait(false);

			// The start event is sent first; when there is no EndingEvent, end stays null and the
			// result is an unpaired schedule.
			ScheduledEvent end = null;
			if (schedule.EndingEvent != null)
				end = await SendEvent(consumer, schedule.EndingEvent, cancellationToken).ConfigureAwait(false);

			return new Schedule(start, end)
			{
				LocationID = schedule.LocationID,
				Name = schedule.Name,
				ScheduleType = schedule.ScheduleType
			};
		}

		public async Task<ScheduledEvent> SendEvent(ILMBRApi consumer, ScheduledEvent scheduledEvent, CancellationToken cancellationToken = default)
		{
			var minuteStr = scheduledEvent.Minute.ToString();
			// Single digits are padded, so Hour 7 and Minute 5 are sent as "07:05". Values of two
			// or more characters are sent unchanged.
			minuteStr = minuteStr.Length == 1 ? "0" + minuteStr : minuteStr;

			var hourStr = scheduledEvent.Hour.ToString();
			hourStr = hourStr.Length == 1 ? "0" + hourStr : hourStr;

			// Every sent event is enabled with an empty custom cron string; a null
			// ParentScheduleID is sent as an empty event_name.
			var sendingEvent = new WebApiScheduledEvent()
			{
				id = scheduledEvent.ScheduledEventID,
				name = scheduledEvent.Name,
				linkID = scheduledEvent.LinkID,
				event_name = scheduledEvent.ParentScheduleID ?? "",
				time = hourStr + ":" + minuteStr,
				offset = scheduledEvent.Offset,
				days = (int)scheduledEvent.ActiveDays,
				custom_cron = scheduledEvent.DoRetriggers ? "0" : "1",
				custom_cron_string = "",
				enable = "1",
				location_id = scheduledEvent.LocationID,
			};

			var response = await consumer.EditScheduledEvent(sendingEvent, cancellationToken).ConfigureAwait(false);
			if (cancellationToken.IsCancellationRequested)
				throw new TaskCanceledException();

			// If the event does not exist yet, add it instead.
			if (response.errors.Contains("ID " + sendingEvent.id + " does not exist. Unable to proceed."))
			{
				// This matches the exact error text. Any other error keeps the edit response, and
				// its data is used as it is.
				response = await consumer.AddScheduledEvent(sendingEvent, cancellationToken).ConfigureAwait(false);
			}

			if (cancellationToken.IsCancellationRequested)
				throw new TaskCanceledException();

			var receivedEvent = response.data;
			// IsStart is copied from the event that was sent, because the response fields used
			// here do not include it.
			return new ScheduledEvent(receivedEvent.id, receivedEvent.event_name, receivedEvent.location_id, scheduledEvent.IsStart)
			{
				Name = receivedEvent.name,
				LinkID = receivedEvent.linkID,
				Hour = int.Parse(receivedEvent.time.Split(':')[0]),
				Minute = int.Parse(receivedEvent.time.Split(':')[1]),
				Offset = receivedEvent.offset,
				ActiveDays = (ActiveDays)receivedEvent.days,
				DoRetriggers = receivedEvent.custom_cron == "0",
			};
		}

		public async Task<IEnumerable<AstroEventOccurrence>> GetAllAstroEventTimes(ILMBRApi consumer, CancellationToken cancellationToken = default)
		{
			var times = await consumer.GetAllAstronomicalTimes(cancellationToken).ConfigureAwait(false);

			// A null list of times gives an empty list. Otherwise each time string is parsed
			// lazily, so "06:45" becomes 6 hours 45 minutes.
			if (times == null)
				return new List<AstroEventOccurrence>();

			return times.Select(time => new AstroEventOccurrence(time.id, TimeSpan.Parse(time.time)));
		}
	}
}
