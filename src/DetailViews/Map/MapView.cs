/*
 * Builds the map's object view. It registers one Details page, whose generator wraps a zero-margin
 * MapDetailView around the page view model and pairs it with a fresh MapDetailViewModel. It then
 * assigns a new MapViewModel as the view's model, and that model registers the matching Details
 * page key.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Controls;
using Csc.Resources;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.DetailViews.User;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.DetailViews.Map;
using Csc.Views;
using Csc.Data;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.DetailViews.Map
{
    public class MapView : CsObjectView
    {
        IContainer components;

        public MapView()
        {
	        InitializeComponent();

            // The page key PageViewType.Details must match a page registered by MapViewModel. The
            // ViewGenerator receives the view model produced by ViewModelGenerator and binds it to
            // the detail view.
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.MapView_Text,
                Image = ImageHelper.GetImage16(ImageType.Properties),
				ViewGenerator = vm => new ViewWrapper
				{
					View = new MapDetailView { Margin = new Padding(0), ViewModel =  vm},
					Caption = Resources.MapView_Caption
				},
				ViewModelGenerator = () => new MapDetailViewModel()
            });
            MapViewModel viewModel = new MapViewModel();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserView));
            this.SuspendLayout();
            // 
            // UserView
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "UserView";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
	}
}
