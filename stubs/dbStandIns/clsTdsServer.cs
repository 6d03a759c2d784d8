// Stand-in for SQL Server, which can't be had here: not a database engine. It speaks enough of
// TDS 7.4 (facts from the public MS-TDS document) for System.Data.SqlClient to log in without
// TLS and run a batch, and answers every batch with the result sets read from the data file of
// the login's database (DATAFOLDER/DATABASE.txt). An unknown database is refused at login.
//
// Data file: "--" lines are comments; a line "result NAME:TYPE|NAME:TYPE|..." (TYPE int, bit or
// nvarchar) starts a result set; each following line is a row of "|"-separated values, where
// NULL is a null and \n a line break.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace dbStandIns
{
    public class clsTdsServer : clsStandInServer
    {
        #region Private Fields

        private const byte PACKET_SQL_BATCH = 0x01;
        private const byte PACKET_REPLY = 0x04;
        private const byte PACKET_LOGIN7 = 0x10;
        private const byte PACKET_PRELOGIN = 0x12;
        private const int PACKET_SIZE = 4096;

        private string _dataFolder;

        #endregion Private Fields

        #region Public Constructors

        public clsTdsServer(int port, string dataFolder) : base(port)
        {
            _dataFolder = dataFolder;
        }

        #endregion Public Constructors

        #region Private Methods

        protected override void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    byte type;
                    byte[] body = ReadMessage(stream, out type);
                    if (type != PACKET_PRELOGIN)
                    {
                        return;
                    }
                    WriteMessage(stream, PreLoginResponse());

                    body = ReadMessage(stream, out type);
                    if (type != PACKET_LOGIN7)
                    {
                        return;
                    }
                    // The login's user name and password are never read, so any credentials are
                    // accepted, unlike SQL Server, which checks them; an empty database name is
                    // refused here, where SQL Server would use the login's default database.
                    string database = Encoding.Unicode.GetString(body, BitConverter.ToUInt16(body, 68), 2 * BitConverter.ToUInt16(body, 70));
                    string fileName = Path.Combine(_dataFolder, database.ToLower() + ".txt");
                    if (database.Length == 0 || !File.Exists(fileName))
                    {
                        WriteMessage(stream, LoginError(database));
                        return;
                    }
                    WriteMessage(stream, LoginAck(database));

                    while (true)
                    {
                        body = ReadMessage(stream, out type);
                        // Every batch gets all result sets of the data file, whatever its text.
                        // Messages of other types, such as RPC requests or attention signals, get
                        // no reply, whereas SQL Server answers them.
                        if (type == PACKET_SQL_BATCH)
                        {
                            WriteMessage(stream, ResultSets(File.ReadAllLines(fileName)));
                        }
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        // A message may span packets: read them up to the one with the end-of-message status bit
        private static byte[] ReadMessage(Stream stream, out byte type)
        {
            MemoryStream body = new MemoryStream();
            byte[] header;
            do
            {
                header = ReadExactly(stream, 8);
                int length = (header[2] << 8) | header[3];
                byte[] data = ReadExactly(stream, length - 8);
                body.Write(data, 0, data.Length);
            }
            while ((header[1] & 0x01) == 0);

            type = header[0];
            return body.ToArray();
        }

        // Replies go out in packets of at most PACKET_SIZE bytes
        private static void WriteMessage(Stream stream, byte[] body)
        {
            byte packetId = 1;
            int offset = 0;
            do
            {
                int count = Math.Min(PACKET_SIZE - 8, body.Length - offset);
                bool isLast = offset + count == body.Length;
                int length = count + 8;
                byte[] header = { PACKET_REPLY, (byte)(isLast ? 0x01 : 0x00), (byte)(length >> 8), (byte)length, 0x00, 0x33, packetId++, 0x00 };
                stream.Write(header, 0, 8);
                stream.Write(body, offset, count);
                offset += count;
            }
            while (offset < body.Length);
            stream.Flush();
        }

        // Options VERSION, ENCRYPTION (NOT_SUP: no TLS), INSTOPT and MARS (off)
        private static byte[] PreLoginResponse()
        {
            // ENCRYPTION is fixed at NOT_SUP whatever the client asks, whereas SQL Server can
            // negotiate TLS.
            byte[][] options = { new byte[] { 0x0F, 0x00, 0x07, 0xD0, 0x00, 0x00 }, new byte[] { 0x02 }, new byte[] { 0x00 }, new byte[] { 0x00 } };
            byte[] tokens = { 0x00, 0x01, 0x02, 0x04 };
            MemoryStream body = new MemoryStream();
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                body.Write(new byte[] { tokens[i], (byte)(offset >> 8), (byte)offset, 0x00, (byte)options[i].Length }, 0, 5);
                offset += options[i].Length;
            }
            body.WriteByte(0xFF);
            foreach (byte[] option in options)
            {
                body.Write(option, 0, option.Length);
            }
            return body.ToArray();
        }

        // ENVCHANGE (database), LOGINACK (TDS 7.4) and DONE
        private static byte[] LoginAck(string database)
        {
            // Only the database change is reported; SQL Server's login reply also carries other
            // ENVCHANGE tokens, such as packet size, language and collation.
            BinaryWriter envChange = new BinaryWriter(new MemoryStream());
            envChange.Write((byte)0x01);
            WriteBVarChar(envChange, database);
            WriteBVarChar(envChange, "master");

            BinaryWriter loginAck = new BinaryWriter(new MemoryStream());
            loginAck.Write(new byte[] { 0x01, 0x74, 0x00, 0x00, 0x04 });
            WriteBVarChar(loginAck, "dbStandIns");
            loginAck.Write(new byte[] { 0x0F, 0x00, 0x07, 0xD0 });

            BinaryWriter writer = new BinaryWriter(new MemoryStream());
            WriteToken(writer, 0xE3, envChange);
            WriteToken(writer, 0xAD, loginAck);
            writer.Write(Done(0x0000, 0, 0));
            return ((MemoryStream)writer.BaseStream).ToArray();
        }

        // ERROR 4060 and DONE with the error bit, as a server answers a login to an unknown database
        private static byte[] LoginError(string database)
        {
            BinaryWriter error = new BinaryWriter(new MemoryStream());
            error.Write(4060);
            error.Write((byte)1);
            error.Write((byte)11);
            string message = string.Format("Cannot open database \"{0}\" requested by the login. The login failed.", database);
            error.Write((ushort)message.Length);
            error.Write(Encoding.Unicode.GetBytes(message));
            WriteBVarChar(error, "dbStandIns");
            WriteBVarChar(error, string.Empty);
            error.Write(1);

            BinaryWriter writer = new BinaryWriter(new MemoryStream());
            WriteToken(writer, 0xAA, error);
            writer.Write(Done(0x0002, 0, 0));
            return ((MemoryStream)writer.BaseStream).ToArray();
        }

        private static byte[] Done(ushort status, ushort command, long rowCount)
        {
            BinaryWriter writer = new BinaryWriter(new MemoryStream());
            writer.Write((byte)0xFD);
            writer.Write(status);
            writer.Write(command);
            writer.Write(rowCount);
            return ((MemoryStream)writer.BaseStream).ToArray();
        }

        private static void WriteToken(BinaryWriter writer, byte token, BinaryWriter data)
        {
            byte[] bytes = ((MemoryStream)data.BaseStream).ToArray();
            writer.Write(token);
            writer.Write((ushort)bytes.Length);
            writer.Write(bytes);
        }

        private static void WriteBVarChar(BinaryWriter writer, string value)
        {
            writer.Write((byte)value.Length);
            writer.Write(Encoding.Unicode.GetBytes(value));
        }

        // Each result set of the data file as COLMETADATA, ROW ... and DONE
        private static byte[] ResultSets(string[] lines)
        {
            BinaryWriter writer = new BinaryWriter(new MemoryStream());
            List<string> types = null;
            int rowCount = 0;

            foreach (string line in lines)
            {
                if (line.Trim().Length == 0 || line.StartsWith("--"))
                {
                    continue;
                }

                if (line.StartsWith("result "))
                {
                    if (types != null)
                    {
                        writer.Write(Done(0x0011, 0xC1, rowCount));
                    }
                    types = new List<string>();
                    rowCount = 0;
                    string[] columns = line.Substring(7).Split('|');
                    writer.Write((byte)0x81);
                    writer.Write((ushort)columns.Length);
                    foreach (string column in columns)
                    {
                        string[] nameType = column.Split(':');
                        types.Add(nameType[1].Trim());
                        writer.Write(0);
                        writer.Write((ushort)0x0001);
                        if (types[types.Count - 1] == "int")
                        {
                            writer.Write(new byte[] { 0x26, 0x04 });
                        }
                        else if (types[types.Count - 1] == "bit")
                        {
                            writer.Write(new byte[] { 0x68, 0x01 });
                        }
                        else
                        {
                            // Every nvarchar column is declared with the same fixed maximum length
                            // and collation, whereas SQL Server reports each column's own.
                            writer.Write(new byte[] { 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34 });
                        }
                        WriteBVarChar(writer, nameType[0].Trim());
                    }
                    continue;
                }

                string[] values = line.Split('|');
                writer.Write((byte)0xD1);
                for (int i = 0; i < types.Count; i++)
                {
                    string value = values[i];
                    if (value == "NULL")
                    {
                        writer.Write(types[i] == "nvarchar" ? new byte[] { 0xFF, 0xFF } : new byte[] { 0x00 });
                    }
                    else if (types[i] == "int")
                    {
                        writer.Write((byte)4);
                        writer.Write(int.Parse(value));
                    }
                    else if (types[i] == "bit")
                    {
                        writer.Write((byte)1);
                        writer.Write((byte)(value == "1" ? 1 : 0));
                    }
                    else
                    {
                        byte[] text = Encoding.Unicode.GetBytes(value.Replace("\\n", "\n"));
                        writer.Write((ushort)text.Length);
                        writer.Write(text);
                    }
                }
                rowCount++;
            }

            writer.Write(Done(0x0010, 0xC1, rowCount));
            return ((MemoryStream)writer.BaseStream).ToArray();
        }

        #endregion Private Methods
    }
}
