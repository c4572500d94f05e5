/*
 * Builds the object view for a user calendar. The view supplies the Details page with its view and
 * view model generators. Its view model works against the configuration database and registers two
 * pages, Details and the recording schedule days page.
 */
using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.UserCalendar
{
	public partial class UserCalendarView : CsObjectView
	{
		public UserCalendarView()
		{
			InitializeComponent(); //Set Caption + Image for each ViewInfo here:

			ViewInfos.Add(PageViewType.Details, new ViewInfo
			{
				Text = Resources.Caption_Details,
				Image = ImageHelper.GetImage16(ImageType.ExternalDatabase),
				ViewGenerator = vm => new ViewWrapper { View = new UserCalendarDetailView { Margin = new System.Windows.Forms.Padding(0), ViewModel = vm }, Caption = Resources.Caption_Details },
				ViewModelGenerator = () => new UserCalendarDetailViewModel()
			});

			ViewModel = new UserCalendarViewModel();
		}
	}

	public class UserCalendarViewModel : ResourceViewModel<CentralServer.UserCalendar>
	{
		public UserCalendarViewModel() : base(DatabaseType.ConfigurationDB)
		{
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
			PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.RecordingScheduleDays));
		}		
	}
}
