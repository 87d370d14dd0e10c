/*
 * Holds one device record with nine string fields. CloudV2SyncConsumer reads lists of these from
 * the site's devices endpoint and writes them back as form fields. Equals and GetHashCode give it
 * value equality over all nine fields, so two records match only when every field matches.
 */
using GARRIVAN.DeviceTypes.Enums;

namespace GARRIVAN.LMBRAPI
{
  public class CloudV2Device
  {
    public string id { get; set; }
    public string ip_address { get; set; }
    public string type { get; set; }
    public string version { get; set; }
    public string name { get; set; }
    public string notes { get; set; }
    public string role { get; set; }
    public string location_id { get; set; }
    public string network_id { get; set; }

    /// <summary>
    /// Uses string ==, which is ordinal and case-sensitive, so a null field equals only null. Add
    /// any new property here and in GetHashCode.
    /// </summary>
    public override bool Equals(object obj)
    {
      return obj is CloudV2Device device &&
             device.id == id &&
             device.ip_address == ip_address &&
             device.type == type &&
             device.version == version &&
             device.name == name &&
             device.notes == notes &&
             device.role == role &&
             device.location_id == location_id &&
             device.network_id == network_id;
    }

    /// <summary>
    /// The hash starts at 91 (13 * 7). Each of the nine fields then multiplies the running value by
    /// 7 and adds that field's hash. Overflow wraps in the default unchecked context.
    /// </summary>
    public override int GetHashCode()
    {
      // Every field here is a string; a null one gives 0.
      return ((((((((13 * 7 + (id?.GetHashCode() ?? 0)) * 7 + (ip_address?.GetHashCode() ?? 0)) * 7 + (type?.GetHashCode() ?? 0)) * 7 + (version?.GetHashCode() ?? 0)) * 7 + (name?.GetHashCode() ?? 0)) * 7 + (notes?.GetHashCode() ?? 0)) * 7 + (role?.GetHashCode() ?? 0)) * 7 + (location_id?.GetHashCode() ?? 0)) * 7 + (network_id?.GetHashCode() ?? 0);
    }
  }
}
