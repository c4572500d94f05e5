/*
 * Hosts an auth notification object with two pages: Details for the email variant and
 * SmsAuthNotificationDetails for the SMS variant. Each page is registered with a caption, an icon,
 * a factory for its view model and a factory for its view. AuthNotificationViewModel is assigned
 * afterwards and decides which of the two pages is shown.
 */
using System.ComponentModel;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Annotations;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Views.Common;
using Csc.D2D;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.AuthNotification
{
	public class AuthNotificationView : CsObjectView
	{
		private IContainer components = null;

		public AuthNotificationView()
		{
			InitializeComponent();

			// ViewGenerator receives the object built by ViewModelGenerator and sets it as the new
			// page's ViewModel. That assignment is what later triggers the page's binding.
			ViewInfos.Add(PageViewType.Details, new ViewInfo
			{
				Text = Resources.CounterView_Text,
				Image = ImageHelper.GetImage16(ImageType.Alarms16x16),
				ViewGenerator = delegate(object vm) { return new AuthNotificationDetailPageView { Margin = new Padding(0), ViewModel = vm };},
				ViewModelGenerator = () => new AuthNotificationDetailViewModel()
			});

						ViewInfos.Add(PageViewType.SmsAuthNotificationDetails, new ViewInfo
			{
				Text = Resources.ExternalServiceView_Text,
				Image = ImageHelper.GetImage16(ImageType.ExternalLink16X16),
				ViewGenerator = delegate (object vm) { return new SmsAuthNotificationDetailPageView { Margin = new Padding(0), ViewModel = vm }; },
				ViewModelGenerator = () => new SmsAuthNotificationDetailViewModel()
			});

			// The host view model is assigned only after both ViewInfos entries exist.
			ViewModel = new AuthNotificationViewModel();
		}

		#region Component Designer generated code

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) components.Dispose();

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
		#endregion Component Designer generated code
	}
}
