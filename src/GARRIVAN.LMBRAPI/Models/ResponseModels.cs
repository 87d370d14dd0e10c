namespace GARRIVAN.LMBRAPI
{
  public class IdentifyResponse
  {
    public string id { get; set; }
    public string identify { get; set; }
  }

  /// <summary>
  /// The gateway's multi-gateway setup: the primary it follows (its own id when it is the
  /// primary) and the children joined to it.
  /// </summary>
  public class MultiLMBRData
  {
    public string primary_id { get; set; }
    public List<string> children { get; set; } = new List<string>();
  }

  public class WebApiPanResponse
  {
    public string profile_name { get; set; }
  }
}
