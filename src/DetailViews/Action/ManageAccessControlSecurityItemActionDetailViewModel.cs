/*
 * Edits which access-control security action, identified by a token in ActionId, an action
 * targets. Load decodes the stored action data into ActionId, resets change tracking and starts
 * ReloadCommand. The reload refreshes security definitions, keeps only those of this instance's
 * resource type, and indexes them by token in ActionDictionary, which feeds the validation rules,
 * the title and the selector dialog. Changing the target clears the selection and reloads, and
 * Save encodes ActionId back into the action. While a reload runs, _busy disables both commands.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using Garvanex.Controls.Grids.Helpers;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public abstract class ManageAccessControlSecurityItemActionDetailViewModel : ActionDetailViewModel
    {
        #region Fields

        /// <summary>
        /// Resource type used to filter the decoded definitions' actions during a reload.
        /// </summary>
        private readonly CentralServer.ResourceType   _resourceType;
        /// <summary>
        /// True only while ExecuteReloadCommand runs; both CanExecute methods return false while it
        /// is set.
        /// </summary>
        private bool                                   _busy;
        /// <summary>
        /// Filtered actions for the current target; stays null until a reload finds definitions,
        /// and is the list offered by the selector.
        /// </summary>
        private List<CentralServer.SecurityAction>?     _actions;

        #endregion

        #region Properties

        [NotifyPropertyChanged( false )]
        [TrackChanges]
        public string? ActionId { get; private set; }

        [NotifyPropertyChanged( false )]
        public ICommand ReloadCommand { get; }

        [NotifyPropertyChanged( false )]
        public ICommand SelectActionCommand { get; }

        /// <summary>
        /// Null before the first reload; set to an empty dictionary while a reload is fetching.
        /// </summary>
        public Dictionary<string, CentralServer.SecurityAction>? ActionDictionary { get; private set; }

        #endregion

        #region Constructors

        public ManageAccessControlSecurityItemActionDetailViewModel( CentralServer.ActionTypes actionType, CentralServer.ResourceType resourceType ) : base( actionType, UseOption.Required )
        {
            this.Validation = ValidationType.Reactive | ValidationType.FullValidationNotification;
            this._resourceType              = resourceType;
            // Required-field rule: fails whenever ActionId is null.
            this.AddValidationRule( () => this.ActionId, () => this, x => x.ActionId != null, x => string.Format( Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat ) );
            // Membership rule, skipped while ActionId or ActionDictionary is null. With ActionId
            // "A" and a dictionary holding only "B", it fails. Because a reload first sets an
            // empty dictionary, a non-null ActionId fails this rule until the fetch fills it.
            this.AddValidationRule( () => this.ActionId, () => this, x => this.ActionId == null || this.ActionDictionary == null || this.ActionDictionary.ContainsKey( this.ActionId ), x => string.Format( Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat ) );
            this.SelectActionCommand        = new HardCommand( this.ExecuteSelectActionCommand, this.CanExecuteSelectActionCommand );
            this.ReloadCommand              = new HardCommand( this.ExecuteReloadCommand, this.CanExecuteReloadCommand );
        }
        #endregion

        #region Methods

        public override void Load( CentralServer.ICSObject resource, CentralServer.ObjectResult response )
        {
            CentralServer.Action action = (CentralServer.Action)resource;

            // Returns before base.Load for an existing action of a different type; new actions
            // always continue.
            if (!resource.IsNew() && action.ActionType != this.MyActionType)
            {
                // We are in a multi-type descendant list where this instance is not handling this object
                return;
            }

            base.Load(resource, response);

            // A new action of another type yields null data, so ActionId becomes null.
            CentralServer.AccessControlSystemActionData? actionData = action.ActionType == this.MyActionType ? CentralServer.ParameterHelper.DecodeAsAccessControlSystemActionData( action ) : null;
            this.ActionId = actionData?.ActionToken;
            // Clears tracked changes after assigning ActionId, so the loaded value counts as
            // unchanged.
            this.ResetChanges();
            this.Update();
            // ExecuteReloadCommand is async void, so the action list can arrive after Load
            // returns.
            this.ReloadCommand.Execute(null);
        }

        public override void Save( CentralServer.ICSObject resource, UpdateRequest request )
        {
            base.Save(resource, request);
            CentralServer.Action action = (CentralServer.Action)resource;
            // Writes only the token; a null ActionId is encoded as is.
            CentralServer.ParameterHelper.Encode( new CentralServer.AccessControlSystemActionData() { ActionToken = this.ActionId }, action );
        }

        protected override string GenerateTitle()
        {
            string? target = this.GetTarget()?.Title;
            string action = MyActionType.GetDisplayName();
            // Null when nothing is selected or the token is not in the loaded dictionary; the
            // format then receives null for that slot.
            string? pair = this.ActionId != null ? this.ActionDictionary?.GetValueOrDefault( this.ActionId )?.Title : null;
            return string.Format( Garvanex.Shell.Properties.Resources.ChannelActionDetailViewModel_GenerateTitle_Format, target, action, pair );
        }

        protected override void OnTargetChanged()
        {
            // Tokens come from the previous target's definitions, so the selection is cleared
            // before the list is rebuilt for the new TargetId.
            this.ActionId = null;
            this.Update();

            this._actions          = null;
            this.ActionDictionary  = null;
            this.ReloadCommand.Execute(null);
        }

        private bool CanExecuteReloadCommand()
        {
            if ( this._busy )
                return false;

            // A TargetId of 0 means there is no target to look up, so the command is disabled.
            if ( this.TargetId == 0 )
                return false;

            return true;
        }

        private bool CanExecuteSelectActionCommand() => !this._busy;

        private async void ExecuteReloadCommand()
        {
            this._busy = true;
            this.Update();

            try
            {
                this._actions = null;
                this.ActionDictionary = new Dictionary<string, CentralServer.SecurityAction>();

                // Fetch latest data
                await Globals.CurrentSession.DataReader.RefreshAsync( new CentralServer.CSObjectTypes[] { CentralServer.CSObjectTypes.AccessControlSecurityDefinition }, CentralServer.DatabaseType.Main );

                // Get from cache
                CentralServer.AccessControlConfig? config = Globals.CurrentSession.DataReader.Cache.GetItemOrDefault<CentralServer.AccessControlConfig>( this.TargetId );

                // When there is no config or it has no definitions, _actions stays null and
                // ActionDictionary stays empty.
                if ( config?.Definitions != null )
                {
                    // Decode
                    CentralServer.SecurityDefinitions definitions = CentralServer.ParameterHelper.DecodeAsSecurityDefinitions( config.Definitions );

                    // Get actions
                    this._actions          = definitions.Actions.Where( x => x.Type == this._resourceType ).ToList();
                    // A duplicate token makes ToDictionary throw; the general catch shows the
                    // message, leaving _actions filled and ActionDictionary empty.
                    this.ActionDictionary  = this._actions?.ToDictionary( x => x.Token );
                }
            }
            catch ( OperationCanceledException )
            {
            }
            catch ( Exception ex )
            {
                // Cancellation is ignored silently; any other failure is shown to the user as an
                // error message.
                DialogUtils.ShowError( ex.Message );
            }
            finally
            {
                // Runs on success and failure alike, re-enabling both commands and refreshing
                // state.
                this._busy = false;
                this.Update();
            }
        }

        private void ExecuteSelectActionCommand()
        {
            // Preselects the current action; an empty token, or one not in _actions, gives no
            // preselection.
            CentralServer.SecurityAction? current    = string.IsNullOrEmpty( this.ActionId ) ? null : this._actions?.FirstOrDefault( x => x.Token == this.ActionId );
            // With no loaded actions the selector opens on an empty list.
            SingleItemSelectorViewModel<CentralServer.SecurityAction> vm       = new SingleItemSelectorViewModel<CentralServer.SecurityAction>( this._actions ?? new List<CentralServer.SecurityAction>() ) { Current = current };
            ViewWrapper wrapper = new ViewWrapper() { View = new AccessControlActionGridSelectorView() { ViewModel = vm, TableCaption = Properties.Resources.ActionEditorViewModel_Available_actions }, ViewHeaderControlMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.OkCancel };

            // ActionId changes only when the dialog returns true and an item is selected.
            if ( DialogUtils.ShowDialogView( wrapper ) && vm.Current != null )
            {
                this.ActionId  = vm.Current?.Token;
                this.Update();
            }
        }

        #endregion

        #region Nested Types

        /// <summary>
        /// Each nested subclass fixes one action type and resource type pair; this one uses
        /// ControlAccessControlDoor actions filtered to AccessControlDoor entries.
        /// </summary>
        public class ManageAccessControlDoorActionDetailViewModel : ManageAccessControlSecurityItemActionDetailViewModel
        {
            public ManageAccessControlDoorActionDetailViewModel() : base( CentralServer.ActionTypes.ControlAccessControlDoor, CentralServer.ResourceType.AccessControlDoor )
            {
            }
        }

        public class ManageAccessControlZoneActionDetailViewModel : ManageAccessControlSecurityItemActionDetailViewModel
        {
            public ManageAccessControlZoneActionDetailViewModel() : base( CentralServer.ActionTypes.ControlAccessControlZone, CentralServer.ResourceType.AccessControlZone )
            {
            }
        }

        public class ManageAccessControlPartitionActionDetailViewModel : ManageAccessControlSecurityItemActionDetailViewModel
        {
            public ManageAccessControlPartitionActionDetailViewModel() : base( CentralServer.ActionTypes.ControlAccessControlPartition, CentralServer.ResourceType.AccessControlPartition )
            {
            }
        }

        public class ManageAccessControlOutputActionDetailViewModel : ManageAccessControlSecurityItemActionDetailViewModel
        {
            public ManageAccessControlOutputActionDetailViewModel() : base( CentralServer.ActionTypes.ControlAccessControlOutput, CentralServer.ResourceType.AccessControlOutput )
            {
            }
        }

        public class AccessControlActionDetailViewModel : ManageAccessControlSecurityItemActionDetailViewModel
        {
            public AccessControlActionDetailViewModel() : base( CentralServer.ActionTypes.AccessControl, CentralServer.ResourceType.AccessControlAction )
            {
            }
        }

        /// <summary>
        /// Selector grid for the dialog: one wide Title column of width 200, with single-row
        /// selection.
        /// </summary>
        private class AccessControlActionGridSelectorView : GridSelectorViewBase
        {
            public AccessControlActionGridSelectorView()
            {
                this.GridViewBinder.AddColumn( c => c.NewColumn<CentralServer.TitleIdPair, string>( GridColumnType.Wide, Garvanex.Shell.Properties.Resources.TitleColumn_Caption, 200, x => x.Title ) );

                this._gridView.SingleSelect();
            }
        }
        #endregion
    }
}
