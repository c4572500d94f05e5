/*
 * Presents a user button resource as a page with one Details view. The view builds a zero-margin
 * UserButtonDetailView around each view model it is given and creates UserButtonDetailViewModel
 * instances on demand. It then attaches a UserButtonViewModel tied to the server configuration
 * database.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Views;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.UserButton
{
	public class UserButtonView : CsObjectView
	{
		private IContainer components = null;

		public UserButtonView()
		{
			this.InitializeComponent();
			this.ViewInfos.Add(PageViewType.Details, new ViewInfo
			{
				Text = Resources.UserButtonView_Text,
				Image = ImageHelper.GetImage16(ImageType.ServerImage),
				ViewGenerator = vm => new ViewWrapper
									  {
										  View = new UserButtonDetailView
												  { Margin = new Padding(0),
												    ViewModel = vm
                                                  },
                                          Caption = Resources.UserButtonView_Caption
									  },
				ViewModelGenerator = () => new UserButtonDetailViewModel()
			});

			this.ViewModel = new UserButtonViewModel();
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
			// GlobalEventView
			// 
			this.Name = "GlobalEventView";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
