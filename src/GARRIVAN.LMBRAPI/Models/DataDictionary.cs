namespace GARRIVAN.LMBRAPI
{
  /// <summary>
  /// A device's parameters as the gateway reports them, one entry per parameter index.
  /// </summary>
  public class DataDictionary : List<ParameterEntry>
  {
    /// <summary>
    /// The value at a parameter index, or null when the index is missing. Setting adds the entry
    /// when it is not there yet.
    /// </summary>
    public string this[int index]
    {
      get => GetEntryByIndex(index.ToString())?.Value;
      set
      {
        var entry = GetEntryByIndex(index.ToString());
        if (entry == null)
          Add(new ParameterEntry() { Index = index.ToString(), Value = value });
        else
          entry.Value = value;
      }
    }

    public ParameterEntry GetEntryByName(string name) => this.FirstOrDefault(e => e.Name == name);

    public ParameterEntry GetEntryByIndex(string index) => this.FirstOrDefault(e => e.Index == index);
  }

  /// <summary>
  /// One parameter; on the wire an object with the keys index, name, value and unit.
  /// </summary>
  public class ParameterEntry : Dictionary<string, string>
  {
    public string Index { get => Get("index"); set => this["index"] = value; }
    public string Name { get => Get("name"); set => this["name"] = value; }
    public string Value { get => Get("value"); set => this["value"] = value; }
    public string Unit { get => Get("unit"); set => this["unit"] = value; }

    private string Get(string key) => TryGetValue(key, out var v) ? v : null;
  }
}
