/*
 * Binds this detail view's editors to an access-control action view model once one is attached.
 * The constructor builds the designer layout and subscribes to ViewModelBinding. The handler then
 * wires the action type editor and its button to the parent ActionViewModel, and the title, target
 * and action editors to the detail view model itself, then registers an error manager over the
 * view model.
 */
using System;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Utililities;
using Csc.Views;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public partial class AccessControlActionDetailView : Csc.Views.DetailView
    {
        public AccessControlActionDetailView()
        {
            this.InitializeComponent();
            this._actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Garvanex.Shell.Properties.Resources.ActionDetailView_BindViewModel_NullValuePrompt;
            this.ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding( object sender, EventArgs e )
        {
            // Direct casts: the attached view model must be a
            // ManageAccessControlSecurityItemActionDetailViewModel and its parent an
            // ActionViewModel, or these casts throw InvalidCastException.
            ManageAccessControlSecurityItemActionDetailViewModel vm = (ManageAccessControlSecurityItemActionDetailViewModel)this.ViewModel;
            this.ControlBindings.AddBinding( this._actionType.CscIconTextEditButton.IconTextEdit, x => x.EditValue, ((ActionViewModel)vm.ParentViewModel), x => x.ActionType, x => x.FormatWith( Globals.Formatters.EnumDisplayNameFormatter ) );
            this.ControlBindings.AddCommandBinding( this._actionType.CscIconTextEditButton.SimpleButton, ((ActionViewModel)vm.ParentViewModel).SelectActionTypeCommand );
            this.ControlBindings.AddBinding( this._title.TextEdit, x => x.Text, vm, x => x.Title );
            this.ControlBindings.BindResourceId( this._target.CscIconTextEditButton.IconTextEdit, vm, x => x.TargetId );
            this.ControlBindings.AddCommandBinding( this._target.CscIconTextEditButton.SimpleButton, vm.ChangeTargetCommand );
            // One-way binding that shows the matching action's title from ActionDictionary. If the
            // dictionary is null or lacks the token, the raw token is shown instead, so "T1" with
            // no loaded entry displays "T1". A null ActionId shows an empty editor.
            this.ControlBindings.AddOneWayBinding( this._actionId.CscIconTextEditButton.IconTextEdit, x => x.EditValue, vm, x => x.ActionId, x => x != null ? (object) vm.ActionDictionary?.GetValueOrDefault( x )?.Title ?? x : null );
            this.ControlBindings.AddCommandBinding( this._actionId.CscIconTextEditButton.SimpleButton, vm, x => x.SelectActionCommand );
            // Stores the action editor's caption in the view model's FieldNames under the ActionId
            // property name.
            vm.FieldNames[nameof( ManageAccessControlSecurityItemActionDetailViewModel.ActionId )] = this._actionId.Caption;
            this.ControlBindings.Register( new DxPropertyErrorManager( this ) { DataSource = (object)this.ViewModel } );
        }
    }
}
