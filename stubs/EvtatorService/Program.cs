// Stand-in for the Evtator service: starts EvtatorStandIn on 127.0.0.1 until Enter is pressed.
// Usage: dotnet run --project stubs/EvtatorService -f net8.0 -- [port] [data folder] [setup folder]
using System;
using System.IO;

namespace Finanzplaner.Stubs.Evtator
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
            string daten = args.Length > 1 ? args[1] : Path.Combine(Environment.CurrentDirectory, "evtator-daten");
            string setups = args.Length > 2 ? args[2] : Path.Combine(Environment.CurrentDirectory, "evtator-setups");
            using (var standIn = new EvtatorStandIn(port, daten, setups))
            {
                standIn.Start();
                Console.WriteLine("Evtator stand-in: " + standIn.ServiceUrl);
                Console.WriteLine("Tickets/statistics: " + daten + "   setups: " + setups);
                Console.WriteLine("Enter ends it.");
                Console.ReadLine();
            }
            return 0;
        }
    }
}
