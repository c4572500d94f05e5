using Csc.Views.Grids;

namespace Garvanex.Shell.Views.Wizards.CopyDevices.Grids
{
    /// <summary>
    /// This class contains the view model of a channel grid in the copy devices wizard.
    /// </summary>
    public class ChannelsGridViewModel : GridViewModel<ChannelsGridItem>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ChannelsGridViewModel"/> class
        /// </summary>
        /// <param name="parentViewModel">The parent view model</param>
        public ChannelsGridViewModel(CopyMultipleDeviceViewModel parentViewModel)
            : base(parentViewModel.ChannelGridItems)
        {
        }
    }
}
