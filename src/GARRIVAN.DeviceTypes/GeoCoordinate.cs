/*
 * Holds a latitude and longitude in degrees and gives the great-circle distance in meters to
 * another point.
 */
using System;

namespace GARRIVAN.DeviceTypes
{
    public class GeoCoordinate
    {
        private double longitude;
        private double latitude;

        public double Longitude
        {
            get { return longitude; }
            set
            {
                // Values outside ±180 for longitude and ±90 for latitude throw
                // ArgumentOutOfRangeException, and the field keeps its old value.
                if (value > 180.0 || value < -180.0)
                {
                    throw new ArgumentOutOfRangeException("Longitude value out of range.");
                }
                longitude = value;
            }
        }
        public double Latitude
        {
            get { return latitude; }
            set
            {
                if (value > 90.0 || value < -90.0)
                {
                    throw new ArgumentOutOfRangeException("Latitude value out of range.");
                }
                latitude = value;
            }
        }

        public GeoCoordinate()
        {
            longitude = 0.0;
            latitude = 0.0;
        }

        /// <summary>
        /// Latitude comes first, and the fields are assigned directly, without the range checks the
        /// property setters make.
        /// </summary>
        public GeoCoordinate(double latitude, double longitude)
        {
            this.longitude = longitude;
            this.latitude = latitude;
        }

        /// <summary>
        /// Calculates the distance to another geo coordinate using the haversine formula
        /// </summary>
        public double GetDistanceTo(GeoCoordinate other)
        {
            // Converts degrees to radians; dLat and dLon hold this point's angles, not
            // differences.
            double dLat = (Math.PI * Latitude) / 180.0;
            double dLat2 = (Math.PI * other.Latitude) / 180.0;

            double dLon = (Math.PI * Longitude) / 180.0;
            double dLon2 = (Math.PI * other.Longitude) / 180.0;

            // With 6,371,000 m the result is in meters; for example, two points one degree of
            // latitude apart give about 111,195 m.
            double radius = 6371 * 1000; //radius of the earth in meters
            //radius of earth in meters..source: http://en.wiktionary.org/wiki/Earth_radius

            return 2.0 * radius * (Math.Asin(Math.Sqrt(Math.Pow(Math.Sin((dLat - dLat2) / 2), 2) + Math.Cos(dLat) * Math.Cos(dLat2) * Math.Pow(Math.Sin((dLon - dLon2) / 2), 2))));
        }
    }
}
