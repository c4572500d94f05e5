/*
 * Resource view model for AuthNotification objects in the Fact database. It registers both detail
 * pages and makes them visible and loadable according to the object's provider type. An Email
 * object shows only Details, an Sms object shows only the SMS page, and any other type shows
 * neither.
 */
using CentralServer;
using Csc.Infrastructure.Diagnostics;

namespace Garvanex.Shell.Views.DetailViews.AuthNotification
{
	public class AuthNotificationViewModel : ResourceViewModel<CentralServer.AuthNotification>
	{
		public AuthNotificationViewModel()
			: base(DatabaseType.Fact)
		{
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details)
			{
				IsVisibleDelegate = () => IsPageVisible(PageViewType.Details),
				IsLoadableDelegate = () => IsPageVisible(PageViewType.Details),
			});

			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.SmsAuthNotificationDetails)
			{
				IsVisibleDelegate = () => IsPageVisible(PageViewType.SmsAuthNotificationDetails),
				IsLoadableDelegate = () => IsPageVisible(PageViewType.SmsAuthNotificationDetails),
			});
		}

		/// <summary>
		/// For example, ProviderType Sms gives false for Details and true for
		/// SmsAuthNotificationDetails. Any page type other than these two gives false.
		/// </summary>
		private bool IsPageVisible(PageViewType pageViewType)
		{
			switch (pageViewType)
			{
			case PageViewType.Details:
				return CsObject.ProviderType == CentralServer.AuthNotification.ProviderTypes.Email;
			case PageViewType.SmsAuthNotificationDetails:
				return CsObject.ProviderType == CentralServer.AuthNotification.ProviderTypes.Sms;
			default:
				return false;
			}
		}

		protected override void BeforeLoad()
		{
			// GSM modems are refreshed in the Fact cache before loading. The SMS page's modem
			// validation reads that cache.
			Globals.CurrentSession.DataReader.Refresh(new[] { CSObjectTypes.GsmModem }, DatabaseType.Fact);
		}
	}
}
