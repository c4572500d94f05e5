/*
 * Hosts a recording configuration as one Details page. The constructor registers the tab text and
 * icon, a factory that wraps a RecordingConfigDetailView around a given view model, and a factory
 * for a new RecordingConfigurationDetailViewModel. It then assigns a RecordingConfigViewModel,
 * which registers the matching Details entry. InitializeComponent applies localized resources to
 * the control itself.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.RecordingConfig
{
    public class RecordingConfigView : CsObjectView
    {
        private IContainer components;

        public RecordingConfigView()
        {
            InitializeComponent();
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.RecordingConfigView_Text,
                Image = ImageHelper.GetImage16(ImageType.View_Details),
                ViewGenerator = vm =>
                                new ViewWrapper
                                {
                                    View = new RecordingConfigDetailView
                                    {
                                        ViewModel = vm
                                    },
                                    Caption = Resources.RecordingConfigView_Caption
                                },
                ViewModelGenerator = () => new RecordingConfigurationDetailViewModel()
            });
            // Set after the Details view info is registered, in the same order the global event
            // view uses.
            ViewModel = new RecordingConfigViewModel();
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(RecordingConfigView));
            this.SuspendLayout();
            // 
            // RecordingConfigView
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "RecordingConfigView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
