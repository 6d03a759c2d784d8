// Stand-in for Snowflake, which can't be had here: a relay in front of PostgreSQL. It passes
// PostgreSQL's wire protocol both ways between a client (psqlODBC) and PostgreSQL, but replaces
// Snowflake's "show views" statement, in a simple Query or an extended-protocol Parse, with a
// query of information_schema.views that returns schema_name, name and text for every schema
// other than PostgreSQL's own.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace dbStandIns
{
    public class clsPgRelay : clsStandInServer
    {
        #region Private Fields

        private const string SHOW_VIEWS_SQL =
            "select table_schema as schema_name, table_name as name, view_definition as text " +
            "from information_schema.views " +
            "where table_schema not in ('pg_catalog', 'information_schema') order by 1, 2";

        private int _postgresPort;

        #endregion Private Fields

        #region Public Constructors

        public clsPgRelay(int port, int postgresPort) : base(port)
        {
            _postgresPort = postgresPort;
        }

        #endregion Public Constructors

        #region Private Methods

        protected override void Serve(TcpClient client)
        {
            using (client)
            using (TcpClient server = new TcpClient())
            {
                try
                {
                    server.Connect(IPAddress.Loopback, _postgresPort);
                    NetworkStream clientStream = client.GetStream();
                    NetworkStream serverStream = server.GetStream();

                    new Thread(() =>
                    {
                        try
                        {
                            serverStream.CopyTo(clientStream);
                        }
                        catch (IOException)
                        {
                        }
                        catch (ObjectDisposedException)
                        {
                        }
                        client.Close();
                    }) { IsBackground = true }.Start();

                    RelayClientMessages(clientStream, serverStream);
                }
                catch (IOException)
                {
                }
                catch (SocketException)
                {
                }
            }
        }

        // Startup messages (length, then body) come first; then typed messages (type, length, body)
        private static void RelayClientMessages(Stream clientStream, Stream serverStream)
        {
            bool isStartup = true;
            while (true)
            {
                byte[] type = isStartup ? new byte[0] : ReadExactly(clientStream, 1);
                byte[] length = ReadExactly(clientStream, 4);
                byte[] body = ReadExactly(clientStream, ReadInt32(length, 0) - 4);

                if (isStartup)
                {
                    int code = ReadInt32(body, 0);
                    isStartup = (code == 80877103 || code == 80877104);
                }
                else if (type[0] == 'Q' || type[0] == 'P')
                {
                    body = ReplaceShowViews(body, type[0] == 'P' ? Array.IndexOf(body, (byte)0) + 1 : 0);
                    length = new byte[] { (byte)((body.Length + 4) >> 24), (byte)((body.Length + 4) >> 16), (byte)((body.Length + 4) >> 8), (byte)(body.Length + 4) };
                }

                serverStream.Write(type, 0, type.Length);
                serverStream.Write(length, 0, 4);
                serverStream.Write(body, 0, body.Length);
                serverStream.Flush();
            }
        }

        // The query is the null-terminated string at offset
        private static byte[] ReplaceShowViews(byte[] body, int offset)
        {
            int end = Array.IndexOf(body, (byte)0, offset);
            string query = Encoding.UTF8.GetString(body, offset, end - offset);
            // Only the bare statement is rewritten, with any surrounding spaces and trailing
            // semicolons; forms such as SHOW VIEWS LIKE or SHOW VIEWS IN SCHEMA reach PostgreSQL
            // unchanged.
            if (!query.Trim().TrimEnd(';').Trim().Equals("show views", StringComparison.OrdinalIgnoreCase))
            {
                return body;
            }

            MemoryStream replaced = new MemoryStream();
            replaced.Write(body, 0, offset);
            byte[] sql = Encoding.UTF8.GetBytes(SHOW_VIEWS_SQL);
            replaced.Write(sql, 0, sql.Length);
            replaced.Write(body, end, body.Length - end);
            return replaced.ToArray();
        }

        private static int ReadInt32(byte[] bytes, int offset)
        {
            return (bytes[offset] << 24) | (bytes[offset + 1] << 16) | (bytes[offset + 2] << 8) | bytes[offset + 3];
        }

        #endregion Private Methods
    }
}
