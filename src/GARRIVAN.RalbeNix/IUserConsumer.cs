/*
 * Declares account operations: login, refresh and logout, registration, password recovery, reading
 * and updating user data, and listing registered devices.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace GARRIVAN.RalbeNix
{
    public interface IUserConsumer
    {
        Task<CloudResponse> Login(string email, string password);
        Task<CloudResponse> LoginRefresh(string email, string password);
        /// <summary>
        /// Logout is synchronous and returns nothing, unlike the login calls.
        /// </summary>
        void Logout();
        Task<CloudResponse> UserInformation();
        Task<CloudResponse> ForgotPassword(string email);
        Task<CloudResponse> ResetPassword(string email, string code, string password);
        Task<CloudResponse> Register(RegisterContent data);
        Task<CloudResponse> UpdateUser(string data);
        /// <summary>
        /// This overload takes a sequence of CloudUpdate items, while the other UpdateUser takes a
        /// single string.
        /// </summary>
        Task<CloudResponse> UpdateUser(IEnumerable<CloudUpdate> updates);
        Task<CloudResponse> GetRegisteredDevices();
        /// <summary>
        /// This checks a token synchronously and returns a bool instead of a CloudResponse.
        /// </summary>
        bool IsTokenValid(string token);
        Task<CloudResponse> Refresh(string username, string refreshToken);
    }
}
