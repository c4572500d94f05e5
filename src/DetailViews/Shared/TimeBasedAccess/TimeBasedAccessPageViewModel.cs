/*
 * Edits the schedule id stored on the user profile of the current object. Load gets the profile
 * through a helper that may create one, and copies its ScheduleId. The select command lets the
 * user pick a schedule. Save writes ScheduleId to the profile among the parent view model's
 * objects and makes sure that profile is in the request.
 */
namespace Garvanex.Shell.Views.DetailViews.Shared.TimeBasedAccess
{
    using System;
    using System.Linq;

    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Bindings.Commands;
    using Garvanex.Shell.Views.Common;

    public class TimeBasedAccessPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel
	{
		CentralServer.UserProfile _profile;
		CentralServer.ICSObject _resource;

		public TimeBasedAccessPageViewModel()
		{
			SelectScheduleCommand = new HardCommand(ExecuteSelectScheduleCommand, CanExecuteSelectScheduleCommand);
		}

		public ICommand SelectScheduleCommand { get; private set; }

		[TrackChangesAttribute]
		[NotifyPropertyChanged(false)]
		public int ScheduleId { get; private set; }

		public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
		{
			// Keeps a clone, not the instance passed in.
			_resource = (CentralServer.ICSObject)resource.Clone();
			_profile = Shared.Helpers.GetOrCreateUserProfile(resource, response, ParentViewModel);

			ScheduleId = _profile.ScheduleId;

			ResetChanges();
			UpdateState();
		}

		public void Save(CentralServer.ICSObject resource, UpdateRequest request)
		{
			// Single throws unless the parent holds exactly one user profile object.
			var profile = (CentralServer.UserProfile)ParentViewModel.Objects.Single(x => x.ObjectType == CentralServer.CSObjectTypes.UserProfile);
			// The profile is added only if the request does not already hold it, so it appears
			// once.
			if (request.UpdateRequestObjects.FirstOrDefault(x => x.CSObject == profile) == null)
			{
				request.UpdateRequestObjects.Add(profile.ToUpdateRequestObject());
			}

			profile.ScheduleId = ScheduleId;
		}

		public override void FillObjectRequest(CentralServer.ObjectRequestEx request)
		{
			request.RequestObjectType(CentralServer.CSObjectTypes.UserProfile);
		}

		bool CanExecuteSelectScheduleCommand()
		{
			return true;
		}

		void ExecuteSelectScheduleCommand()
		{
			var selectedScheduleId = ScheduleId;
			// The current id is passed by ref. ScheduleId changes only when the picker returns
			// true, but Update runs either way.
			if (Utils.SelectEventSchedule(ref selectedScheduleId))
			{
				ScheduleId = selectedScheduleId;
			}

			Update();
		}
	}
}
