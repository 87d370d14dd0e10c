/*
 * Downloads, uploads and lists templates through an ICloudConsumer, either the one passed in or a
 * new CloudAPIConsumer. Each method picks a public or per-user path from isPublic and passes
 * !isPublic as sendToken, so only per-user calls ask for the token. A non-OK reply gives an empty
 * pair from GetTemplate and null from the name list, while UploadTemplate returns the raw
 * response.
 */
using GARRIVAN.RalbeNix.Services.Interfaces;
using Logging;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;
using System.Xml;

namespace GARRIVAN.RalbeNix.Services
{
    public class TemplateAPIService : ITemplateAPIService
    {
        private ICloudConsumer _apiConsumer { get; set; }

        

        public TemplateAPIService()
        {
            _apiConsumer = new CloudAPIConsumer();
        }

        public TemplateAPIService(ICloudConsumer cloudAPIConsumer)
        {
            _apiConsumer = cloudAPIConsumer;
        }

        public async Task<KeyValuePair<string, Stream>> GetTemplate(string templateName, string userName, bool isPublic = true)
        {
            var apiUri = _apiConsumer.GetUri(isPublic ? 
                $"/template/download?templateName={templateName}" : $"/template/user/download?username={userName}&templateName={templateName}");

            var result = await _apiConsumer.GetFromAPI(apiUri, !isPublic);

            if (result.StatusCode == HttpStatusCode.OK)
            {

                // Needs a Content-Disposition header with a file name; the quotes are trimmed and
                // any directory part is dropped, so a quoted dir/a.xml becomes a.xml.
                return new KeyValuePair<string, Stream>(Path.GetFileName(result.Content.Headers.ContentDisposition.FileName.Trim('"')),
                    result.Content.ReadAsStreamAsync().Result);
            }
            else
            {
                // The default pair has a null Key and a null Value, which callers can test for.
                return new KeyValuePair<string, Stream>();
            }
        }

        public async Task<HttpResponseMessage> UploadTemplate(XmlDocument template, bool isPublic = true)
        {
            var apiUri = _apiConsumer.GetUri(isPublic ? "/template/upload" : "/template/user/upload");

            using (var xmlDocStream = new MemoryStream())
            {
                template.Save(xmlDocStream);
                xmlDocStream.Flush();
                // Rewinding is needed because Save leaves the position at the end, and
                // StreamContent reads from the current position.
                xmlDocStream.Position = 0;

                using (var uploadDocContent = new StreamContent(xmlDocStream))
                {
                    uploadDocContent.Headers.ContentType = MediaTypeHeaderValue.Parse("application/xml");

                    using (var dataContent = new MultipartFormDataContent())
                    {
                        // The form part is named File, and its file name comes from the document's
                        // BaseURI.
                        dataContent.Add(uploadDocContent, "File", Path.GetFileName(template.BaseURI));

                        // Awaiting inside the using blocks keeps the stream and the contents alive
                        // until the post finishes; they are disposed only afterwards.
                        return await _apiConsumer.PostToAPI(apiUri, dataContent, !isPublic);
                    }
                }
            }
        }

        public async Task<IEnumerable<string>> GetAvailableTemplateNames(bool isPublic = true)
        {
            var apiUri = _apiConsumer.GetUri(isPublic ? "/templates" : "/templates/user/");

            var result = await _apiConsumer.GetFromAPI(apiUri, !isPublic);

            if (result.StatusCode == HttpStatusCode.OK)
            {
                return JsonConvert.DeserializeObject<IEnumerable<string>>(result.Content.ReadAsStringAsync().Result);
            }
            else
            {
                // Null, not an empty list, marks a failed request.
                return null;
            }
        }
    }
}
