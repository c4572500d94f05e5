/*
 * Wraps a server SharedChannel as a table row and derives two display values from it: the stream
 * type and a fixed icon type.
 */
using Garvanex.Shell.Data;

using CentralServer;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews.Configuration.SharedChannels
{
	public class SharedChannelsTableItem : BaseCsObjectTableItem
	{
		public SharedChannelsTableItem(CentralServer.SharedChannel sharedChannel)
			: base(sharedChannel)
		{
			SharedChannel = sharedChannel;
		}

		public SharedChannel SharedChannel { get; private set; }

		public StreamType StreamType
		{
			get
			{
				// UseSubstream true maps to Substream; false maps to Mainsteam.
				return SharedChannel.UseSubstream ? StreamType.Substream : StreamType.Mainsteam;
			}
		}

		public ImageType ImageType
		{
			get
			{
				return ImageType.SharedChannel;
			}
		}
	}
}
