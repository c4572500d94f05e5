/*
 * Object view for a security partition configuration. It creates one
 * SecurityPartitionConfigViewModel and registers a single Details page. That page is built by
 * SecurityPartitionConfigDetailPageView, with a GarvanexPageViewModelCategoryWrapper as its view
 * model. The wrapper holds the shared view model under the category "Details", and the detail page
 * reaches it again through ParentViewModel.
 */
using System.ComponentModel;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.SecurityPartitionConfig
{
    public class SecurityPartitionConfigView : Garvanex.Shell.Views.DetailViews.CsObjectView
    {
        private IContainer components;

        public SecurityPartitionConfigView()
        {
            InitializeComponent();

            // The ViewModelGenerator closure captures this instance, so every Details page it
            // produces wraps the same view model that is assigned to ViewModel below.
            var viewModel = new SecurityPartitionConfigViewModel();

            ViewInfos.Add(Garvanex.Shell.Views.DetailViews.PageViewType.Details, new Garvanex.Shell.Views.DetailViews.ViewInfo()
            {
                Text = Shell.Properties.Resources.Caption_Details,
                Image = Helpers.ImageHelper.GetImage16(Csc.Data.ImageType.Details),
                ViewGenerator = vm =>
                {
                    // Each call builds a new page view with zero margin and binds it to the page
                    // view model it is given.
                    var pageView = new SecurityPartitionConfigDetailPageView();
                    pageView.Margin = new System.Windows.Forms.Padding(0);
                    pageView.ViewModel = vm;
                    return pageView;
                },
                ViewModelGenerator = () => new GarvanexPageViewModelCategoryWrapper(viewModel, "Details")
            });

            ViewModel = viewModel;
        }

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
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

        #endregion
    }
}
