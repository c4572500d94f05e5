/*
 * Hosts a server object's pages. The constructor registers a single Details page whose generators
 * create a ServerDetailViewModel and wrap a ServerDetailView bound to it. It then sets
 * ServerViewModel as this view's model. The rest is designer layout and disposal code.
 */
using System.ComponentModel;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public class ServerView : CsObjectView
    {
        public ServerView()
        {
            InitializeComponent();

            // Each time the page is opened the view model generator is called, and the view
            // generator wraps a new ServerDetailView with a caption.
            ViewInfos.Add(PageViewType.Details,
                new ViewInfo
                {
                    Text = Resources.ServerView_Text,
                    Image = ImageHelper.GetImage16(ImageType.Server),
                    ViewGenerator = vm => new Csc.Views.ViewWrapper { View = new ServerDetailView { ViewModel = vm }, Caption = Resources.ServerView_Caption },
                    ViewModelGenerator = () => new ServerDetailViewModel()
                });

            base.ViewModel = new ServerViewModel();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not during
            // finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        private IContainer components = null;

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ServerView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "ServerView";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
