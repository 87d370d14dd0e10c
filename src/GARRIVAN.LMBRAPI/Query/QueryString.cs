namespace GARRIVAN.LMBRAPI.Query
{
  /// <summary>
  /// Builds the query part of a gateway route: "?a=1&amp;b=x" from the pairs whose value is not
  /// null, or an empty string when there are none.
  /// </summary>
  public static class QueryString
  {
    public static string Build(IEnumerable<KeyValuePair<string, string>> parameters)
    {
      var pairs = (parameters ?? Enumerable.Empty<KeyValuePair<string, string>>())
        .Where(p => p.Value != null)
        .Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value))
        .ToList();
      return pairs.Count == 0 ? string.Empty : "?" + string.Join("&", pairs);
    }

    public static string Build(params (string key, object value)[] parameters) =>
      Build(parameters.Select(p => new KeyValuePair<string, string>(p.key, p.value == null ? null : Convert.ToString(p.value, System.Globalization.CultureInfo.InvariantCulture))));
  }
}
