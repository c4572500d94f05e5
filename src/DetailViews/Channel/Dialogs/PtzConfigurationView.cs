using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.DetailViews.Channel.Dialogs
{
    /// <summary>
    /// The PTZ panel of <see cref="PtzDialogView"/>, bound to a <see cref="PtzConfigurationViewModel"/>.
    /// </summary>
    public class PtzConfigurationView : CscXtraView
    {
        public PtzConfigurationView()
        {
            ViewModelType = typeof(PtzConfigurationViewModel);
        }
    }
}
