/*
 * Presents a network resource as a page with one Details view. The constructor registers a
 * generator that wraps a NetworkDetailView with zero margin around the page's view model. A second
 * generator creates NetworkDetailViewModel instances. It then attaches a NetworkViewModel tied to
 * the server configuration database.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Views;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Network
{
	public class NetworkView : CsObjectView
	{
		private IContainer components = null;

		public NetworkView()
		{
			this.InitializeComponent();
			// ViewModelGenerator yields NetworkDetailViewModel, the type NetworkDetailView casts
			// its ViewModel to during binding. If the two differed, binding would throw.
			this.ViewInfos.Add(PageViewType.Details, new ViewInfo
			                                         {
			                                         	Text = Resources.NetworkView_Text,
			                                         	Image = ImageHelper.GetImage16(ImageType.ServerImage),
			                                         	ViewGenerator = vm => new ViewWrapper
			                                         	                      {
			                                         	                      	View = new NetworkDetailView
			                                         	                      	       {
			                                         	                      	       	Margin = new Padding(0),
			                                         	                      	       	ViewModel = vm
			                                         	                      	       },
			                                         	                      	Caption = Resources.NetworkView_Caption
			                                         	                      },
			                                         	ViewModelGenerator = () => new NetworkDetailViewModel()
			                                         });

			// NetworkViewModel registers the Details page that this view info is keyed by.
			this.ViewModel = new NetworkViewModel();
		}

		/// <summary>
		/// components is private and never assigned in this class, so only the base disposal runs.
		/// </summary>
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
			// 
			// NetworkView
			// 
			this.Name = "NetworkView";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
