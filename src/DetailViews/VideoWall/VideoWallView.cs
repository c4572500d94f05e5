/*
 * Sets up the video wall object view with one Details page and a VideoWallViewModel as its model.
 * Two generator callbacks produce the page's view and view model and share a captured detail view,
 * so the view model receives that view's VideoWallController.
 */
#region Imports/Refs

using System.Drawing;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using Csc.Data;

#endregion

namespace Garvanex.Shell.Views.DetailViews.VideoWall
{
    public class VideoWallView : CsObjectView
    {
        #region Declarations/Ctor

        /// <summary>
        ///     Components
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        ///     Default constructor
        /// </summary>
        public VideoWallView()
        {
            //add details view
            {
                InitializeComponent();
                // Shared by both callbacks: ViewModelGenerator creates it and ViewGenerator
                // assigns the view model to it. ViewGenerator therefore relies on
                // ViewModelGenerator having run first, because until then this is still null.
                VideoWallDetailView detailView = null;
                ViewInfos.Add(PageViewType.Details
                    , new ViewInfo
                    {
                        Text = Resources.VideoWallView_Text,
                        Image = ImageHelper.GetImage16(ImageType.VideoWall),
                        ViewGenerator = vm =>
                        {
                            detailView.ViewModel = vm;
                            return new ViewWrapper
                            {
                                View = detailView,
                                Caption = Resources.VideoWallView_Caption
                            };
                        },
                        ViewModelGenerator = () =>
                        {
                            detailView = new VideoWallDetailView();
                            // Passing the view's controller makes the view model and the view work
                            // on the same controller and its grid data.
                            return new VideoWallDetailViewModel(detailView.VideoWallController);
                        }
                    });
            }
            //view model
            ViewModel = new VideoWallViewModel();
        }

        /// <summary>
        ///     Dispose
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        ///     Initialize components
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            // 
            // VideoWallView
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            Name = "VideoWallView";
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
