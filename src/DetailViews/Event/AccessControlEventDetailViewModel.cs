/*
 * Edits an access-control event by holding one selected code and its description. Load decodes the
 * event's stored parameters into that selection, the selector command replaces it with a code
 * picked from those the server returns for the current source, and Save encodes it back into the
 * event. A validation rule registered in the constructor flags the record while no code is
 * selected. The _busy flag links the command's execute and can-execute methods, so can-execute
 * reports false while a fetch or dialog is still pending. Changing the source clears the
 * selection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public class AccessControlEventDetailViewModel : EventDetailViewModel
    {
        /// <summary>
        /// Tracked for change detection; Load assigns this field before calling ResetChanges, so a
        /// freshly loaded value counts as unchanged.
        /// </summary>
        [TrackChanges(typeof (EqualityComparer))]
        private AccessControlEvent _accessControlEvent;
        private bool _busy;
        private AccessControlEventData _data;

        public AccessControlEventDetailViewModel() : base((EventTypes) 13, (Csc.Infrastructure.Validation.UseOption) 2)
        {
            SelectAccessControlCodeCommand = new HardCommand(ExecuteSelectAccessControlCodeCommand,
                CanExecuteSelectAccessControlCodeCommand);
            // The rule fails when AccessControlEvent is null or its Code is null or empty. For
            // example, after OnSourceChanged nulls the field, the field-not-selected message shows
            // until a new code is picked.
            base.AddValidationRule((Expression<Func<AccessControlEvent>>) (() => this.AccessControlEvent), (Func<AccessControlEventDetailViewModel>) (() => this), (Func<AccessControlEventDetailViewModel, bool>) (x => !string.IsNullOrEmpty(x.AccessControlEvent?.Code)), (Func<AccessControlEventDetailViewModel, string>) (x => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat, Array.Empty<object>())), (ValidationSeverity) 0);
        }


        [NotifyPropertyChanged(false)]
        public AccessControlEvent AccessControlEvent
        {
            // There is no setter: the value changes only through the field, in Load, the selector
            // command and OnSourceChanged.
            get { return _accessControlEvent; }
        }

        [NotifyPropertyChanged(false)] public ICommand SelectAccessControlCodeCommand { get; private set; }

        public bool CanExecuteSelectAccessControlCodeCommand()
        {
            // A source is required because the code list is fetched for SourceId.
            return !_busy && GetSource() != null;
        }

        public async void ExecuteSelectAccessControlCodeCommand()
        {
            // Set before the first await so that CanExecuteSelectAccessControlCodeCommand reports
            // false for the whole fetch-and-dialog sequence.
            _busy = true;
            try
            {
                // Captured before the await so the dialog can preselect the code that is currently
                // chosen.
                string code = _accessControlEvent?.Code;
                List<AccessControlEventRaw> all = await Globals.CurrentSession.DataManager
                    .DoAsync<List<AccessControlEventRaw>>((AdminSession x) => x.GetAccessControlEvents(SourceId, (ResourceType) 112), ParentViewModel.CancellationToken);
                // Matching is by CodeString. If the stored code is no longer in the fetched list,
                // nothing is preselected.
                AccessControlEventRaw current = code != null
                    ? all.FirstOrDefault((AccessControlEventRaw x) => x.CodeString == code)
                    : null;
                SingleItemSelectorViewModel<AccessControlEventRaw> vm =
                    new SingleItemSelectorViewModel<AccessControlEventRaw>(all) {
                        Current = current
                    };
                // The selection is replaced only when the dialog is confirmed and an item is
                // current; cancelling keeps the existing choice.
                if (DialogUtils.ShowDialogView(new Csc.Views.ViewWrapper() {
                        View = new AccessControlSecurityItemEventDetailView.AccessControlCodeSelectorView() {
                            ViewModel = vm,
                            TableCaption = Garvanex.Shell.Properties.Resources.AccessControl_Codes_TableCation
                        },
                        ViewHeaderControlMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode
                            .Header
                    }) && vm.Current != null)
                {
                    // A new instance is created rather than mutating the old one.
                    _accessControlEvent = new AccessControlEvent(vm.Current.CodeString, vm.Current.Description);
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                // Any other failure is shown to the user and not rethrown, since an async void
                // method has no caller to observe it.
                DialogUtils.ShowError(ex.Message);
            }
            finally
            {
                // This runs after success, cancellation or error, so the command always becomes
                // available again and UpdateState refreshes the view.
                _busy = false;
                UpdateState();
            }
        }

        public override void Load(CentralServer.ICSObject resource, ObjectResult response)
        {
            CentralServer.Event obj = (CentralServer.Event) resource;
            // An existing event of a different type is left unloaded, while new resources always
            // pass.
            if (!resource.IsNew() && obj.EventType != MyEventType)
                return;
            base.Load(resource, response);
            // Stored data is decoded only when the type matches; a new resource of another type
            // starts from empty data.
            _data = obj.EventType == MyEventType
                ? ParameterHelper.DecodeAsAccessControlEventData(obj)
                : new AccessControlEventData();
            // A new resource starts with no selection, so validation fails until a code is picked.
            _accessControlEvent = resource.IsNew()
                ? null
                : new AccessControlEvent(_data.CodeString, _data.Description);
            // Resets the change baseline after loading so only later user edits count as changes.
            ResetChanges();
            UpdateState();
        }

        public override void Save(CentralServer.ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            CentralServer.Event ev = (CentralServer.Event) resource;
            var data = new AccessControlEventData();
            data.CodeString = _accessControlEvent.Code;
            data.Description = _accessControlEvent.Description;
            ParameterHelper.Encode(data, ev);
        }

        protected override string GenerateTitle()
        {
            // This is null when no source is set.
            string source = GetSource()?.Title;
            var type = (EventTypes)MyEventType;
            string typeStr = Csc.Data.Localization.Utils.GetDisplayName(type);

            return string.Format(Garvanex.Shell.Properties.Resources.AccessControlDoorEventDetailViewModel_GenerateTitle_Format,
                        (object) source, (object) typeStr);
        }

        protected override void OnSourceChanged()
        {
            // Codes are fetched per source, so a code chosen for the old source is dropped.
            _accessControlEvent = null;
        }
    }

    /// <summary>
    /// An immutable code-and-description pair; replacing the whole object is the only way to change
    /// it.
    /// </summary>
    public class AccessControlEvent
    {
        public AccessControlEvent(string code, string description)
        {
            Code = code;
            Description = description;
        }

        public string Code { get; private set; }
        public string Description { get; private set; }
    }
}
