/*
 * Declares template access: fetching a template by name and user, uploading an XML template, and
 * listing available template names.
 */
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using System.Xml;

namespace GARRIVAN.RalbeNix.Services.Interfaces
{
    public interface ITemplateAPIService
    {
        /// <summary>
        /// The result pairs a string with the template's stream. In all three members isPublic
        /// defaults to true.
        /// </summary>
        Task<KeyValuePair<string, Stream>> GetTemplate(string templateName, string userName, bool isPublic = true);

        Task<HttpResponseMessage> UploadTemplate(XmlDocument template, bool isPublic = true);

        Task<IEnumerable<string>> GetAvailableTemplateNames(bool isPublic = true);

    }
}
