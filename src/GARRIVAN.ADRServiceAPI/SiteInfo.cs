namespace GARRIVAN.ADRServiceAPI
{
    /// <summary>
    /// Wrapper of the site information for the utility site.
    /// If a utility site is null, it means this site is not a utility site. 
    /// </summary>
    public class SiteInfo
    {
        /// <summary>
        /// Properties are plain strings with no null checks; GetSite fills all of them or returns
        /// null.
        /// </summary>
        public string VenID { get; set; }
        public string SiteID { get; set; }
        public string SiteType { get; set; }
        public string MacAddress { get; set; }
        public string IpAddress { get; set; }
        public string SalesForceID { get; set; }
    }
}
