/*
 * Holds an optional remote client, and IsRemoteConnected is false while RemoteClient is null.
 */
using System;
using RFCKernel.device.io;

namespace RFCKernel.session {
    public class Session {
        public RemoteClient RemoteClient { get; set; }

        public Boolean IsRemoteConnected {
            get { return RemoteClient != null && RemoteClient.Connected; }
        }
    }
}
