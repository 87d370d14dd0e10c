using System.Net;
using System.Net.Sockets;
using GARRIVAN.Schedules.Enums;

namespace GARRIVAN.Schedules
{
	/// <summary>
	/// Helper methods for scheduled events.
	/// </summary>
	public static class ScheduleHelpers
	{
		/// <summary>
		/// Converts a ScheduledEvent into a Cron job string, including the time and the days it is active.
		/// </summary>
		/// <param name="ev"></param>
		/// <returns></returns>
		internal static string GetTimeString(this ScheduledEvent ev)
		{
			// Cron field order is minute, hour, day of month, month, day of week, e.g. 30 minutes
			// past 7 on Monday and Friday gives "30 7 * * 1,5".
			return $"{ev.Minute} {ev.Hour} * * {GetActiveDaysString(ev.ActiveDays)}";
		}

		/// <summary>
		/// Gets a string of day numbers seperated by commas dependent onthe ActiveDays enum.
		/// </summary>
		/// <param name="days"></param>
		/// <returns></returns>
		private static String GetActiveDaysString(ActiveDays days)
		{
			var retStr = "";

			// Holiday is a flag but not a weekday, so it is dropped; combined flag values that
			// HasFlag also matches would reach GetDayIndex and yield int.MinValue.
			foreach (var m in Enum.GetValues(typeof(ActiveDays)).Cast<Enum>().Where(m => days.HasFlag(m)).Cast<ActiveDays>().Where(m => m != ActiveDays.Holiday))
			{
				retStr += $"{GetDayIndex(m)},";
			}

			// Trims the trailing comma; with no weekday flags the string stays empty and the cron
			// day field is left blank.
			if (!string.IsNullOrEmpty(retStr))
			{
				retStr = retStr.Remove(retStr.Length - 1);
			}

			return retStr;
		}

		/// <summary>
		/// Gets the day number corresponding to the given day where Sunday is 0 and Saturday is 6.
		/// </summary>
		/// <param name="day"></param>
		/// <returns></returns>
		private static int GetDayIndex(ActiveDays day)
		{
			// Any value other than a single weekday maps to int.MinValue.
			return day switch
			{
				ActiveDays.Sunday => 0,
				ActiveDays.Monday => 1,
				ActiveDays.Tuesday => 2,
				ActiveDays.Wednesday => 3,
				ActiveDays.Thursday => 4,
				ActiveDays.Friday => 5,
				ActiveDays.Saturday => 6,
				_ => (int.MinValue)
			};
		}

		/// <summary>
		/// Checks if a string is a valid IPv4 or IPv6 address.
		/// </summary>
		internal static bool IsValidIPAddress(this string address)
		{
			IPAddress addressOutput = null;
			// TryParse runs only on non-blank input, so addressOutput is set whenever the family
			// check is reached.
			return
				!String.IsNullOrWhiteSpace(address) &&
				IPAddress.TryParse(address, out addressOutput) &&
				(addressOutput.AddressFamily == AddressFamily.InterNetwork || addressOutput.AddressFamily == AddressFamily.InterNetworkV6);
		}
	}
}
