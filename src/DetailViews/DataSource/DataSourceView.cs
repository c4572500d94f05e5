using System.ComponentModel;
using System.Windows.Forms;
using Csc.Views;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.DataSource {
	/// <summary>
	/// Hosts the data source record with a single Details page.
	/// </summary>
	public class DataSourceView : CsObjectView {
		private IContainer components;

		public DataSourceView() {
			InitializeComponent();

			// The generators build a new detail view and view model each time they are invoked.
			ViewInfos.Add(PageViewType.Details, new ViewInfo {
				Text = Resources.Caption_Details,
				Image = ImageHelper.GetImage16(ImageType.DataSource16),
				ViewGenerator = vm => new ViewWrapper {
					View = new DataSourceDetailView {
						Margin = new Padding(0), ViewModel = vm
					},
					Caption = Resources.Caption_Details
				},
				ViewModelGenerator = () => new DataSourceDetailViewModel()
			});

			// Set after the page is registered in ViewInfos.
			ViewModel = new DataSourceViewModel();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			SuspendLayout();
			// 
			// GlobalEventView
			// 
			Name = "GlobalEventView";
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
	}
}
