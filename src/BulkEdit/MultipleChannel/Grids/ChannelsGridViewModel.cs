/*
 * Grid of channel rows whose Items collection is kept in step with the parent's Channels by a
 * synchronization manager started in the constructor. Each channel maps to the ChannelsGridItem it
 * already owns.
 */
using Csc.Infrastructure.Bindings;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.BulkEdit.MultipleChannel.Grids
{
    public class ChannelsGridViewModel : GridViewModel<ChannelsGridItem>
    {
        /// <summary>
        /// ParentViewModel must be set first because the manager reads ParentViewModel.Channels.
        /// The grid starts with no items and is filled by the manager.
        /// </summary>
        public ChannelsGridViewModel(MultipleChannelViewModel parentViewModel)
            : base(items: null)
        {
            ParentViewModel = parentViewModel;

            // Rows are taken from each channel and not created here.
            var channelsGridItemFunc = new System.Func<ChannelViewModel, ChannelsGridItem>(c => c.ChannelsGridItem);
            Csc.Infrastructure.Bindings.Helpers.CreateSynchronizationManager(
                    ParentViewModel.Channels,
                    Items,
                    channelsGridItemFunc)
                .Start();
        }

        public MultipleChannelViewModel ParentViewModel { get; private set; }
    }
}
