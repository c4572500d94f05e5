using System;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    /// <summary>
    /// Relays raw bytes from a data source to DataReceived subscribers. Handlers run synchronously
    /// on the thread that calls OnReceivedData.
    /// </summary>
    public class DataSourceDataReceiverHandler : IDataSourceDataReceiverHandler
    {
        public void OnReceivedData(int dataSourceId, byte[] byteArray)
        {
            DataReceivedEventArgs eventArgs = new DataReceivedEventArgs(dataSourceId, byteArray);
            OnDataReceived(eventArgs);
        }

        public event EventHandler<DataReceivedEventArgs> DataReceived;

        protected virtual void OnDataReceived(DataReceivedEventArgs e)
        {
            // The local copy keeps an unsubscribe between the null check and the call from causing
            // a null dereference.
            EventHandler<DataReceivedEventArgs> dataReceived = DataReceived;
            dataReceived?.Invoke(this, e);
        }

        public class DataReceivedEventArgs : EventArgs
        {
            public DataReceivedEventArgs(int dataSourceId, byte[] byteArray)
            {
                DataSourceId = dataSourceId;
                // The array is stored without copying, so handlers share it with the caller.
                Data = byteArray;
            }

            /// <summary>
            /// Gets the received data for this event.
            /// </summary>
            /// <value>The received data.</value>
            public byte[] Data { get; private set; }

            /// <summary>
            /// Gets the id of the data source that sent the data.
            /// </summary>
            /// <value>The data source id.</value>
            public int DataSourceId { get; private set; }
        }
    }
}
