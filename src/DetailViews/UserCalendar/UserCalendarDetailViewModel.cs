/*
 * Detail page model for a user calendar's title. Load copies the title and the new-object flag
 * from the calendar and resets change tracking, Save writes the title back, and a rule rejects an
 * empty or whitespace-only title.
 */
using CentralServer;
using Garvanex.Controls.Grids.CustomGrid;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Helpers;
using Csc.Data;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.UserCalendar
{
	public class UserCalendarDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, ITitleProvider
	{
		private ICSObject _resource;
		private string _title;

		public UserCalendarDetailViewModel()
		{
			AddValidationRule(() => Title, () => this, x => !x.Title.IsNullOrWhiteSpace(), x => Garvanex.Shell.Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat.FormatWithCultureInvariant());
		}

		/// <summary>
		/// True if the object is a new object and not yet created on the Central Server
		/// </summary>
		[NotifyPropertyChanged(false), TrackChanges]
		public bool IsNew { get; private set; }

		public void Load(ICSObject resource, ObjectResult response)
		{
			_resource = resource;
			var recordingSchedule = (CentralServer.UserCalendar)_resource;

			Title = recordingSchedule.Title;		

			IsNew = _resource.IsNew();
			// Resetting after Title is set makes the loaded value the baseline, so loading alone
			// does not count as an edit.
			ResetChanges();
			UpdateState();
		}

		public void Save(ICSObject resource, UpdateRequest request)
		{
			var recordingSchedule = (CentralServer.UserCalendar)resource;

			// Only Title is written back; IsNew is read in Load but not saved.
			recordingSchedule.Title = Title;			
		}

		[TrackChanges, NotifyPropertyChanged(false)]
		public string Title
		{
			get { return _title; }
			set { SetField2(ref _title, value); }
		}
	}
}
