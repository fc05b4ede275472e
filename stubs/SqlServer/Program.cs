// Stand-in for Microsoft SQL Server, for development and CI on machines where SQL Server can't
// run. It listens on 127.0.0.1, speaks the part of the TDS protocol that System.Data.SqlClient
// uses, and keeps each database as one SQLite file in a data folder, translating the T-SQL it
// receives into SQLite's dialect.
//
// Usage: SqlServer [port] [dataFolder] [user] [password]
//        (defaults: 1433, ./sqlserver-data, sa, and the password from SQLSERVER_PASSWORD)
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public const string Version = "Microsoft SQL Server stand-in 16.0 (SQLite-backed)";

        public static int Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
            string dataDir = args.Length > 1 ? args[1] : "sqlserver-data";
            string user = args.Length > 2 ? args[2] : "sa";
            string password = args.Length > 3 ? args[3] : Environment.GetEnvironmentVariable("SQLSERVER_PASSWORD");
            if (string.IsNullOrEmpty(password))
            {
                Console.Error.WriteLine("usage: SqlServer [port] [dataFolder] [user] password  (or set SQLSERVER_PASSWORD)");
                return 2;
            }
            var catalog = new Catalog(dataDir);
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, data in {System.IO.Path.GetFullPath(dataDir)}");
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                var server = new TdsServer(client, catalog, user, password);
                new Thread(server.Run) { IsBackground = true }.Start();
            }
        }
    }
}
