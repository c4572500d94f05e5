/*
 * Edits events whose source is a security output, partition or zone tied to an access-control
 * unit, letting the user pick one access-control event code for that source. Each nested subclass
 * fixes the event type, the resource type and a function that reads the access-control id from the
 * source's config object. Load decodes the stored code and description from the event's
 * parameters, and Save encodes the current selection back into them. The select command fetches
 * the source, asks the data manager for that unit's available codes and shows a selector dialog.
 * Changing the source clears the selection, and the validation rule then reports it as missing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Runtime.CompilerServices;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.UserControls;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    using Event = CentralServer.Event;
    using SecurityZoneConfig = CentralServer.SecurityZoneConfig;
    using SecurityPartitionConfig = CentralServer.SecurityPartitionConfig;
    using SecurityOutputConfig = CentralServer.SecurityOutputConfig;

    public abstract class AccessControlSecurityItemEventDetailViewModel : EventDetailViewModel
    {
        //Fields
        private readonly Func<ICSObject, int> _accessControlIdGetter;

        /// <summary>
        /// The current selection. It is null for a new event and after the source changes, and the
        /// validation rule fails while it is null.
        /// </summary>
        [TrackChanges(typeof(Csc.Infrastructure.Utililities.EqualityComparer))]
        private AccessControlEvent _accessControlEvent;

        /// <summary>
        /// Set for the whole select-command flow, including its awaits, so the can-execute check
        /// refuses a second run until the finally block clears it.
        /// </summary>
        private bool _busy;
        /// <summary>
        /// Parameter data decoded by the last Load; an empty AccessControlEventData when the loaded
        /// event is not of this type.
        /// </summary>
        private AccessControlEventData _data;

        //Constructors
        private AccessControlSecurityItemEventDetailViewModel(EventTypes eventType, ResourceType sourceType,
            Func<ICSObject, int> accessControlIdGetter) : base(eventType, UseOption.Always)
        {
            SourceType = sourceType;
            // Each subclass casts to its own config type here, so a source of another type throws
            // InvalidCastException inside the command, where the general catch shows it as an
            // error.
            _accessControlIdGetter = accessControlIdGetter;

            SelectAccessControlCodeCommand =
                new HardCommand(ExecuteSelectAccessControlCodeCommand, CanExecuteSelectAccessControlCodeCommand);

            // The check reads AccessControlEvent and fails when it is null or its Code is null or
            // empty, for example right after OnSourceChanged clears it.
            AddValidationRule<AccessControlSecurityItemEventDetailViewModel, AccessControlEvent>(
                () => AccessControlEvent,
                () => this,
                x => !string.IsNullOrEmpty(x.AccessControlEvent?.Code),
                x =>
                    string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));
        }


        //Properties
        public ResourceType SourceType { get; }

        [NotifyPropertyChanged(false)] public AccessControlEvent AccessControlEvent => _accessControlEvent;

        [NotifyPropertyChanged(false)] public ICommand SelectAccessControlCodeCommand { get; }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var data = (Event) resource;
            // An existing event of another type returns before base.Load, so nothing is loaded or
            // reset. New events pass whatever their type.
            if (!resource.IsNew() && data.EventType != MyEventType)
                return;

            base.Load(resource, response);

            // Only an event already of this type carries encoded access-control data. A new event
            // of another type starts from empty data.
            _data = data.EventType == MyEventType
                ? ParameterHelper.DecodeAsAccessControlEventData(data)
                : new AccessControlEventData();

            // A new event always starts without a selection, even if decoded data exists.
            _accessControlEvent =
                resource.IsNew() ? null : new AccessControlEvent(_data.CodeString, _data.Description);

            // Called after the fields are filled, so the loaded values are the baseline for change
            // tracking.
            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            // Reads _accessControlEvent without a null check, so it expects a code to have been
            // selected before saving.
            var data = (Event) resource;
            ParameterHelper.Encode(new AccessControlEventData
            {
                CodeString = _accessControlEvent.Code,
                Description = _accessControlEvent.Description
            }, data);
        }

        //Methods
        protected override string GenerateTitle()
        {
            // With no source, sourceName is null and string.Format renders it as an empty string
            // in the title.
            var sourceName = GetSource()?.Title;
            var eventName = MyEventType.GetDisplayName();
            return string.Format(Garvanex.Shell.Properties.Resources
                .AccessControlDoorEventDetailViewModel_GenerateTitle_Format, sourceName, eventName);
        }

        protected override void OnSourceChanged()
        {
            // A code chosen for the old source belongs to another access-control unit, so it is
            // dropped.
            _accessControlEvent = null;
        }

        private bool CanExecuteSelectAccessControlCodeCommand()
        {
            return !_busy && GetSource() != null;
        }

        private async void ExecuteSelectAccessControlCodeCommand()
        {
            this._busy = true;
            // Captured before the awaits so the dialog can preselect the code that was current
            // when the command started.
            var code = this._accessControlEvent?.Code;
            try
            {
                var request = new ObjectRequestEx {Resources = {GetSource()}};
                var result = await Globals.CurrentSession.DataManager.GetObjectsAsync(request,
                    this.ParentViewModel.CancellationToken);
                // Single throws unless exactly one object of SourceType comes back; the general
                // catch then shows the message.
                var securityItem = result.GetCsObjects(this.SourceType).Single();
                var accessControlId = _accessControlIdGetter(securityItem);
                var cancellationToken = ParentViewModel.CancellationToken;
                var codes = await Globals.CurrentSession.DataManager.DoAsync(x =>
                    x.GetAccessControlEvents(accessControlId, ((IResource) securityItem).Type), cancellationToken);
                // Preselects by CodeString; it stays null if the stored code is no longer offered.
                var current = code == null ? null : codes.FirstOrDefault(x => x.CodeString == code);
                var selector = new SingleItemSelectorViewModel<AccessControlEventRaw>(codes)
                {
                    Current = current
                };
                var view = new AccessControlSecurityItemEventDetailView.AccessControlCodeSelectorView
                {
                    ViewModel = selector,
                    TableCaption = Garvanex.Shell.Properties.Resources.AccessControl_Codes_TableCation
                };
                var dlg = DialogUtils.ShowDialogView(new Csc.Views.ViewWrapper
                {
                    View = view,
                    ViewHeaderControlMode = CscViewHeaderControl.ViewHeaderControlMode.FullView
                });
                // Only a confirmed dialog with a chosen row replaces the selection. Cancelling
                // keeps the previous code.
                if (dlg && selector.Current != null) _accessControlEvent = new AccessControlEvent(selector.Current.CodeString, selector.Current.Description);
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                // Cancellation through the parent's token ends silently in the catch above, and
                // any other failure is shown as a message.
                DialogUtils.ShowError(ex.Message);
            }
            finally
            {
                // Runs on every path, so the command becomes available again and the state
                // refreshes even after an error.
                this._busy = false;
                this.UpdateState();
            }
        }

        //Custom types
        public class AccessControlSecurityOutputEventDetailViewModel :
            AccessControlSecurityItemEventDetailViewModel
        {
            //Constructors
            public AccessControlSecurityOutputEventDetailViewModel() :
                base(EventTypes.SecurityOutput, ResourceType.SecurityOutput, x => ((SecurityOutputConfig) x).AccessControlId)
            {
            }
        }

        /// <summary>
        /// The partition variant, whose source config is read as SecurityPartitionConfig.
        /// </summary>
        public class AccessControlSecurityPartitionEventDetailViewModel :
            AccessControlSecurityItemEventDetailViewModel
        {
            //Constructors
            public AccessControlSecurityPartitionEventDetailViewModel() :
                base(EventTypes.SecurityPartition, ResourceType.SecurityPartition, x => ((SecurityPartitionConfig)x).AccessControlId)
            {
            }
        }

        /// <summary>
        /// The zone variant, whose source config is read as SecurityZoneConfig.
        /// </summary>
        public class AccessControlSecurityZoneEventDetailViewModel :
            AccessControlSecurityItemEventDetailViewModel
        {
            //Constructors
            public AccessControlSecurityZoneEventDetailViewModel() :
                base(EventTypes.SecurityZone, ResourceType.SecurityZone, x => ((SecurityZoneConfig)x).AccessControlId)
            {
            }
        }
    }
}
