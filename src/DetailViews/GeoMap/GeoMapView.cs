/*
 * Builds the GeoMap resource view and registers its Details page. That page creates a
 * MapDetailView bound to a new MapDetailViewModel, wrapped with a caption. The view then gets a
 * GeoMapViewModel.
 */
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.GeoMap
{
    public class GeoMapView : CsObjectView
    {
        private IContainer components = null;

        public GeoMapView()
        {
            InitializeComponent();

            // ViewGenerator receives the view model made by ViewModelGenerator and sets it on the
            // new detail view.
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.MapView_Text,
                Image = ImageHelper.GetImage16(ImageType.GeoMap),
                ViewGenerator = vm => new ViewWrapper
                {
                    View = new MapDetailView { Margin = new Padding(0), ViewModel = vm},
                    Caption = Resources.MapView_Caption
                },
                ViewModelGenerator = () => new MapDetailViewModel()
            });

            // The view model is assigned after ViewInfos is filled.
            var viewModel = new GeoMapViewModel();
            ViewModel = viewModel;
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Garvanex.Shell.Views.DetailViews.User.UserView));
            this.SuspendLayout();
            resources.ApplyResources(this, "$this");
            this.Name = "UserView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
