/*
 * Combines the user, site, data, API, security, firmware and device consumer interfaces, and adds
 * a Ping call.
 */
using System.Threading.Tasks;

namespace GARRIVAN.RalbeNix
{
    public interface ICloudConsumer : IUserConsumer, ISiteConsumer, IDataConsumer, IAPIHelper, ISecurityConsumer, IFirmwareConsumer, IDeviceConsumer
    {
        Task<CloudResponse> Ping();
    }
}
