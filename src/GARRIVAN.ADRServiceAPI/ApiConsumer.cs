using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace GARRIVAN.ADRServiceAPI
{
    public class ApiConsumer
    {
        public HttpClient Client { get; set; }

        /// <summary>
        /// Static, so every instance shares one base URL; it must be set before any call or
        /// requests go to a relative path.
        /// </summary>
        public static string BaseUrl { get; set; }

        /// <summary>
        /// Constructor of this class.
        /// </summary>
        /// <param name="token"></param>
        public ApiConsumer(string token)
        {
            if (string.IsNullOrEmpty(token))
            {
                throw new ArgumentException("token cannot be null or empty.");
            }
            
            Client = new HttpClient();

            // The token is sent as the whole header value without a scheme or validation, so the
            // caller must supply any prefix the service expects.
            Client.DefaultRequestHeaders.TryAddWithoutValidation("Authorization", token);
        }

        /// <summary>
        /// Function to retrieve a utility site based on siteID
        /// </summary>
        /// <param name="siteID">Site id of the utility site.</param>
        /// <returns>Site info if the site exists, or null if the site doesn't exist.</returns>
        public async Task<SiteInfo?> GetSite(string siteID)
        {
            HttpResponseMessage response = await Client.GetAsync(
                        $"{BaseUrl}/api/v1/dlmadr/site/{siteID}");

            // Every status other than 200, including redirects and other success codes, is
            // reported as null, the same as a missing site.
            if (response.StatusCode != HttpStatusCode.OK)
            {
                return null;
            }

            // Parsing sits outside the try, so a non-JSON 200 body throws to the caller instead of
            // returning null.
            JObject jObject = JObject.Parse(await response.Content.ReadAsStringAsync());

            SiteInfo siteInfo = new();

            try
            {
                // Any missing field makes the null-forgiving index throw, which the catch turns
                // into a null result, so a partial record is never returned.
                siteInfo.VenID = jObject["venId"]!.ToString()!;
                siteInfo.SiteID = jObject["site"]!["dallavikSiteId"]!.ToString()!;
                siteInfo.SiteType = jObject["site"]!["siteType"]!.ToString()!;
                siteInfo.MacAddress = jObject["site"]!["macAddress"]!.ToString()!;
                siteInfo.IpAddress = jObject["site"]!["ipAddress"]!.ToString()!;
                siteInfo.SalesForceID = jObject["site"]!["sfProjectId"]!.ToString()!;
            }
            catch (Exception)
            {
                return null;
            }

            return siteInfo;
        }

        /// <summary>
        /// Function to retrieve the list of all utilities
        /// </summary>
        /// <returns>a dictionary where the key is the ID of the utility, and the value is the URL. Return null if something is wrong</returns>
        public async Task<Dictionary<string, string>> GetUtilities()
        {
            HttpResponseMessage response = await Client.GetAsync(
                $"{BaseUrl}/api/v1/dlmadr/utilities");

            if (response.StatusCode != HttpStatusCode.OK)
            {
                return null;
            }

            // A body whose values are not all strings makes deserialization throw rather than
            // return null.
            return JsonConvert.DeserializeObject<Dictionary<string, string>>(
                await response.Content.ReadAsStringAsync());
        }

        /// <summary>
        /// Function to append a utility site to the list of utilities.
        /// </summary>
        /// <param name="siteInfo">The SiteInfo of the utility</param>
        /// <returns></returns>
        public async Task<HttpResponseMessage> AppendSite(SiteInfo siteInfo)
        {
            // The JSON is built by string interpolation; property values are escaped before
            // insertion and null properties become empty strings.
            var content = new StringContent(
                $"{{\"venId\":\"{JsonEscape(siteInfo.VenID)}\"," + $"\"site\":" +
                $"{{\"dallavikSiteId\":\"{JsonEscape(siteInfo.SiteID)}\"," +
                $"\"siteType\":\"{JsonEscape(siteInfo.SiteType)}\"," +
                $"\"macAddress\": \"{JsonEscape(siteInfo.MacAddress)}\"," +
                $"\"ipAddress\": \"{JsonEscape(siteInfo.IpAddress)}\"," +
                $"\"sfProjectId\": \"{JsonEscape(siteInfo.SalesForceID)}\"}}" +
                $"}}");
            content.Headers.ContentType =
                new MediaTypeHeaderValue("application/json");

            return await Client.PostAsync($"{BaseUrl}/api/v1/dlmadr/appendsite",
                content);
        }

        private static string JsonEscape(string? value)
        {
            string quoted = JsonConvert.ToString(value ?? string.Empty);
            return quoted.Substring(1, quoted.Length - 2);
        }

        /// <summary>
        /// Remove a utility site from the utilities file
        /// </summary>
        /// <param name="siteId"></param>
        /// <returns>return True if removed, return False if not removed successfully</returns>
        public async Task<bool> RemoveUtilityFromSite(string siteId)
        {
            HttpResponseMessage response = await Client.DeleteAsync($"{BaseUrl}/api/v1/dlmadr/site/{siteId}");

            // Only 204 counts as removed; a 200 with a body still returns false.
            if(response.StatusCode != HttpStatusCode.NoContent)
            {
                return false;
            }

            return true;
        }
    }
}
