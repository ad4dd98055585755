// Stand-in for the update server: starts UpdateServerStandIn on 127.0.0.1 until Enter is pressed.
// Usage: dotnet run --project stubs/UpdateServer -f net8.0 -- [port] [setup folder]
using System;
using System.IO;

namespace Finanzplaner.Stubs.Update
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8733;
            string setups = args.Length > 1 ? args[1] : Path.Combine(Environment.CurrentDirectory, "update-setups");
            using (var standIn = new UpdateServerStandIn(port, setups))
            {
                standIn.Start();
                Console.WriteLine("Update stand-in, script: " + standIn.UpdateScriptUrl);
                Console.WriteLine("downloads: " + standIn.DownloadUrl + "   setups: " + setups);
                Console.WriteLine("Enter ends it.");
                Console.ReadLine();
            }
            return 0;
        }
    }
}
