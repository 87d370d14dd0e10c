/*
 * Groups a start event with an optional end event under a name, a type and a location. The ID is
 * computed each time from both events' IDs, so it follows any change to them.
 */
using GARRIVAN.Schedules.Enums;

namespace GARRIVAN.Schedules
{
	public class Schedule
	{
		private string _scheduleName;
		private ScheduleTypeEnum _scheduleType;
		private ScheduledEvent _startingEvent;
		private ScheduledEvent _endingEvent;
		private string _locationID;

		public Schedule(ScheduledEvent startingEvent, ScheduledEvent endingEvent = null)
		{
			StartingEvent = startingEvent;
			EndingEvent = endingEvent;
		}

		/// <summary>
		/// For a start event "12" and no end event, this gives "12:"; with no events at all, it
		/// gives ":".
		/// </summary>
		public string ScheduleID => (_startingEvent?.ScheduledEventID ?? string.Empty) + ":" + (_endingEvent?.ScheduledEventID ?? string.Empty);
		public string Name { get => _scheduleName; set => _scheduleName = value; }
		public ScheduleTypeEnum ScheduleType { get => _scheduleType; set => _scheduleType = value; }
		public ScheduledEvent StartingEvent { get => _startingEvent; set => _startingEvent = value; }
		public ScheduledEvent EndingEvent { get => _endingEvent; set => _endingEvent = value; }
		public string LocationID { get => _locationID; set => _locationID = value; }
		public bool IsPairedSchedule => EndingEvent != null;
	}
}
