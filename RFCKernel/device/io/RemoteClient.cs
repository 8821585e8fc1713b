using System;
using System.Net.Sockets;

namespace RFCKernel.device.io {
    /// <summary>
    /// A TCP connection to a remote host, opened by the constructor.
    /// </summary>
    public class RemoteClient {
        private TcpClient client;

        public RemoteClient(String host, int port) {
            client = new TcpClient(host, port);
        }

        public Boolean Connected {
            get { return client.Client != null && client.Connected; }
        }

        public void Disconnect() {
            client.Close();
        }
    }
}
