/*
 * Declares the site operations a client can call. They create, save, open, update and describe
 * sites, fetch changes since a given point, search sites by location, and manage a site's
 * authorized users and acks.
 */
using System.Collections.Generic;
using System.Net;
using System.Threading.Tasks;

namespace GARRIVAN.RalbeNix
{
    public interface ISiteConsumer
    {
        Task<CloudResponse> CreateSite(CreateSiteContent data);
        /// <summary>
        /// The progress handler is optional and defaults to null, so callers can save without
        /// tracking upload progress.
        /// </summary>
        Task<CloudResponse> Save(string data, string siteId, UploadProgressChangedEventHandler? handler = null);
        Task<CloudResponse> Open(string siteId);
        Task<CloudResponse> SiteInformation(string siteId);
        Task<CloudResponse> AllSiteInformation();
        /// <summary>
        /// lastChange is passed as a string, not as a typed timestamp.
        /// </summary>
        Task<CloudResponse> GetLatest(string siteId, string lastChange);
        Task<CloudResponse> UpdateSite(string siteId, SiteUpdateContent data);
        /// <summary>
        /// Distance and coordinates are all passed as strings, and the call returns a sequence of
        /// responses rather than a single one.
        /// </summary>
        Task<IEnumerable<CloudResponse>> GetSitesByGPSLocation(string distance, string latitude, string longitude);
        Task<IEnumerable<CloudResponse>> GetAuthorizedUsersBySite(string siteId);
        Task<CloudResponse> AddAckToSite(string siteId, string ack);
        Task<CloudResponse> AddUserToSite(string username, string siteId, string permissions, string operation);
    }
}
