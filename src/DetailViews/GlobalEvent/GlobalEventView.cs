/*
 * Hosts a global event as a single Details page. The constructor registers the tab text and icon
 * under PageViewType.Details. It also registers a factory that wraps a GlobalEventDetailView
 * around a supplied view model, and a factory for a fresh GlobalEventDetailViewModel. It then
 * assigns a GlobalEventViewModel, which registers a page entry under the same Details key.
 */
using System.ComponentModel;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.GlobalEvent
{
    public class GlobalEventView : CsObjectView
    {
        private IContainer components;

        public GlobalEventView()
        {
            InitializeComponent();
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.GlobalEventView_Text,
                Image = ImageHelper.GetImage16(ImageType.View_Details),
                ViewGenerator = vm =>
                                new ViewWrapper
                                {
                                    View = new GlobalEventDetailView {Margin = new System.Windows.Forms.Padding(0), ViewModel = vm},
                                    Caption = Resources.GlobalEventView_Caption
                                },
                ViewModelGenerator = () => new GlobalEventDetailViewModel()
            });
            // Assigned only after the Details view info has been added, so that entry already
            // exists when the view model is set.
            ViewModel = new GlobalEventViewModel();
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
            this.SuspendLayout();
            // 
            // GlobalEventView
            // 
            this.Name = "GlobalEventView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
