namespace GARRIVAN.LMBRAPI
{
  /// <summary>
  /// The website's v2 site sync: the gateway contract plus the site's networks and devices.
  /// </summary>
  public interface ICloudV2SyncConsumer : ILMBRApi
  {
    /// <summary>
    /// Settable, so one instance can be switched from site to site.
    /// </summary>
    string Site { get; set; }
    /// <summary>
    /// The GetAll calls return bare sequences, while create, update and delete return an
    /// LMBResponse wrapper. Delete takes the whole object, not an id.
    /// </summary>
    Task<IEnumerable<CloudV2Network>> GetAllNetworks(CancellationToken cancellationToken = default);
    Task<LMBResponse<CloudV2Network>> CreateNetwork(CloudV2Network network, CancellationToken cancellationToken = default);
    Task<LMBResponse<CloudV2Network>> UpdateCloudV2Network(CloudV2Network network, CancellationToken cancellationToken = default);
    Task<LMBResponse<object>> DeleteCloudV2Network(CloudV2Network network, CancellationToken cancellationToken = default);
    Task<IEnumerable<CloudV2Device>> GetAllCloudV2Devices(CancellationToken cancellationToken = default);
    Task<LMBResponse<CloudV2Device>> CreateCloudV2Device(CloudV2Device device, CancellationToken cancellationToken = default);
    Task<LMBResponse<CloudV2Device>> UpdateCloudV2Device(CloudV2Device device, CancellationToken cancellationToken = default);
    Task<LMBResponse<object>> DeleteCloudV2Device(CloudV2Device device, CancellationToken cancellationToken = default);
  }
}
