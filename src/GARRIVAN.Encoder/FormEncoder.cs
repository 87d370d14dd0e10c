using System.Net.Http;

namespace GARRIVAN.Encoder
{
  /// <summary>
  /// Turns the settable public properties and fields of a model, or name/value pairs, into a
  /// form-urlencoded request body, the form the gateway takes. Null values are sent empty, bools
  /// as 1 or 0, enums as numbers, anything else that is not a number or text as JSON.
  /// </summary>
  public static class FormEncoder
  {
    public static FormUrlEncodedContent Form(object model)
    {
      var values = new List<KeyValuePair<string, string>>();
      foreach (var p in model.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0))
        values.Add(Pair(p.Name, p.GetValue(model)));
      foreach (var f in model.GetType().GetFields())
        values.Add(Pair(f.Name, f.GetValue(model)));
      return new FormUrlEncodedContent(values);
    }

    public static FormUrlEncodedContent Form(params (string name, object value)[] values) =>
      new FormUrlEncodedContent(values.Select(v => Pair(v.name, v.value)));

    private static KeyValuePair<string, string> Pair(string name, object value) =>
      new KeyValuePair<string, string>(name, value switch
      {
        null => string.Empty,
        bool b => b ? "1" : "0",
        string s => s,
        Enum e => Convert.ToInt64(e).ToString(),
        IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
        _ => Newtonsoft.Json.JsonConvert.SerializeObject(value),
      });
  }
}
