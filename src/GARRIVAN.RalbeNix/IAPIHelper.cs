/*
 * HTTP access used by the services here: GetUri turns a path into a Uri, which PostToAPI or
 * GetFromAPI then call, with sendToken defaulting to false.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace GARRIVAN.RalbeNix
{
    public interface IAPIHelper
    {
        string PathBase { get; set; }
        Task<HttpResponseMessage> PostToAPI(Uri uri, HttpContent content, bool sendToken = false);

        Task<HttpResponseMessage> GetFromAPI(Uri uri, bool sendToken = false);
        Uri GetUri(string uri);
    }
}
