using System.Linq.Expressions;
using Garvanex.Shell.Properties;
using CentralServer;
using Csc.Data;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Counters
{
    /// <summary>
    /// Vca data business object
    /// </summary>
    public class CounterDataGridItem : TableItem
    {
        #region properties ............................................................................

        /// <summary>
        /// Gets the server id
        /// </summary>
        public int? ServerId { get; private set; }

        /// <summary>
        /// Gets channel id
        /// </summary>
        public int? ChannelId { get; private set; }

        /// <summary>
        /// Gets the title
        /// </summary>
        public string Title { get; private set; }

        /// <summary>
        /// Gets the state
        /// </summary>
        public CounterDataOperationState? State { get; set; }

        /// <summary>
        /// Gets the counter
        /// </summary>
        public Counter Counter { get; private set; }

        /// <summary>
        /// Gets the item type
        /// </summary>
        public ImageType ImageType { get; private set; }
        #endregion

        #region constructors...........................................................................

        /// <summary>
        /// Constructor
        /// </summary>
        public CounterDataGridItem(Counter counter)
        {
            // Every row uses the counter image.
            this.ImageType = ImageType.Counter;
            this.Counter = counter;
            // A ChannelId of 0 stays null, while ServerId is copied as it is, including 0.
            if (counter.ChannelId != 0)
            {
                this.ChannelId = counter.ChannelId;
            }
            this.ServerId = counter.ServerId;
            // State starts as null, which marks the row as erasable.
            this.Title = counter.Name;
        }
        #endregion
    }
}
