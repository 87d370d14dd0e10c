using GARRIVAN.Security.consumers.authentication.interfaces;
using Microsoft.IdentityModel.Tokens;
using System;
using System.Collections.Generic;
using System.IdentityModel.Tokens.Jwt;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

namespace GARRIVAN.Security.consumers.authentication.concrete
{
	/// <summary>
	/// Implement the cloud authentiation authScheme
	/// </summary>
	public class CloudAuthScheme : IAuthenticationScheme
	{
		/// <summary>
		/// These are static, so every instance shares one logged-in session.
		/// </summary>
		public static string JWTToken { get; set; }
		public static string CurrentUserName { get; set; }
		public static string CurrentUserEmail { get; set; }
		public static string CurrentUserPassword { get; set; }

		#region Request Header Setup
		public HttpMessageHandler GetClientHandler(IX509CertProvider provider) => new HttpClientHandler();

		/// <summary>
		/// Posts the current user's email and password to the given login address.
		/// </summary>
		/// <param name="client">The http client used to send the request</param>
		/// <param name="uri">The login address</param>
		/// <returns>The HTTP response of the login request</returns>
		public async Task<HttpResponseMessage> Login(HttpClient client, Uri uri)
		{
			var keyValues = new Dictionary<string, string>
				{
					{"email", CurrentUserEmail },
					{"password", CurrentUserPassword}
				};

			var content = new FormUrlEncodedContent(keyValues);
			return await MakeRequest(client, (httpClient) => httpClient.PostAsync(uri, content));
		}

		public void Logout()
		{
			JWTToken = null;
			CurrentUserEmail = null;
			CurrentUserPassword = null;
			CurrentUserName = null;
		}

		public async Task<HttpResponseMessage> MakeRequest(HttpClient httpClient, Func<HttpClient, Task<HttpResponseMessage>> request)
		{
			// Sets process-wide ServicePointManager settings on every request, affecting other
			// code in the process.
			System.Net.ServicePointManager.SecurityProtocol = System.Net.SecurityProtocolType.Tls12;
			System.Net.ServicePointManager.Expect100Continue = false;
			System.Net.ServicePointManager.ServerCertificateValidationCallback = null;

			// The token is sent as the whole scheme value with no "Bearer" prefix; with no token
			// any previous header is cleared.
			httpClient.DefaultRequestHeaders.Authorization = string.IsNullOrEmpty(JWTToken) ? null : new AuthenticationHeaderValue(JWTToken);
			// ConfigureAwait(false) keeps the continuation off the caller's synchronization
			// context.
			return await request(httpClient).ConfigureAwait(false);
		}

		/// <summary>
		/// Posts the current user name to the given refresh address so that the server
		/// can generate a new authorization token for that user.
		/// </summary>
		public async Task<HttpResponseMessage> Refresh(HttpClient client, Uri uri)
		{
			FormUrlEncodedContent content = new FormUrlEncodedContent(new Dictionary<string, string>
			{
				["username"] = CurrentUserName
			}
			);

			return await MakeRequest(client, (HttpClient httpClient) => httpClient.PostAsync(uri, content));
		}
		#endregion

		#region JWT tokens

		/// <summary>
		/// Only the expiry is checked; the signature is not verified. A null or malformed token
		/// returns false.
		/// </summary>
		public bool IsTokenValid()
		{
			try
			{
				var jwt = new JwtSecurityTokenHandler();
				var jwtToken = jwt.ReadJwtToken(JWTToken);
				return DateTime.Compare(jwtToken.ValidTo, DateTime.UtcNow) > 0;
			}
			catch (Exception)
			{
				return false;
			}
		}
		#endregion
	}
}
