namespace GARRIVAN.Bacnet;

/// <summary>
/// Service numbers of the private transfers that carry the IRB tunnel: IrbConnect carries IRB
/// frames both ways, IrbClose ends the IRB session.
/// </summary>
public enum ServiceNumber : uint
{
    IrbConnect = 1,
    IrbClose = 2,
}
