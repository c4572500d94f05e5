/*
 * Holds the recording profile chosen for an activate-recording-profile action. Load reads the
 * profile through the session cache, using the action's resource parameter id, and the change
 * command lets the user pick another. Save writes the profile's id back to the action. The
 * profile's display title and image are derived on read, and a validation rule keeps the title
 * field in error until a profile is set.
 */
using System;
using System.Drawing;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class ActivateRecordingProfileActionDetailViewModel : ActionDetailViewModel
    {
        private IResource _recordingProfile;
        
        public ActivateRecordingProfileActionDetailViewModel(ActionTypes actionTypes)
            : base(actionTypes, UseOption.Mandatory)
        {
            RegisterProperty((ActivateRecordingProfileActionDetailViewModel x) => x.RecordingProfileTitle);
            RegisterProperty((ActivateRecordingProfileActionDetailViewModel x) => x.RecordingProfileImage);

            ChangeRecordingProfileCommand = new HardCommand(ExecuteChangeRecordingProfileCommand);

            // The error is attached to RecordingProfileTitle, the property the view displays,
            // while the check is on RecordingProfile. With no profile the title reads
            // Resources.None and the rule fails.
            AddValidationRule(
                () => RecordingProfileTitle,
                () => this,
                x => x.RecordingProfile != null,
                x => Resources.ActivateRecordingProfileActionDetailViewModel_RecordingProfileField_Error);
        }

        public ICommand ChangeRecordingProfileCommand { get; private set; }

        public IResource RecordingProfile
        {
            get { return _recordingProfile; }
            set { SetProperty2(ref _recordingProfile, value, nameof(RecordingProfile)); }
        }

        public Image RecordingProfileImage =>
            _recordingProfile == null
                ? null
                : ImageHelper.GetImage16(_recordingProfile, ImageType.FlatOutline);

        public string RecordingProfileTitle =>
            _recordingProfile == null ? Resources.None : _recordingProfile.GetDisplayTitle();

        private void ExecuteChangeRecordingProfileCommand()
        {
            // Selection starts from no profile rather than the current one, and when
            // SelectRecordingProfile returns false RecordingProfile is left unchanged.
            IResource profile = null;
            if (Utils.SelectRecordingProfile(ref profile))
                RecordingProfile = profile;
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;
            // An existing action of another type is left alone. A new action is loaded even if its
            // type differs, but it then gets no profile.
            if (!resource.IsNew() && action.ActionType != MyActionType)
                return;

            base.Load(resource, response);

            // Writing the field directly skips SetProperty2, and a parameter id of 0 means no
            // profile.
            _recordingProfile = action.ActionType == MyActionType && action.ResourceParameterId != 0
                ? Globals.CurrentSession.DataReader.GetCachedItem<Resource>(action.ResourceParameterId)
                : null;

            TrackChanges(() => _recordingProfile);

            // Calling ResetChanges after TrackChanges makes the loaded profile the unchanged
            // baseline.
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var action = (CentralServer.Action)resource;

            action.ResourceParameterId = _recordingProfile.Id;
        }

        protected override string GenerateTitle()
        {
            var name = GetTarget()?.Title;
            var action = Csc.Data.Localization.Utils.GetDisplayName(MyActionType);
            // With no profile the generated title ends with Resources.None.
            var target = RecordingProfileTitle;
            return string.Format(Resources.ActivateRecordingProfileActionDetailViewModel_GenerateTitle_Format, name, action, target);
        }
    }
}
