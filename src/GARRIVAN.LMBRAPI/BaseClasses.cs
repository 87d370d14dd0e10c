/*
 * Defines the data shapes exchanged with a web API: network pans, devices, locations, scenes,
 * scheduled events, holidays, action-table rows and over-the-air update progress, plus one
 * string-to-number parsing helper. Most members are snake_case properties, and WebApiCoordinates
 * maps its JSON names with Newtonsoft attributes. WebApiSceneCategory, WebApiLocation,
 * LMBRActionObject and Scene override Equals and GetHashCode so that instances compare by field
 * values rather than by reference. They all combine hashes with the same seed-13, multiply-by-7
 * scheme.
 */
using GARRIVAN.DeviceTypes;
using System;
using System.Collections.Generic;

namespace GARRIVAN.LMBRAPI
{
  public class WebApiPan
  {
    /// <summary>
    /// A public field rather than a property; the copy constructor always resets it to false.
    /// </summary>
    public bool isSetToDefault = false;


    public string profile_name { get; set; }
    public UInt16 channel { get; set; }

    public int pan_id { get; set; }
    public String netkey { get; set; }


    public WebApiBacnetParams bacnet { get; set; }

		public WebApiPan()
		{
			bacnet = new WebApiBacnetParams();
		}

		/// <summary>
		/// Copies only channel, pan_id and bacnet, so profile_name and netkey stay null on the
		/// copy, and bacnet is the same WebApiBacnetParams object as the source, so changing one
		/// pan's bacnet changes both.
		/// </summary>
		public WebApiPan(WebApiPan o)
    {
			this.channel = o.channel;
			this.pan_id = o.pan_id;
			this.bacnet = o.bacnet;
      this.isSetToDefault = false;
		}
  }

  public class WebApiDevice
  {
    public string id { get; set; }
    public string name { get; set; }
    public string part_type { get; set; }
    public string role { get; set; }
    public string notes { get; set; }
    public string sw_version { get; set; }
    public string sw_build { get; set; }
    public string hw_version { get; set; } = "1";
    public string location_id { get; set; }
    public int? deleted { get; set; }
    
		public ulong? db_unix_time { get; set; }
		public ulong? unix_last_ping { get; set; }
    public ulong? now { get; set; }

    public int? signal_strength { get; set; }
    public int? hops { get; set; }

    /// <summary>
    /// Computed from id on every read through extension methods, not stored, so changing id changes
    /// both values.
    /// </summary>
    public string MacAddress => id.ConvertIPv6ToCloudMAC();
    public string DisplayID => id.ConvertIPv6ToDisplayID();

    /// <summary>
    /// Firmware is shown only when sw_version is neither null nor empty, and RSSI only when
    /// signal_strength has a value; for example, DisplayID "A1", part_type "switch", sw_version
    /// "2.1" and signal_strength -60 give "[A1] switch (f/w=2.1) RSSI: -60 dB".
    /// </summary>
    public string Display => $"[{DisplayID}] {part_type}" + ((sw_version != null && sw_version != String.Empty)?$" (f/w={sw_version})":"") + 
      ((signal_strength.HasValue)?$" RSSI: {signal_strength.Value} dB":"");
  }

  public class WebApiBacnetParams
  {
    public int port { get; set; }
    public int ipv4_nn { get; set; }

    public int ipv6_nn { get; set; }

    public int instance_number { get; set; }
  }

  public class WebApiCoordinates
  {
    /// <summary>
    /// The JSON keys are "lat" and "lon"; the C# names are longer.
    /// </summary>
    [Newtonsoft.Json.JsonProperty("lat")]
    public double latitude { get; set; }
    
    [Newtonsoft.Json.JsonProperty("lon")]
    public double longitude { get; set; }
    
  }

  public class WebApiScheduledEvent
  {
    public string name { get; set; }
    public string id { get; set; }

    public int linkID { get; set; }
    public string event_name { get; set; }

    public string time { get; set; }

    public int offset { get; set; }

    public int days { get; set; }


    public string custom_cron { get; set; }

    public string custom_cron_string { get; set; }

    public string enable { get; set; }

    public string location_id { get; set; }

    /// <summary>
    /// True when the text before the first ':' in event_name equals id, e.g. event_name "ev7:on"
    /// with id "ev7". A name with no colon makes Substring(0, -1) throw, and a null name throws on
    /// IndexOf; both are caught and give false.
    /// </summary>
    public bool IsStartEvent
    {
      get
      {
        try
        {
          return (id == event_name.Substring(0, event_name.IndexOf(':')));
        }
        catch (Exception)
        {
          return false;
        }
      }
    }
  }

  public class WebApiHolidaysResponse
  {
    public List<WebApiHoliday> custom_holidays { get; set; }

    public List<WebApiHoliday> default_holidays { get; set; }
      
  }

  public class WebApiHoliday
  {
    public string name { get; set; }

    public int id { get; set; }

    public int? day { get; set; }

    public int month { get; set; }

    public int? year { get; set; }

    public string enable { get; set; }
    public string ordinal { get; set; }
    public string occurrence_of_month { get; set; }
    public int? day_of_week { get; set; }

  }

  public class WebApiLocations
  { 
    public List<WebApiLocation> locations { get; set; }

	}

  public class WebApiSceneCategory
  {
    /// <summary>
    /// Public fields, not properties; every new instance gets a fresh GUID id and empty strings, so
    /// Equals and GetHashCode work without setup.
    /// </summary>
    public string id = Guid.NewGuid().ToString();
    public string parent_id = String.Empty;
    public string name = String.Empty;
    public string description = String.Empty;

    /// <summary>
    /// Equal only to another WebApiSceneCategory whose four fields all match; any other type or
    /// null gives false.
    /// </summary>
    override public bool Equals(object obj)
    {
      bool isSame = false;
      WebApiSceneCategory c = obj as WebApiSceneCategory;
      if(c!=null)
      {
        isSame = c.id == id && c.name == name && c.parent_id == parent_id && c.description == description;
      }

      return isSame;
    }

    /// <summary>
    /// Hashes the same four fields Equals compares, so equal categories hash the same; setting any
    /// field to null makes this throw NullReferenceException.
    /// </summary>
    public override int GetHashCode()
    {
      int hash = 13;
      hash = (hash * 7) + id.GetHashCode();
      hash = (hash * 7) + name.GetHashCode();
      hash = (hash * 7) + parent_id.GetHashCode();
      hash = (hash * 7) + description.GetHashCode();

      return hash;
    }
  }

  public class WebApiLocation
  {
    public string id { get; set; }

    public string name { get; set; }


    public string parent_id { get; set; }

    public int room_type { get; set; }

    /// <summary>
    /// Starts every string at empty so that GetHashCode, which calls GetHashCode on each string,
    /// does not throw on a fresh instance.
    /// </summary>
    public WebApiLocation()
    {
      id = "";
      name = "";
      parent_id = "";
      room_type = 0;
    }

    override public bool Equals(object obj)
    {
      bool isSame = false;
      WebApiLocation loc = obj as WebApiLocation;
      if (loc != null)
      {
        isSame = (loc.id == id && loc.name == name && loc.parent_id == parent_id && loc.room_type == room_type);
      }

      return isSame;
    }

    public override int GetHashCode()
    {
      int hash = 13;
      hash = (hash * 7) + id.GetHashCode();
      hash = (hash * 7) + name.GetHashCode();
      hash = (hash * 7) + parent_id.GetHashCode();
      hash = (hash * 7) + room_type.GetHashCode();

      return hash;
    }

  }

  /// <summary>
  /// Holds the helper that turns numeric text into a boxed int, double or float, falling back to
  /// the original string.
  /// </summary>
  public static class StringParsingExtensions
  {
    /// <summary>
    /// Tries int, then double, then float, each with sign, decimal point and exponent allowed and
    /// invariant culture. "1e3" gives int 1000; "1.5" overflows int and gives double 1.5;
    /// "3000000000" overflows int and gives a double; "abc" or " 5" fails every parse (no leading
    /// white space is allowed) and comes back as the same string. A null value throws
    /// ArgumentNullException, which is not caught.
    /// </summary>
    public static object TryParseExponentialNotation(this string value)
    {
      try
      {
        return Int32.Parse(value, System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowExponent, System.Globalization.CultureInfo.InvariantCulture);
      }
      catch (FormatException)
      { }
      catch (OverflowException)
      { }
      try
      {
        return Double.Parse(value, System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowExponent, System.Globalization.CultureInfo.InvariantCulture);
      }
      catch (FormatException)
      { }
      try
      {
        return Single.Parse(value, System.Globalization.NumberStyles.AllowLeadingSign | System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowExponent, System.Globalization.CultureInfo.InvariantCulture);
      }
      catch (OverflowException)
      { }
      catch (FormatException)
      { }

      return value;
    }
  }

  /// <summary>
  /// Every member is a string, including ones that read as flags or timestamps, so this class does
  /// no type conversion.
  /// </summary>
  public class DeviceInfo
  {
    public string id { get; set; }

    public string ip { get; set; }

    public string name { get; set; }

    public string version { get; set; }

    public string compile_time { get; set; }

    public string notes { get; set; }

    public string custom_name { get; set; }

    public string site_id { get; set; }

    public string is_assigned { get; set; }

    public string pass_fail { get; set; }

    public string role { get; set; }

    public string needs_c_to_p { get; set; }

    public string created_at { get; set; }
    public string updated_at { get; set; }

    public string location_id { get; set; }

  }

  public class FunctionAddresses
  {
    public List<DeviceSkill> functionList { get; set; }
  }
  public class DeviceSkill
  {
    public string address { get; set; }

    public string name { get; set; }

    public string node_id { get; set; }
  }

  public class LMBRActionObject
  {
    public string id { get; set; }
    public string ip_address { get; set; }

    public int table_row { get; set; }

    public int link_id { get; set; }

    public uint flag { get; set; }

    public uint flag_mask { get; set; }

    public string var_1 { get; set; }

    public ulong address { get; set; }

    public string saved { get; set; }

    public string name { get; set; }

    public int node_confirmed { get; set; }

    public string created_at { get; set; }

    public string updated_at { get; set; }

    /// <summary>
    /// Compares every property except created_at and updated_at, so two rows differing only in
    /// timestamps are equal.
    /// </summary>
    override public bool Equals(object obj)
    {
      bool isSame = false;
      LMBRActionObject a = obj as LMBRActionObject;
      if (a != null)
      {
        isSame = (a.id == this.id && a.ip_address == this.ip_address && a.table_row == this.table_row && a.link_id == this.link_id &&
            a.flag == this.flag && a.flag_mask == this.flag_mask && a.var_1 == this.var_1 &&
            a.address == this.address && a.saved == this.saved && a.name == this.name && a.node_confirmed == this.node_confirmed);
      }

      return isSame;
    }

    /// <summary>
    /// Uses the same fields as Equals; the string properties have no defaults, so this throws until
    /// id, ip_address, var_1, saved and name are all set.
    /// </summary>
    public override int GetHashCode()
    {
      int hash = 13;
      hash = (hash * 7) + id.GetHashCode();
      hash = (hash * 7) + ip_address.GetHashCode();
      hash = (hash * 7) + table_row.GetHashCode();
      hash = (hash * 7) + link_id.GetHashCode();
      hash = (hash * 7) + flag.GetHashCode();
      hash = (hash * 7) + flag_mask.GetHashCode();
      hash = (hash * 7) + var_1.GetHashCode();
      hash = (hash * 7) + address.GetHashCode();       
      hash = (hash * 7) + saved.GetHashCode();                  
      hash = (hash * 7) + name.GetHashCode();
      hash = (hash * 7) + node_confirmed.GetHashCode();

      return hash;
    }
  }

  public class TableListObject
  {
    public string index { get; set; }

    public string lId { get; set; }

    public string F { get; set; }

    public string FM { get; set; }

    public string Val { get; set; }

    public string aFun { get; set; }
  }

  public class OTAUpdateObject
  {
    public string OTAType { get; set; }
    public int PercentDone { get; set; }

    public string DeviceIP { get; set; }
  }

  public class OTAMulticastUpdateObject
  {
    public string OTAType { get; set; }
    public int PercentDone { get; set; }
    public string DeviceType { get; set; }	
    public int NumberDevices { get; set; }
  }

  public class MoveNetworkResult
  {
    public bool Moved { get; set; }
    public bool Rebooted { get; set; }
  }

  public class Scene
  {
    public string id { get; set; } = String.Empty;
    public string site_id { get; set; } = String.Empty;
    public int link_id { get; set; }
    public string name { get; set; } = String.Empty;
    public string location_id { get; set; } = String.Empty;
    public int active { get; set; }
    public int hidden { get; set; }
    public int bacnet_enabled { get; set; }
    public string description { get; set; } = String.Empty;

    public int display_index { get; set; }

    /// <summary>
    /// site_id is not compared, so scenes differing only in site are equal.
    /// </summary>
    override public bool Equals(object obj)
    {
      bool isSame = false;
      Scene s = obj as Scene;
      if (s != null)
      {
        isSame = (s.id == this.id && s.link_id == this.link_id && s.name == this.name &&
            s.location_id == this.location_id && s.active == this.active && s.hidden == this.hidden && s.bacnet_enabled == this.bacnet_enabled
            && s.description == this.description && s.display_index == this.display_index);
      }

      return isSame;
    }

    /// <summary>
    /// Hashes a subset of the fields Equals compares (location_id and site_id are left out), which
    /// keeps equal scenes hashing equally; the string defaults of String.Empty keep this from
    /// throwing on a new Scene.
    /// </summary>
    public override int GetHashCode()
    {
      int hash = 13;
      hash = (hash * 7) + id.GetHashCode();
      hash = (hash * 7) + link_id.GetHashCode();
      hash = (hash * 7) + name.GetHashCode();
      hash = (hash * 7) + active.GetHashCode();
      hash = (hash * 7) + hidden.GetHashCode();
      hash = (hash * 7) + bacnet_enabled.GetHashCode();
      hash = (hash * 7) + description.GetHashCode();
      hash = (hash * 7) + display_index.GetHashCode();

      return hash;
    }
  }

  /// <summary>
  /// Has no members, so applying it conveys only its presence on the target.
  /// </summary>
  public class LmbrWebSocketSubscribable : Attribute
  {
  }
}
