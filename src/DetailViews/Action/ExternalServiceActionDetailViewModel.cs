/*
 * Edits an action that calls an external service: the user picks a service, Actions is filled from
 * that cached service's target action list, and ActionId must name one of those entries. Load
 * decodes the stored parameter data, takes the service id from ResourceParameterId and rebuilds
 * the list before resetting change tracking. Save writes the id back and stores the selected
 * entry's text as the title before encoding. The selection command rebuilds the list and then
 * picks its first key, so ActionId follows the newly chosen service.
 */
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using CentralServer;
using System;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using Garvanex.Shell.Views.Common;
using Csc.Data;
using Csc.Data.Localization;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    using ExternalService = CentralServer.ExternalService;

    public class ExternalServiceActionDetailViewModel : ActionDetailViewModel
    {
        #region Private Members

        /// <summary>
        /// Holds the decoded parameter block; ActionId, ActionTitle and Data read and write through
        /// it. Load replaces the instance, so these properties show whatever was last loaded.
        /// </summary>
        private ExternalServiceActionData _data;

        #endregion

        #region Construction

        public ExternalServiceActionDetailViewModel() : base(ActionTypes.ExternalService, UseOption.Required)
        {
            _data = new ExternalServiceActionData();
            Actions = new BindingList<LookupEntry<string>>();

            SelectExternalServiceCommand =
                new HardCommand(ExecuteSelectExternalServiceCommand, CanExecuteSelectExternalServiceCommand);

            // A service id of 0 counts as no service chosen.
            AddValidationRule(() => ExternalServiceId, () => this, x => x.ExternalServiceId != 0,
                x => string.Format(Resources.GenericValidation_FieldMustContainValue_ErrorFormat));

            AddValidationRule(() => ActionId, () => this, x => !string.IsNullOrEmpty(x.ActionId),
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));

            // An empty ActionId passes this rule, so a missing value is reported only by the
            // previous rule; a non-empty one must match a key currently in Actions.
            AddValidationRule(() => ActionId, () => this, x => string.IsNullOrEmpty(x.ActionId) || Actions.Any(a => a.Key == x.ActionId),
                x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));
        }

        #endregion

        #region Properties

        [TrackChanges]
        public string ActionId
        {
            get => _data.Id;
            [UsedImplicitly] set => SetProperty2(() => _data.Id, x => _data.Id = x, value);
        }

        /// <summary>
        /// Read from the stored data; it is refreshed from Actions only in Save.
        /// </summary>
        [TrackChanges]
        public string ActionTitle => _data.Title;


        public ICommand SelectExternalServiceCommand { get; private set; }

        public BindingList<LookupEntry<string>> Actions { get; }

        [TrackChanges]
        public string Data
        {
            get => _data.Data;
            [UsedImplicitly] set => SetProperty2(() => _data.Data, x => _data.Data = x, value);
        }
        
        /// <summary>
        /// The private setter is used only by Load and the selection command, and each call is
        /// followed by UpdateActions so the list matches the id.
        /// </summary>
        [NotifyPropertyChanged(false), TrackChanges]
        public int ExternalServiceId { get; private set; }

        #endregion

        #region Base Overrides

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action) resource;
            // A saved action of another type is left untouched, while a new action is loaded even
            // if its type differs, starting from empty data.
            if (!resource.IsNew() && action.ActionType != MyActionType)
                return;

            base.Load(resource, response);

            _data = action.ActionType == MyActionType
                ? ParameterHelper.DecodeAsExternalServiceActionData(action)
                : new ExternalServiceActionData();
            ExternalServiceId = action.ResourceParameterId;

            // The list is rebuilt before ResetChanges and UpdateState, so the not-in-list rule
            // checks ActionId against the loaded service's actions.
            UpdateActions();

            ResetChanges();
            UpdateState();
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);

            var action = (CentralServer.Action) resource;
            action.ResourceParameterId = ExternalServiceId;
            // The title comes from the current list, not from ActionTitle; if ActionId has no
            // entry in Actions, an empty title is saved.
            LookupEntry<string> entry = Actions.FirstOrDefault(x => x.Key == ActionId);
            _data.Title = entry == null ? string.Empty : entry.Text;
            ParameterHelper.Encode(_data, action);
        }
        
        protected override string GenerateTitle()
        {
            string identTitle = Csc.Data.Localization.Utils.GetDisplayName(ActionType) ?? string.Empty;
            // Id 0 gives an empty service part, and a missing action entry gives an empty action
            // part, so the format always receives three strings.
            string resourceTitle = ExternalServiceId == 0
                ? string.Empty
                : ExternalServiceId.FormatWith(Globals.Formatters.ResourceDisplayNameNoIdFormatter);
            LookupEntry<string> entry = Actions.FirstOrDefault(x => x.Key == ActionId);
            string actionTitle = entry == null ? string.Empty : entry.Text;
           
            return string.Format(Resources.ExternalServiceActionDetailViewModel_GenerateTitle_Format, identTitle,
                resourceTitle, actionTitle);
        }

        #endregion

        #region Commands

        private bool CanExecuteSelectExternalServiceCommand()
        {
            return true;
        }

        private void ExecuteSelectExternalServiceCommand()
        {
            var selectedResource = new Resource {Id = ExternalServiceId};
            // The call takes resource by ref; the returned id is used only when it reports true.
            IResource resource = selectedResource;

            if (Garvanex.Shell.Views.Common.Utils.SelectExternalService(ref resource))
            {
                ExternalServiceId = resource.Id;
                UpdateActions();
                // Picks the first action of the new service, or null when it has none, which the
                // required-action rule then reports.
                ActionId = Actions.Select(x => x.Key).FirstOrDefault();
                UpdateState();
            }
        }

        #endregion

        #region Private Methods

        private void UpdateActions()
        {
            // List-change events stay suspended during the rebuild; the using block also ends the
            // suspension on the early return below.
            using (Actions.SuspendListChangedEvents(true))
            {
                Actions.Clear();
                ExternalService resource =
                    Globals.CurrentSession.DataReader.GetCachedItem<ExternalService>(ExternalServiceId,
                        DatabaseType.MasterDb);
                // When the cache has no service for this id, Actions is left empty.
                if (resource == null)
                    return;
                foreach (TitleIdPair pair in resource.GetTargetActionList())
                {
                    Actions.Add(new LookupEntry<string>(pair.Id, pair.Title));
                }
            }
        }
        #endregion
    }
}
