/*
 * Hosts a data channel as an object view with a single Details page. The page's view generator
 * wraps a zero-margin DataChannelDetailView bound to the view model it is given, and its
 * view-model generator creates a DataChannelDetailViewModel. The view's own ViewModel is a
 * DataChannelViewModel.
 */
using System.ComponentModel;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Csc.Views;
using Csc.Data;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.DetailViews.DataChannel
{
    public class DataChannelView : CsObjectView
    {
        private IContainer components = null;

        public DataChannelView()
        {
            InitializeComponent();

            // The Details page uses the recording-schedule-detail icon. The same details caption
            // serves as the tab text and the wrapper caption.
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.Caption_Details,
                Image = ImageHelper.GetImage16(ImageType.RecordingScheduleDetail),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new DataChannelDetailView { Margin = new System.Windows.Forms.Padding(0), ViewModel = vm },
                    Caption = Resources.Caption_Details
                },
                ViewModelGenerator = () => new DataChannelDetailViewModel(),
            });

            ViewModel = new DataChannelViewModel();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            Name = "GlobalEventView";
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
