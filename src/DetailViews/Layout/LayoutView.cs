/*
 * Presents a layout resource as a page with one Details view. The constructor registers how that
 * view and its view model are built, then attaches a LayoutViewModel tied to the server
 * configuration database.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Views;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Layout
{
	public class LayoutView : CsObjectView
	{
		private IContainer components = null;

		public LayoutView()
		{
			this.InitializeComponent();
			// ViewGenerator wraps a new LayoutDetailView around the view model it receives, and
			// ViewModelGenerator returns a new LayoutDetailViewModel on each call.
			this.ViewInfos.Add(PageViewType.Details, new ViewInfo
			                                         {
			                                         	Text = Resources.LayoutView_Text,
			                                         	Image = ImageHelper.GetImage16(ImageType.ServerImage),
			                                         	ViewGenerator = vm => new ViewWrapper {View = new LayoutDetailView {ViewModel = vm}, Caption = Resources.LayoutView_Caption},
			                                         	ViewModelGenerator = () => new LayoutDetailViewModel()
			                                         });

			this.ViewModel = new LayoutViewModel();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.Name = "LayoutView";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
