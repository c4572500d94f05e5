/*
 * A setup-wizard step that lets the user switch on up to four reactions to system events: an email
 * on video loss, a popup warning on video loss, a popup warning on motion, and an email on an
 * archive recording error. Each email option holds an action resource chosen through
 * Utils.SelectAction, and a validation rule blocks OK while an enabled email option still has no
 * real action. On OK, the code finds the matching system event and action in the shared data set.
 * It then appends one enabled EventActionRule per camera channel, or per server for recording
 * errors, and closes with true. The configurator command flags the dialog result and then runs the
 * same OK path.
 */
using System;
using System.Drawing;
using System.Linq;
using CentralServer;
using Csc.Data;
using Csc.Data.Local;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Data;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Action = CentralServer.Action;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.EventsActions
{
    /// <summary>
    /// The bound checkboxes, the selected actions and the command handlers all read and write the
    /// single data set passed to the constructor.
    /// </summary>
    public class EventsActionsWizardViewModel : DialogViewModel
    {
        /// <summary>
        /// Supplies the events, actions, channels and servers to look up, and receives the new
        /// rules on OK; a null argument is replaced by a new instance.
        /// </summary>
        private readonly CsObjectDataSet _dataSet;

        /// <summary>
        /// Written only by Utils.SelectAction through a ref argument; until then each field holds
        /// ServerModelHelpers.NoneResource.
        /// </summary>
        private IResource _emailNotificationOnArchiveRecordingErrorAction;
        private IResource _emailNotificationOnVideoLostAction;

        /// <summary>
        /// Checkbox states read by ExecuteOkCommand; each one gates one block of rule creation.
        /// </summary>
        private bool _isEmailNotificationOnArchiveRecordingErrorEnabled;
        private bool _isEmailNotificationOnVideoLostEnabled;
        private bool _isGenerateWarningOnMotionDetectedEnabled;
        private bool _isGenerateWarningOnVideoLostEnabled;

        public EventsActionsWizardViewModel(CsObjectDataSet dataSet)
        {
            _dataSet = dataSet ?? new CsObjectDataSet();

            ChangeEmailActionForVideoLostCommand = new HardCommand(ExecuteChangeEmailActionForVideoLostCommand);
            ChangeEmailActionForArchiveRecordingErrorCommand =
                new HardCommand(ExecuteChangeEmailActionForArchiveRecordingErrorCommand);
            RunConfiguratorCommand = new HardCommand(ExecuteRunConfiguratorCommand);
            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand);

            // Registers the derived, getter-only properties alongside the stored ones;
            // NotifyProperties is called after an action changes so bindings refresh their image
            // and title.
            RegisterProperty<EventsActionsWizardViewModel, Image>(
                x => x.EmailNotificationOnVideoLostActionImage, false);
            RegisterProperty<EventsActionsWizardViewModel, string>(x => x.EmailNotificationOnVideoLostActionTitle,
                false);
            RegisterProperty<EventsActionsWizardViewModel, Image>(
                x => x.EmailNotificationOnArchiveRecordingErrorActionImage, false);
            RegisterProperty<EventsActionsWizardViewModel, string>(
                x => x.EmailNotificationOnArchiveRecordingErrorActionTitle, false);
            RegisterProperty<EventsActionsWizardViewModel, int>(x => x.EmailActionCount, false);

            // Passes when the option is off or a real action is chosen. For example, with the
            // option enabled and the field still NoneResource, IsNullOrNone is true, so the rule
            // fails. The error is reported against the title property, so it appears next to the
            // action title.
            AddValidationRule(
                () => EmailNotificationOnVideoLostActionTitle,
                () => this,
                x => !x.IsEmailNotificationOnVideoLostEnabled ||
                     !x._emailNotificationOnVideoLostAction.IsNullOrNone(),
                x => Resources.EventsActionsWizardViewModel_EMailNotificationField_Error,
                ValidationSeverity.Error);

            AddValidationRule(
                () => EmailNotificationOnArchiveRecordingErrorActionTitle,
                () => this,
                x => !x.IsEmailNotificationOnArchiveRecordingErrorEnabled ||
                     !x._emailNotificationOnArchiveRecordingErrorAction.IsNullOrNone(),
                x => Resources.EventsActionsWizardViewModel_EMailNotificationField_Error,
                ValidationSeverity.Error);

            // The starting value is the None resource rather than null, so the title getters show
            // its display title and the validation rules treat it as unset.
            _emailNotificationOnVideoLostAction = ServerModelHelpers.NoneResource;
            _emailNotificationOnArchiveRecordingErrorAction = ServerModelHelpers.NoneResource;

            // Must be an EventActionsWizardViewDialogResult, because ExecuteRunConfiguratorCommand
            // casts Result to that type.
            Result = new EventActionsWizardViewDialogResult();
        }

        public int EmailActionCount
        {
            // Counted from the data set on every read, so it reflects any email action added
            // through SelectAction.
            get { return _dataSet.Actions.Count(x => x.CsObject.ActionType == ActionTypes.eMailNotification); }
        }

        public Image EmailNotificationOnVideoLostActionImage
        {
            get
            {
                // No icon is shown while no action is chosen; otherwise the 16-pixel image for the
                // resource is used.
                return _emailNotificationOnVideoLostAction.IsNullOrNone() ?
                    (Image) null :
                    ImageHelper.GetImage16(_emailNotificationOnVideoLostAction);
            }
        }

        public string EmailNotificationOnVideoLostActionTitle
        {
            get
            {
                // Resources.None is used only when the field is null; NoneResource supplies its
                // own display title.
                return _emailNotificationOnVideoLostAction?.GetDisplayTitle() ?? Resources.None;
            }
        }

        public Image EmailNotificationOnArchiveRecordingErrorActionImage
        {
            get
            {
                return _emailNotificationOnArchiveRecordingErrorAction.IsNullOrNone() ?
                    (Image) null
                    : ImageHelper.GetImage16(_emailNotificationOnArchiveRecordingErrorAction);
            }
        }

        public string EmailNotificationOnArchiveRecordingErrorActionTitle
        {
            get
            {
                return _emailNotificationOnArchiveRecordingErrorAction?.GetDisplayTitle() ?? Resources.None;
            }
        }

        /// <summary>
        /// The setters go through SetProperty so bound views see the change; the attribute marks
        /// the setters as used through binding.
        /// </summary>
        public bool IsEmailNotificationOnVideoLostEnabled
        {
            get { return _isEmailNotificationOnVideoLostEnabled; }

            [UsedImplicitly]
            set { SetProperty(ref _isEmailNotificationOnVideoLostEnabled, value); }
        }

        public bool IsGenerateWarningOnVideoLostEnabled
        {
            get { return _isGenerateWarningOnVideoLostEnabled; }

            [UsedImplicitly]
            set { SetProperty(ref _isGenerateWarningOnVideoLostEnabled, value); }
        }

        public bool IsEmailNotificationOnArchiveRecordingErrorEnabled
        {
            get { return _isEmailNotificationOnArchiveRecordingErrorEnabled; }

            [UsedImplicitly]
            set { SetProperty(ref _isEmailNotificationOnArchiveRecordingErrorEnabled, value); }
        }

        public bool IsGenerateWarningOnMotionDetectedEnabled
        {
            get { return _isGenerateWarningOnMotionDetectedEnabled; }

            [UsedImplicitly]
            set { SetProperty(ref _isGenerateWarningOnMotionDetectedEnabled, value); }
        }

        public ICommand ChangeEmailActionForVideoLostCommand { get; private set; }

        public ICommand ChangeEmailActionForArchiveRecordingErrorCommand { get; private set; }

        public ICommand RunConfiguratorCommand { get; private set; }

        public ICommand OkCommand { get; private set; }

        public ICommand CancelCommand { get; private set; }

        private void ExecuteChangeEmailActionForVideoLostCommand()
        {
            // Passes the field by ref, so the field changes only if SelectAction assigns it.
            // NotifyProperties then refreshes the image and the title, which the validation rule
            // is tied to.
            Utils.SelectAction(ActionTypes.eMailNotification, _dataSet, ref _emailNotificationOnVideoLostAction);
            NotifyProperties();
        }

        private void ExecuteChangeEmailActionForArchiveRecordingErrorCommand()
        {
            Utils.SelectAction(ActionTypes.eMailNotification, _dataSet,
                ref _emailNotificationOnArchiveRecordingErrorAction);

            NotifyProperties();
        }

        private void ExecuteRunConfiguratorCommand()
        {
            ((EventActionsWizardViewDialogResult) Result).IsOpenConfigurator = true;
            ExecuteOkCommand();
        }

        private void ExecuteCancelCommand()
        {
            Close(false);
        }

        private bool CanExecuteOkCommand()
        {
            // OK is always enabled; validation happens inside ExecuteOkCommand, where failures are
            // reported instead of disabling the button.
            return true;
        }

        private void ExecuteOkCommand()
        {
            // On failure no rules are added and the dialog stays open.
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            if (IsEmailNotificationOnVideoLostEnabled)
            {
                // SingleOrDefault returns null when the event is absent and throws if more than
                // one event has this id.
                var eventVideoLost = _dataSet.Events.Select(x => x.CsObject).SingleOrDefault(
                    x => x.Id == SystemId.EventVideoLost);

                var actionEMailNotification = _dataSet.Actions.Select(x => x.CsObject)
                    .SingleOrDefault(x => x.Id == _emailNotificationOnVideoLostAction.Id);

                // Only camera channels with a nonzero ServerId get rules. The query is deferred
                // and is run by the foreach.
                var deviceChannels = _dataSet.Channels.Select(x => x.CsObject).Where(
                    x => x.Type == ResourceType.Camera && x.ServerId != 0);

                // If the event or the chosen email action is missing from the data set, this
                // option adds nothing and raises no error.
                if (eventVideoLost != null && actionEMailNotification != null)
                {
                    foreach (var deviceChannel in deviceChannels)
                    {
                        // Each rule takes a fresh id from the session generator. For example,
                        // three qualifying cameras produce three rules, each with its own id. The
                        // source is the camera, while the target is the email action's own
                        // TargetId.
                        var eventActionRule =
                            new EventActionRule
                            {
                                ServerId = deviceChannel.ServerId,
                                Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                                SourceId = deviceChannel.Id,
                                TargetId = actionEMailNotification.TargetId,
                                EventId = eventVideoLost.Id,
                                ActionId = actionEMailNotification.Id,
                                IsEnabled = true
                            };

                        // Rules are appended without checking EventActionRules for an existing
                        // rule with the same event, source and action.
                        _dataSet.EventActionRules.Add(new CsObjectRow<EventActionRule>(eventActionRule));
                    }
                }
            }

            if (IsGenerateWarningOnVideoLostEnabled)
            {
                var eventVideoLost = _dataSet.Events.Select(x => x.CsObject).SingleOrDefault(
                    x => x.Id == SystemId.EventVideoLost);

                // The popup action is the built-in one found by BuiltInResources.PopupActionId,
                // not a user choice, so this option has no validation rule.
                var actionShowPopup = _dataSet.Actions.Select(x => x.CsObject)
                    .SingleOrDefault(x => x.Id == BuiltInResources.PopupActionId);

                var deviceChannels = _dataSet.Channels.Select(x => x.CsObject).Where(
                    x => x.Type == ResourceType.Camera && x.ServerId != 0);

                if (eventVideoLost != null && actionShowPopup != null)
                {
                    foreach (var deviceChannel in deviceChannels)
                    {
                        // For popups, the channel is both source and target, so the warning refers
                        // to the camera that raised the event.
                        var eventActionRule =
                            new EventActionRule
                            {
                                ServerId = deviceChannel.ServerId,
                                Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                                SourceId = deviceChannel.Id,
                                TargetId = deviceChannel.Id,
                                EventId = eventVideoLost.Id,
                                ActionId = actionShowPopup.Id,
                                IsEnabled = true
                            };

                        _dataSet.EventActionRules.Add(new CsObjectRow<EventActionRule>(eventActionRule));
                    }
                }
            }

            if (IsGenerateWarningOnMotionDetectedEnabled)
            {
                // Motion warnings are attached to the motion-started system event.
                var eventMotionDetected =
                    _dataSet.Events.Select(x => x.CsObject).SingleOrDefault(x => x.Id == SystemId.EventMotionStarted);

                var actionShowPopup = _dataSet.Actions.Select(x => x.CsObject)
                    .SingleOrDefault(x => x.Id == BuiltInResources.PopupActionId);

                var deviceChannels =
                    _dataSet.Channels.Select(x => x.CsObject).Where(
                        x => x.Type == ResourceType.Camera && x.ServerId != 0);

                if (eventMotionDetected != null && actionShowPopup != null)
                {
                    foreach (var deviceChannel in deviceChannels)
                    {
                        // Built exactly like the video-loss popup rule except for the event id.
                        var eventActionRule =
                            new EventActionRule
                            {
                                ServerId = deviceChannel.ServerId,
                                Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                                SourceId = deviceChannel.Id,
                                TargetId = deviceChannel.Id,
                                EventId = eventMotionDetected.Id,
                                ActionId = actionShowPopup.Id,
                                IsEnabled = true
                            };

                        _dataSet.EventActionRules.Add(new CsObjectRow<EventActionRule>(eventActionRule));
                    }
                }
            }

            if (IsEmailNotificationOnArchiveRecordingErrorEnabled)
            {
                var evetRecordingError = _dataSet.Events.Select(x => x.CsObject).SingleOrDefault(
                    x => x.Id == SystemId.EventRecordingError);

                // Uses the action chosen for recording errors, which may be the same resource as
                // the video-loss email action.
                var actionEMailNotification = _dataSet.Actions.Select(x => x.CsObject)
                    .SingleOrDefault(x => x.Id == _emailNotificationOnArchiveRecordingErrorAction.Id);

                // Recording errors are tied to servers, not channels, so rules are built from the
                // Servers table filtered to server-type entries.
                var deviceServers = _dataSet.Servers.Select(x => x.CsObject).Where(
                    x => x.Type == ResourceType.Server);

                if (evetRecordingError != null && actionEMailNotification != null)
                {
                    foreach (var deviceServer in deviceServers)
                    {
                        // The server's own Id serves as both ServerId and SourceId for this rule.
                        var eventActionRule =
                            new EventActionRule
                            {
                                ServerId = deviceServer.Id,
                                Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                                SourceId = deviceServer.Id,
                                TargetId = actionEMailNotification.TargetId,
                                EventId = evetRecordingError.Id,
                                ActionId = actionEMailNotification.Id,
                                IsEnabled = true
                            };

                        _dataSet.EventActionRules.Add(new CsObjectRow<EventActionRule>(eventActionRule));
                    }
                }
            }

            // Reached only after validation passes and all four options are processed, so the
            // dialog closes with true even if some options added no rules.
            Close(true);
        }
    }
}
