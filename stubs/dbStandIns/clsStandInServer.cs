// What the stand-ins share: a listener on localhost that serves each client on a thread of its own.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace dbStandIns
{
    public abstract class clsStandInServer
    {
        #region Private Fields

        private TcpListener _listener;

        #endregion Private Fields

        #region Public Constructors

        protected clsStandInServer(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
        }

        #endregion Public Constructors

        #region Public Methods

        public void Start()
        {
            _listener.Start();
            Thread thread = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }

        #endregion Public Methods

        #region Protected Methods

        protected abstract void Serve(TcpClient client);

        protected static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] buffer = new byte[count];
            for (int read = 0; read < count; )
            {
                int n = stream.Read(buffer, read, count - read);
                if (n == 0)
                {
                    throw new EndOfStreamException();
                }
                read += n;
            }
            return buffer;
        }

        #endregion Protected Methods
    }
}
