using System.Windows.Forms;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public partial class MotionDetectorDetailViewModel
    {
        /// <summary>
        /// A recording configuration about to be chosen for the channel that records on motion
        /// needs the motion detector: while it is off here, the user is asked whether to go on, and
        /// the change is cancelled when the user declines.
        /// </summary>
        private void MotionDetectorDetailViewModel_RecordingConfigurationChanging(object sender, ResourceChangingEventArgs e)
        {
            if (Mode != MotionDetectorModes.ModeOff || e.Resource == null)
                return;

            IReadOnlyEntitySet cache = Globals.CurrentSession.DataReader.Cache;
            var recordingConfig = cache.GetItemOrDefault<CentralServer.RecordingConfig>(e.Resource.Id);
            if (recordingConfig == null || !Common.Utils.CheckMotionDetection(recordingConfig, cache))
                return;

            e.Cancel = DialogUtils.ShowConfirmation(Resources.MotionDetectorDetailViewModel_RecordingConfigurationChanging_Question_Header,
                Resources.MotionDetectorDetailViewModel_RecordingConfigurationChanging_Question_Text,
                Resources.MotionDetectorDetailViewModel_RecordingConfigurationChanging_Question_Caption) != DialogResult.Yes;
        }
    }
}
