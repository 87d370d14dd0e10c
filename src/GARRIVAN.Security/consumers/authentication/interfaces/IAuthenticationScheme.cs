using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace GARRIVAN.Security.consumers.authentication.interfaces
{
	/// <summary>
	/// Interface used to declare the needed methods for an authentication scheme
	/// </summary>
	public interface IAuthenticationScheme
	{
		/// <summary>
		/// Gets the http handler that should be attached to the http client
		/// that is used with this authscheme. 
		/// </summary>
		HttpMessageHandler GetClientHandler(IX509CertProvider provider);
		/// <summary>
		/// Attempts to perform a login
		/// </summary>
		Task<HttpResponseMessage> Login(HttpClient client, Uri uri);

		/// <summary>
		/// Logs out the current session
		/// </summary>
		void Logout();
		/// <summary>
		/// Runs the given request on the client with this scheme's authentication applied
		/// </summary>
		Task<HttpResponseMessage> MakeRequest(HttpClient client, Func<HttpClient, Task<HttpResponseMessage>> request);
	}
}
