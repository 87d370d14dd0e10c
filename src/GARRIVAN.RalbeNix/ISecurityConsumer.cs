/*
 * Declares asynchronous security calls: requesting and verifying a recovery code per device,
 * generating clips and user access tokens, signing a PEM certificate signing request, and fetching
 * permissions.
 */
using System.Threading.Tasks;

namespace GARRIVAN.RalbeNix
{
    public interface ISecurityConsumer
    {
        Task<CloudResponse> AskForSiteRecoveryVerificationCode(string deviceId);
        Task<CloudResponse> VerifyCode(string deviceId, string code);
        Task<CloudResponse> GenerateClip(string deviceId);
        Task<CloudResponse> GenerateUserAccessTokens(string siteId);
        Task<CloudResponse> SignCSRPEM(string csr);
        /// <summary>
        /// This takes a permissions version number, while GetLatestPermissions takes no argument.
        /// </summary>
        Task<CloudResponse> CheckForLatestPermissions(int version);
        Task<CloudResponse> GetLatestPermissions();
    }
}
