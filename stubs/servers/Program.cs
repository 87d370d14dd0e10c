// Stand-in servers: a plain stand-in of the wireless gateway's web API and of the cloud services,
// on 127.0.0.1, kept in memory. Not the real devices or services.
//   GARRIVAN.StandInServers.exe [--gateway PORT DEVICES.json] [--cloud PORT]
namespace StandInServers;

public static class Program
{
    public static void Main(string[] args)
    {
        for (int i = 0; i < args.Length; i++)
        {
            switch (args[i])
            {
                case "--gateway":
                    GatewayServer.Start(int.Parse(args[++i]), args[++i]);
                    break;
                case "--cloud":
                    CloudServer.Start(int.Parse(args[++i]));
                    break;
            }
        }

        Console.WriteLine("Stand-in servers running; Ctrl+C to stop.");
        Thread.Sleep(Timeout.Infinite);
    }
}
