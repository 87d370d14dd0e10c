/*
 * Reads reference places from a tab-separated resource built into the assembly, and finds the
 * place nearest a given latitude and longitude by sorting on great-circle distance. Each place
 * keeps its coordinate, city, state, UTC offset and a USA flag, and exposes them read-only.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Collections.Generic;

namespace GARRIVAN.DeviceTypes
{
    public class GeoLocation
    {
        private GeoCoordinate coordinate = new GeoCoordinate();
        /// <summary>
        /// Private, so instances come only from Load.
        /// </summary>
        private GeoLocation()
        {
        }

        private string city;
        private string state;
		private bool isUSA;
        private double utcOffset;

        public static List<GeoLocation> Load()
        {
            List<GeoLocation> locationList = new List<GeoLocation>(3000);

			// If the resource is not found, the stream is null and the StreamReader constructor
			// throws ArgumentNullException.
			using (Stream resStream = Assembly.GetExecutingAssembly().GetManifestResourceStream("GARRIVAN.DeviceTypes.Schedules.Location.dat"))
            {
                using (StreamReader reader = new StreamReader(resStream))
                {
                    String line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        // Each line needs six tab-separated fields: latitude, longitude, city,
                        // state, UTC offset and country.
                        String[] token = line.Split('\t');

                        try
                        {
                            GeoLocation loc = new GeoLocation();

                            // double.Parse uses the current culture, and the coordinate setters
                            // throw for values out of range.
                            loc.coordinate.Latitude = double.Parse(token[0]);
                            loc.coordinate.Longitude = double.Parse(token[1]);
                            loc.city = token[2].Trim();
                            loc.state = token[3].Trim();
                            loc.utcOffset = double.Parse(token[4]);
							// True only when the trimmed sixth field equals "USA".
							loc.isUSA = (token[5].Trim().CompareTo("USA") == 0);

                            locationList.Add(loc);
                        }
                        catch (Exception e)
                        {
                            // A line with too few fields, a bad number or an out-of-range
                            // coordinate is written to debug output and skipped, so the list can
                            // have fewer entries than the file has lines.
                            System.Diagnostics.Debug.WriteLine(e.ToString());
                        }
                    }
                }
            }

            return locationList;
        }
        public static GeoLocation GetClosestLocation(List<GeoLocation> locationList, double latitude, double longitude)
        {
            GeoCoordinate coordToFind = new GeoCoordinate(latitude, longitude);
            // Sorts the whole list by distance and takes the first place; an empty list makes
            // First throw InvalidOperationException.
            return locationList.OrderBy(l => l.GetDistanceTo(coordToFind)).First();
        }
		public static GeoLocation GetClosestLocation(double latitude, double longitude)
        {
            // Reads and parses the resource again on every call.
            return GetClosestLocation(Load(), latitude, longitude);
        }

        private GeoLocation(double latitude, double longitude)
        {
            coordinate.Latitude = latitude;
            coordinate.Longitude = longitude;
        }
		
		public double GetDistanceTo(GeoCoordinate coord)
        {
            return this.coordinate.GetDistanceTo(coord);
        }
        public string City
        {
            get { return this.city; }
        }

        public string State
        {
            get { return this.state; }
        }

        public double Latitude
        {
            get { return this.coordinate.Latitude; }
        }

        public double Longitude
        {
            get { return this.coordinate.Longitude; }
        }

        public double UTCOffset
        {
            get { return this.utcOffset; }
        }

        public bool IsUSA
        {
            get { return this.isUSA; }
        }

        public string CityStateToString()
        {
            return string.Format("{0}, {1} ", City, State);
        }

        public override string ToString()
        {
            char NorthSouth = (Latitude >= 0 ? 'N' : 'S');
            char EastWest = (Longitude >= 0 ? 'E' : 'W');
            // Shows the city, state and absolute coordinates with hemisphere letters, for example
            // "City, ST 33.87° S  151.21° E".
            return string.Format("{4}, {5} {0:0.00}° {1}  {2:0.00}° {3}", Math.Abs(Latitude), NorthSouth, Math.Abs(Longitude), EastWest, City, State);
        }
    }
}
