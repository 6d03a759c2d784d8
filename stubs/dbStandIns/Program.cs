// The stand-ins' program: serves the SQL Server stand-in or the Snowflake relay until it is stopped.
//   mono dbStandIns.exe sqlserver PORT DATAFOLDER   (one DATABASE.txt file a database)
//   mono dbStandIns.exe snowflake PORT POSTGRESPORT
using System;
using System.Threading;

namespace dbStandIns
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            if (args.Length == 3 && args[0] == "sqlserver")
            {
                new clsTdsServer(int.Parse(args[1]), args[2]).Start();
            }
            else if (args.Length == 3 && args[0] == "snowflake")
            {
                new clsPgRelay(int.Parse(args[1]), int.Parse(args[2])).Start();
            }
            else
            {
                Console.Error.WriteLine("usage: dbStandIns.exe sqlserver PORT DATAFOLDER | snowflake PORT POSTGRESPORT");
                Environment.Exit(2);
            }

            Console.WriteLine("{0} stand-in listening on localhost:{1}", args[0], args[1]);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
