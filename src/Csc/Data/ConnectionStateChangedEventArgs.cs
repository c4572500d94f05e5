/*
 * Carries a connection's new state together with the state it left, so a handler can react to the
 * transition and not only to where it ended.
 */
using System;

namespace Csc.Data
{
    public class ConnectionStateChangedEventArgs : EventArgs
    {
        public ConnectionStateChangedEventArgs(ConnectionState connectionState, ConnectionState previousState)
        {
            ConnectionState = connectionState;
            PreviousState = previousState;
        }

        public ConnectionState ConnectionState { get; }

        public ConnectionState PreviousState { get; }
    }
}
