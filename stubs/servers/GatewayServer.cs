namespace StandInServers;

// The wireless gateway stand-in (issue 4 writes it).
public partial class GatewayServer
{
    public static GatewayServer Start(int port, string devicesJsonPath) => throw new NotImplementedException();
}
