using System.Threading.Tasks;

namespace GARRIVAN.Security
{
    /// <summary>
    /// Implementations return the signed request used to obtain a site access key.
    /// </summary>
    public interface ISignRequests
    {
        /// <summary>
        /// Signs a request to obtain a site access key
        /// </summary>
        Task<string> SignRequest(string publicKey);
    }
}
