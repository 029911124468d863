// Stand-in server program: starts the stand-in for the app's servers on 127.0.0.1.
// Usage: dotnet run --project stubs/Server -- stubs/Server/seed.json [--port 5080] [--user email] [--scope]
namespace BelveDex.StandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string strSeed = null, strUser = null;
            int intPort = 5080;
            bool blnScope = false;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port") intPort = int.Parse(args[++i]);
                else if (args[i] == "--user") strUser = args[++i];
                else if (args[i] == "--scope") blnScope = true;
                else strSeed = args[i];
            }
            if (strSeed == null)
            {
                Console.Error.WriteLine("usage: Server <seed.json> [--port N] [--user email] [--scope]");
                return 2;
            }
            using var server = StandInServer.Start(strSeed, intPort, strUser, blnProgram: true);
            server.SignIn(server.State.SignedInEmail, blnScope);
            Console.WriteLine("Stand-in server on " + server.BaseUrl + " (signed in: " + server.State.SignedInEmail + "); Ctrl+C to stop.");
            server.WaitForShutdown();
            return 0;
        }
    }
}
