// Stand-in for the payment service that Sage.PI.Client calls: the console host of PaymentService.
// Usage: PIServer.exe <port>. Type "rotate" to have every account asked to rotate its signing key
// on its next signed call, "quit" to stop.
using System;
using System.Threading;

namespace PIServer
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: PIServer.exe <port>");
                return 1;
            }

            using (var service = new PaymentService(port))
            {
                service.Start();
                Console.WriteLine("Payment service stand-in listening on " + service.BaseAddress);
                Console.WriteLine("Type 'rotate' to ask every account to rotate its signing key, 'quit' to stop.");
                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                {
                    if (line.Trim() == "rotate")
                    {
                        service.AskKeyRotation();
                    }
                }
                if (line == null)
                {
                    // No console input (started in the background): serve until killed.
                    Thread.Sleep(Timeout.Infinite);
                }
            }
            return 0;
        }
    }
}
