using System.Net.Http;
using System.Net.Http.Headers;
using GARRIVAN.LMBRAPI.Tls;
using GARRIVAN.Security;
using GARRIVAN.Security.consumers.authentication.interfaces;
using Newtonsoft.Json;

namespace GARRIVAN.LMBRAPI
{
  /// <summary>
  /// The gateway's own authentication scheme, the default of LmbrApiConsumer: HTTPS through
  /// BouncyCastle with the client certificate of the IX509CertProvider (BCHttpClientHandler);
  /// logging in asks the gateway for a token, sent as a Bearer token from then on.
  /// </summary>
  public class LmbrAuthScheme : IAuthenticationScheme
  {
    public string Token { get; private set; }

    public HttpMessageHandler GetClientHandler(IX509CertProvider provider) => new BCHttpClientHandler(provider);

    public async Task<HttpResponseMessage> Login(HttpClient client, Uri uri)
    {
      var response = await client.PostAsync(uri, new StringContent(string.Empty)).ConfigureAwait(false);
      if (response.IsSuccessStatusCode)
      {
        var body = JsonConvert.DeserializeObject<LMBResponse<WebApiLoginResponse>>(await response.Content.ReadAsStringAsync().ConfigureAwait(false));
        Token = body?.data?.token;
      }
      return response;
    }

    public void Logout() => Token = null;

    public async Task<HttpResponseMessage> MakeRequest(HttpClient client, Func<HttpClient, Task<HttpResponseMessage>> request)
    {
      client.DefaultRequestHeaders.Authorization = Token == null ? null : new AuthenticationHeaderValue("Bearer", Token);
      return await request(client).ConfigureAwait(false);
    }
  }

  public class WebApiLoginResponse
  {
    public string token { get; set; }
  }
}
