// Starts the two stand-ins of this small exe: the local cloud print component (a WebSocket server
// on ws://127.0.0.1:13528, the address the screens name) and the carrier's waybill API (HTTP on
// loopback). Arguments: --spool <folder> (root of the printers' spool folders; also holds the
// carrier's counter file) and --carrier <url> (default http://127.0.0.1:13529/waybill).
using System;
using System.IO;
using System.Threading;
using WebSocketSharp.Server;

namespace CloudPrint
{
    static class Program
    {
        public static string SpoolRoot;

        static int Main(string[] args)
        {
            SpoolRoot = Path.Combine(Environment.CurrentDirectory, "Spool");
            string carrierUrl = "http://127.0.0.1:13529/waybill";
            for (int i = 0; i < args.Length; i += 2)
            {
                if (i + 1 < args.Length && args[i] == "--spool")
                {
                    SpoolRoot = Path.GetFullPath(args[i + 1]);
                }
                else if (i + 1 < args.Length && args[i] == "--carrier")
                {
                    carrierUrl = args[i + 1];
                }
                else
                {
                    Console.Error.WriteLine("usage: CloudPrint.exe [--spool <folder>] [--carrier <url>]");
                    return 2;
                }
            }
            Directory.CreateDirectory(SpoolRoot);

            WebSocketServer server = new WebSocketServer("ws://127.0.0.1:13528");
            server.ReuseAddress = true;
            server.AddWebSocketService<PrintService>("/");
            server.Start();
            Console.WriteLine("cloud print component on ws://127.0.0.1:13528, spool " + SpoolRoot);

            Carrier carrier = new Carrier(carrierUrl, Path.Combine(SpoolRoot, "waybill-counter.txt"));
            carrier.Start();
            Console.WriteLine("carrier on " + carrierUrl);

            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
