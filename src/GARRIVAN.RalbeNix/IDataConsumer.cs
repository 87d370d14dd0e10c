namespace GARRIVAN.RalbeNix
{
    /// <summary>
    /// Data calls of a cloud client, gathered by ICloudConsumer; the code makes none of them.
    /// </summary>
    public interface IDataConsumer
    {
    }
}
