/*
 * Pairs an ID string with a time of day, built by Scheduler from the API's astronomical times.
 */
namespace GARRIVAN.Schedules
{
    public class AstroEventOccurrence
    {
        public AstroEventOccurrence(string id, TimeSpan time)
        {
            ID = id;
            Time = time;
        }

        public string ID { get; private set; }
        public TimeSpan Time { get; private set; }
    }
}
