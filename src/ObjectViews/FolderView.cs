/*
 * Object view for folders. It registers a Details page that builds a FolderDetailView wrapped in a
 * ViewWrapper and pairs it with a new FolderDetailViewModel. It then assigns a FolderViewModel as
 * this view's model. Only the Details page gets a view generator here.
 */
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.DetailViews.Folder;
using Csc.Views;
using System.Windows.Forms;
using Csc.Data;
using Garvanex.Shell.Views.DetailViews;

namespace Garvanex.Shell.Views.ObjectViews
{
    public class FolderView : CsObjectView
    {
        private System.ComponentModel.IContainer components;

        public FolderView()
        {
            InitializeComponent();

            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Properties.Resources.Caption_Details,
                Image = ImageHelper.GetImage16(ImageType.Details),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new FolderDetailView
                    {
                        Margin = new Padding(0),
                        ViewModel = vm,
                    },
                    Caption = Properties.Resources.Caption_Details,
                },
                ViewModelGenerator = () => new FolderDetailViewModel(),
            });

            ViewModel = new FolderViewModel();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
