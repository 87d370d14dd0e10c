namespace GARRIVAN.Domain;

/// <summary>
/// The site the project belongs to in the cloud, known by its id.
/// </summary>
public class Site
{
    internal Site(string id)
    {
        Id = id;
    }

    public string Id { get; }
}
