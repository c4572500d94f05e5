/*
 * Holds the access control code chosen for a door event, loads it from and saves it into an
 * event's encoded parameters, and validates that a code is present. The code is picked in a dialog
 * listing the events of the access control system that the source door's configuration points to.
 * Load must run before Save, because Save reads the code Load or the selector produced. Changing
 * the source clears the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Garvanex.Controls.UserControls;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    using DoorConfig = CentralServer.DoorConfig;

    public class AccessControlDoorEventDetailViewModel : EventDetailViewModel
    {
        /// <summary>
        /// Change tracking compares this field with EqualityComparer, so replacing it with an equal
        /// value does not count as an edit.
        /// </summary>
        [TrackChanges(typeof(EqualityComparer))]
        AccessControlEvent _accessControlEvent;

        CentralServer.AccessControlEventData _data;
        public AccessControlDoorEventDetailViewModel() :
            base(EventTypes.AccessControlDoorEvent, UseOption.Mandatory)
        {
            SelectAccessControlCodeCommand = new HardCommand(ExecuteSelectAccessControlCodeCommand, CanExecuteSelectAccessControlCodeCommand);

            // A missing event or one whose Code is null or empty fails, so a new event cannot pass
            // validation until a code is selected.
            AddValidationRule(() => AccessControlEvent,
                () => this,
                x => !string.IsNullOrEmpty(x.AccessControlEvent?.Code),
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
        }

        [NotifyPropertyChanged(false)]
        public AccessControlEvent AccessControlEvent => _accessControlEvent;

        [NotifyPropertyChanged(false)]
        public ICommand SelectAccessControlCodeCommand { get; private set; }

        /// <summary>
        /// Set while the selector runs so that CanExecute returns false and the command cannot
        /// start a second time.
        /// </summary>
        private bool _busy;

        public bool CanExecuteSelectAccessControlCodeCommand()
        {
            // A source is required because the code list is fetched through the source's door
            // configuration.
            return !_busy && GetSource() != null;
        }

        public async void ExecuteSelectAccessControlCodeCommand()
        {
            _busy = true;
            try
            {
                // Captures the current code before any await, so the dialog can preselect it even
                // if the field changes meanwhile.
                var code = _accessControlEvent?.Code;
                var parentResource = await Globals.CurrentSession.DataManager.GetObjectsAsync(new ObjectRequestEx { Resources = { GetSource() } }, this.ParentViewModel.CancellationToken);
                // Single throws unless exactly one DoorConfig comes back. That exception is caught
                // below and shown as an error, leaving the code unchanged.
                var doorConfig = parentResource.GetCsObjects<DoorConfig>().Single();
                int accessControlId = doorConfig.AccessControlId;
                var events = await Globals.CurrentSession.DataManager.DoAsync(x => x.GetAccessControlEvents(accessControlId, ResourceType.AccessControl), this.ParentViewModel.CancellationToken);
                // Events are matched on CodeString. With no code, or no match, nothing is
                // preselected.
                AccessControlEventRaw current = code != null ? events.FirstOrDefault(x => x.CodeString == code) : null;
                var viewModel = new SingleItemSelectorViewModel<AccessControlEventRaw>(events)
                {
                    Current = current
                };
                // The code is replaced only when the dialog returns true and an item is selected.
                // A cancelled dialog or an empty selection keeps the old value.
                if ((bool)new ViewWrapper
                {
                    View = new AccessControlSecurityItemEventDetailView.AccessControlCodeSelectorView
                    {
                        ViewModel = viewModel,
                        TableCaption = Resources.AccessControl_Codes_TableCation
                    },
                    ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.Hidden
                }.ShowDialogView() && viewModel.Current != null)
                {
                    _accessControlEvent = new AccessControlEvent(viewModel.Current.CodeString, viewModel.Current.Description);
                }
            }
            catch (OperationCanceledException)
            {
                // Cancelled: the previous code is kept.
            }
            catch (Exception ex)
            {
                // The request failed: the previous code is kept.
                DialogUtils.ShowError(ex.Message);
            }
            finally
            {
                // Cleared in finally so the command is enabled again after success, cancellation
                // or error, and UpdateState then refreshes state.
                _busy = false;
                UpdateState();
            }
        }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var e = (CentralServer.Event)resource;
            // An existing event of another type is left untouched. A new event of another type is
            // loaded with empty data instead.
            if (!resource.IsNew() && e.EventType != MyEventType)
                return;

            base.Load(resource, response);
            _data = e.EventType == MyEventType ? ParameterHelper.DecodeAsAccessControlEventData(e) : new CentralServer.AccessControlEventData();
            // A new event starts with no code, even though _data was decoded or created above.
            _accessControlEvent = resource.IsNew() ? null : new AccessControlEvent(_data.CodeString, _data.Description);
            // Resets tracking after the fields are filled, so the loaded values are not reported
            // as user changes.
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            // Expects _accessControlEvent to be set, as the validation rule requires before
            // saving.
            base.Save(resource, request);
            var e = (CentralServer.Event)resource;
            ParameterHelper.Encode(new CentralServer.AccessControlEventData
            {
                CodeString = _accessControlEvent.Code,
                Description = _accessControlEvent.Description
            }, e);
        }

        protected override string GenerateTitle()
        {
            var source = GetSource()?.Title;
            var eventType = Csc.Data.Localization.Utils.GetDisplayName(MyEventType);
            return string.Format(Resources.AccessControlDoorEventDetailViewModel_GenerateTitle_Format, source, eventType);
        }

        protected override void OnSourceChanged()
        {
            // Codes belong to one source's access control system, so a code chosen for the
            // previous source is dropped.
            _accessControlEvent = null;
        }
    }
}
