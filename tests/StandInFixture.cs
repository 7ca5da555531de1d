using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using MatrixServices;

namespace Elsazo.Tests
{
    /// <summary>
    /// The stand-in web services (stubs/MatrixServices) started in-process on a free loopback port,
    /// with a fresh store of its data file; the proxies are called with its URLs.
    /// </summary>
    public sealed class StandInFixture : IDisposable
    {
        public readonly StandInServer Server;

        public StandInFixture()
        {
            Server = new StandInServer( new Store( Store.DefaultDataFile ), FreePort(), TextWriter.Null );
            Server.Start();
        }

        public Store Store { get { return Server.Store; } }

        public string Url( string service )
        {
            return Server.Url + service + ".asmx";
        }

        /// <summary>
        /// A loopback port nothing listens on.
        /// </summary>
        public static int FreePort()
        {
            TcpListener listener = new TcpListener( IPAddress.Loopback, 0 );
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        public static string DeadUrl( string service )
        {
            return "http://localhost:" + FreePort() + "/" + service + ".asmx";
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }
}
