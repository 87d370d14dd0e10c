namespace GARRIVAN.LMBRAPI
{
  /// <summary>
  /// The gateway's reply envelope: meta.status is "OK" on success, errors lists the gateway's
  /// messages, data carries the payload.
  /// </summary>
  public class LMBResponse<T>
  {
    public LMBResponseMeta meta { get; set; } = new LMBResponseMeta();
    public List<string> errors { get; set; } = new List<string>();
    public T data { get; set; }
  }

  public class LMBResponseMeta
  {
    public string status { get; set; }
  }
}
