// Stand-in for the video management server's ChannelItem object: an item drawn over a channel's picture (a counter or
// a portal of a linked resource) with its overlay.

namespace CentralServer
{
    public class ChannelItem : CSObject
    {
        public enum ItemTypes
        {
            Counter,
            Portal,
        }

        public override CSObjectTypes ObjectType => CSObjectTypes.ChannelItem;

        /// <summary>
        /// The channel the item is drawn on.
        /// </summary>
        public int ResourceId { get; set; }

        /// <summary>
        /// The resource the item shows (a counter, a portal's resource); 0 for none.
        /// </summary>
        public int LinkedResourceId { get; set; }

        public ItemTypes ItemType { get; set; }

        public Overlay DataOverlay { get; set; } = new Overlay();
    }
}
