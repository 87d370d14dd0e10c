/*
 * Sends an issue report with log text and reports whether sending succeeded.
 */
using System.Threading.Tasks;

namespace Logging
{
    public interface IIssueSender
    {
        Task<bool> Send(string title, string message, string userName, string siteName, string logFile);
    }
}
