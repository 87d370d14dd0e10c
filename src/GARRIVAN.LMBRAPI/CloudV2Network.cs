/*
 * Holds one network record with three string fields and three nullable ints. Equals and
 * GetHashCode compare the same six fields, so equal records always hash alike.
 */
namespace GARRIVAN.LMBRAPI
{
  public class CloudV2Network
  {
    public string id { get; set; }
    public string name { get; set; }
    public string description { get; set; }
    public int? pan_id { get; set; }
    public int? channel { get; set; }
    public int? type { get; set; }

    /// <summary>
    /// The nullable ints match when both are null or when they hold the same value. A null never
    /// equals 0.
    /// </summary>
    public override bool Equals(object obj)
    {
      return obj is CloudV2Network network &&
             network.id == id &&
             network.name == name &&
             network.type == type &&
             network.description == description &&
             network.pan_id == pan_id &&
             network.channel == channel;
    }

    public override int GetHashCode()
    {
      // id, name and description give 0 when null, as do the nullable int fields.
      return (((((13 * 7 + (id?.GetHashCode() ?? 0)) * 7 + (name?.GetHashCode() ?? 0)) * 7 + type.GetHashCode()) * 7 + (description?.GetHashCode() ?? 0)) * 7 + pan_id.GetHashCode()) * 7 + channel.GetHashCode();
    }
  }
}
