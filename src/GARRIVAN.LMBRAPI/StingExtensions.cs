using System.Net;

namespace GARRIVAN.LMBRAPI
{
  /// <summary>
  /// A wireless device's IPv6 address ends in its 64-bit MAC with the universal/local bit
  /// flipped; these give that MAC back in the forms the callers compare.
  /// </summary>
  public static class StingExtensions
  {
    /// <summary>"fd00::212:4b00:a1b2:c3d4" gives "00:12:4B:00:A1:B2:C3:D4".</summary>
    public static string ConvertIPv6ToMAC(this string ipv6) => MacBytes(ipv6) is byte[] b ? string.Join(":", b.Select(x => x.ToString("X2"))) : ipv6;

    /// <summary>"fd00::212:4b00:a1b2:c3d4" gives "00124b00a1b2c3d4".</summary>
    public static string ConvertIPv6ToCloudMAC(this string ipv6) => MacBytes(ipv6) is byte[] b ? string.Concat(b.Select(x => x.ToString("x2"))) : ipv6;

    /// <summary>The last three bytes of the MAC, e.g. "B2C3D4".</summary>
    public static string ConvertIPv6ToDisplayID(this string ipv6) => MacBytes(ipv6) is byte[] b ? string.Concat(b.Skip(5).Select(x => x.ToString("X2"))) : ipv6;

    private static byte[] MacBytes(string ipv6)
    {
      if (ipv6 == null || !IPAddress.TryParse(ipv6, out var address) || address.AddressFamily != System.Net.Sockets.AddressFamily.InterNetworkV6)
        return null;
      var mac = address.GetAddressBytes().Skip(8).ToArray();
      mac[0] ^= 0x02;
      return mac;
    }
  }
}
