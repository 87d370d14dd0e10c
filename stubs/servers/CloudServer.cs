namespace StandInServers;

// The cloud services stand-in (issue 6 writes it).
public partial class CloudServer
{
    public static CloudServer Start(int port) => throw new NotImplementedException();
}
