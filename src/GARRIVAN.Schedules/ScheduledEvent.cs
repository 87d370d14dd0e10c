/*
 * Holds one scheduled event as Scheduler exchanges it with the API. It stores the time as Hour and
 * Minute plus Offset, the days as ActiveDays flags, and the schedule it belongs to in
 * ParentScheduleID. Its ID can change only through the constructor or SetID.
 */
using GARRIVAN.Schedules.Enums;

namespace GARRIVAN.Schedules
{
	public class ScheduledEvent
	{
		/// <summary>
		/// The defaults give LinkID -1, no active days (ActiveDays 0), and a time of 00:00 with no
		/// offset.
		/// </summary>
		public ScheduledEvent(string scheduledEventID, string scheduleID, string locationID, bool bIsStart, string name = "", int linkID = -1, ActiveDays activeDays = 0, bool doRetriggers = true, int hour = 0, int minute = 0, int offset = 0)
		{
			ScheduledEventID = scheduledEventID;
			ParentScheduleID = scheduleID;
			LocationID = locationID;
			IsStart = bIsStart;
			Name = name;
			LinkID = linkID;
			ActiveDays = activeDays;
			DoRetriggers = doRetriggers;
			Hour = hour;
			Minute = minute;
			Offset = offset;
		}

		public string ScheduledEventID { get; private set; }
		public string ParentScheduleID { get; set; }
		public string LocationID { get; set; }
		public string Name { get; set; }
		public int LinkID { get; set; }
		public ActiveDays ActiveDays { get; set; }
		public bool DoRetriggers { get; set; }
		public int Hour { get; set; }
		public int Minute { get; set; }
		public int Offset { get; set; }
		public bool IsStart { get; set; }

		public void SetID(string id)
		{
			ScheduledEventID = id;
		}
	}
}
