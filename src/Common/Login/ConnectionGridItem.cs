using System.ComponentModel;
using System.Net;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// A row of the connections grid over one <see cref="Shell.ConnectionData"/>; the row shows
    /// what the connection holds when it is read, so after an edit RaisePropertyChanged refreshes it.
    /// </summary>
    public class ConnectionGridItem : INotifyPropertyChanged
    {
        public ConnectionGridItem(ConnectionData connectionData)
        {
            ConnectionData = connectionData;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public ConnectionData ConnectionData { get; }

        /// <summary>
        /// The connection's name in bold, followed by where it leads: the host of a direct
        /// connection, the server of a cloud one.
        /// </summary>
        public string HtmlDisplayName
        {
            get
            {
                var target = ConnectionData.ConnectionType == ConnectionType.Cloud ? ConnectionData.ServerName : ConnectionData.Host;
                var name = string.IsNullOrEmpty(ConnectionData.Name) ? target : ConnectionData.Name;
                if (string.IsNullOrEmpty(target) || target == name)
                {
                    return "<b>" + WebUtility.HtmlEncode(name) + "</b>";
                }

                return "<b>" + WebUtility.HtmlEncode(name) + "</b> (" + WebUtility.HtmlEncode(target) + ")";
            }
        }

        /// <summary>
        /// Announces that every property may have changed.
        /// </summary>
        public void RaisePropertyChanged()
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(string.Empty));
        }

        public override string ToString()
        {
            return string.IsNullOrEmpty(ConnectionData.Name) ? ConnectionData.Host : ConnectionData.Name;
        }
    }
}
