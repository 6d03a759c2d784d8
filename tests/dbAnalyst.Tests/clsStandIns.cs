using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using dbStandIns;

namespace dbAnalyst.Tests
{
    // The stand-ins of stubs/, started once in the tests' process: the SQL Server stand-in and the
    // Snowflake relay (to the PostgreSQL that stubs/postgres.sh started on PGPORT, 54320 unless set)
    internal static class clsStandIns
    {
        /// <summary>
        /// Static field initializers run before the static constructor body, so both ports are
        /// known by the time the servers start.
        /// </summary>
        public static readonly int SQLServerPort = FreePort();
        public static readonly int SnowflakePort = FreePort();

        static clsStandIns()
        {
            string stubs = Directory.GetCurrentDirectory();
            while (!Directory.Exists(Path.Combine(stubs, "stubs")))
                stubs = Path.GetDirectoryName(stubs);

            new clsTdsServer(SQLServerPort, Path.Combine(stubs, "stubs", "sqlserver")).Start();
            new clsPgRelay(SnowflakePort, int.Parse(Environment.GetEnvironmentVariable("PGPORT") ?? "54320")).Start();
        }

        public static string SQLServerLine(string name, string database)
        {
            return string.Format("{0} :: Data Source=localhost,{1};Initial Catalog={2};User ID=sa;Password=x;Encrypt=false", name, SQLServerPort, database);
        }

        public static string SnowflakeLine(string name, string database)
        {
            // Doubled braces are format escapes and yield Driver={PostgreSQL Unicode}.
            return string.Format("{0} :: Driver={{PostgreSQL Unicode}};Server=localhost;Port={1};Database={2};Uid=postgres;Pwd=x;Warehouse=local", name, SnowflakePort, database);
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }
    }
}
