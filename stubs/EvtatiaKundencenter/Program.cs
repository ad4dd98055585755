// Stand-in for the Evtatia customer center: starts KundencenterStandIn on 127.0.0.1 until Enter is pressed.
// Usage: dotnet run --project stubs/EvtatiaKundencenter -f net8.0 -- [port] [password] [data folder]
using System;
using System.IO;

namespace Finanzplaner.Stubs.Evtatia
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8732;
            string passwort = args.Length > 1 ? args[1] : "geheim";
            string daten = args.Length > 2 ? args[2] : Path.Combine(Environment.CurrentDirectory, "evtatia-daten");
            using (var standIn = new KundencenterStandIn(port, passwort, daten))
            {
                standIn.Start();
                Console.WriteLine("Evtatia stand-in, web service: " + standIn.ServiceUrl);
                Console.WriteLine("browser page: " + standIn.BrowserUrl);
                Console.WriteLine("customers and persons: " + daten + "   Enter ends it.");
                Console.ReadLine();
            }
            return 0;
        }
    }
}
