/*
 * Wraps either a data channel group or a data channel as a table row. The data id and data source
 * columns read from the channel, so a group row yields null for both.
 */
using CentralServer;
using Garvanex.Shell.Data;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.TableViews.Configuration.DataChannels
{
    public class DataChannelsTableItem : ResourceTableItem
    {
        public DataChannelsTableItem(DataChannelGroup dataChannelGroup)
            : base(dataChannelGroup)
        {
        }

        public DataChannelsTableItem(DataChannel dataChannel)
            : base(dataChannel)
        {
        }

        public string DataId => (Resource as DataChannel)?.DataId;

        public int? DataSourceId => (Resource as DataChannel)?.ParentId;
    }
}
