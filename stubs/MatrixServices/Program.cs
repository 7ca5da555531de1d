/*
 * STAND-IN, not the company's web services: starts the stand-in on http://localhost:PORT/.
 *   mono MatrixServices.exe [--port N] [--data FILE]
 * The port defaults to 4190 (the clients' default Urls name it), the data file to data.xml beside
 * the program. It runs until stopped (Ctrl+C).
 */
using System;
using System.Threading;

namespace MatrixServices
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 4190;
            string data = Store.DefaultDataFile;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length)
                    port = int.Parse(args[++i]);
                else if (args[i] == "--data" && i + 1 < args.Length)
                    data = args[++i];
                else
                {
                    Console.Error.WriteLine("usage: MatrixServices.exe [--port N] [--data FILE]");
                    return 2;
                }
            }

            Store store = new Store(data);
            if (!store.Loaded)
                Console.WriteLine("data file {0} not loaded: {1}", data, store.LoadError);
            StandInServer server = new StandInServer(store, port, Console.Out);
            server.Start();
            Console.WriteLine("Stand-in of the Matrix web services on {0} (data: {1}); Ctrl+C stops it.", server.Url, data);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
