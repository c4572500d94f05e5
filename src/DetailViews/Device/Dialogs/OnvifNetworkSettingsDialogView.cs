/*
 * Edits a device's network settings (interface, DHCP, IP/mask, default gateway) by binding the
 * controls built in InitializeComponent to an OnvifNetworkSettingsDialogViewModel. The constructor
 * builds the controls and subscribes to the binding events. Once a view model is attached,
 * OnViewModelBinding fills the interface list, wires value, visibility and enabled bindings, the
 * OK and Cancel commands and an error manager, all registered in ControlBindings. The dialog host
 * reads DialogViewModel and AcceptButton.
 */
using System;
using System.Linq;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Views.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.Device.Dialogs
{
    /// <summary>
    /// Device network settings dialog
    /// </summary>
    public partial class OnvifNetworkSettingsDialogView : CscXtraView, IDialogView
    {
        public OnvifNetworkSettingsDialogView()
        {
            // Controls must exist before the handlers and lookup setup below touch them.
            InitializeComponent();

            this.ViewModelBinding += this.OnViewModelBinding;
            this.ViewModelUnbinding += this.OnViewModelUnbinding;

            // Styles the lookup and formats it for lookup entries before any data source is
            // assigned.
            LookupHelpers.DefaultUi(this._networkInterfaceToken.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(this._networkInterfaceToken.LookUpEdit.Properties);

            ((RepositoryItemLookUpEditBase)this._networkInterfaceToken.LookUpEdit.Properties).DataSource = EnumHelpers.GetEnumValues<Common.Login.AuthorizationType>().ToList().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
        }

        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast requires the attached view model to be this exact type; any other type
            // throws InvalidCastException.
            var viewModel = (OnvifNetworkSettingsDialogViewModel)ViewModel;

            ((RepositoryItemLookUpEditBase)this._networkInterfaceToken.LookUpEdit.Properties).DataSource = viewModel.NetworkInterfaces.ToLookupEntryList(x => x, x => x);
            // When ControlBindings is disposed, this clears the lookup's data source so it no
            // longer holds the view model's list.
            this.ControlBindings.Register(new DisposeAction(() => ((RepositoryItemLookUpEditBase)this._networkInterfaceToken.LookUpEdit.Properties).DataSource = null));

            // Binds the selected lookup value to NetworkInterface, a string, because the entries
            // use each name as both key and display text.
            this.ControlBindings.AddBinding<CscLookupEdit, object, OnvifNetworkSettingsDialogViewModel, string>(
                this._networkInterfaceToken.Edit,
                x => x.EditValue,
                viewModel,
                x => x.NetworkInterface);
  
            this.ControlBindings.AddBinding<CscCheckEdit, object, OnvifNetworkSettingsDialogViewModel, bool>(
                this._dhcp.Edit,
                x => x.EditValue,
                viewModel,
                x => x.UseDhcp);

            this.ControlBindings.AddBinding<CscTextEdit, object, OnvifNetworkSettingsDialogViewModel, string>(
                this._ipAddress.Edit,
                x => x.EditValue,
                viewModel,
                x => x.IPAddress);

            this.ControlBindings.AddBinding<CscTextEdit, object, OnvifNetworkSettingsDialogViewModel, string>(
                this._defaultGateway.Edit,
                x => x.EditValue,
                viewModel,
                x => x.DefaultGateway);


            // Shows the interface picker only when there is a choice: with one interface, Count is
            // 1, so the picker is hidden.
            this.ControlBindings.AddBinding<CscLookupEditBox2, bool, OnvifNetworkSettingsDialogViewModel, System.ComponentModel.BindingList<string>>(
                this._networkInterfaceToken,
                x => x.Visible,
                viewModel,
                x => x.NetworkInterfaces,
                x => x.Count > 1);

            // When UseDhcp is true, the converter yields false, so manual IP entry is disabled.
            this.ControlBindings.AddBinding<CscTextEdit, bool, OnvifNetworkSettingsDialogViewModel, bool>(
                this._ipAddress.Edit,
                x => x.Enabled,
                viewModel,
                x => x.UseDhcp,
                x => !x);

            // Applies the same DHCP rule to the gateway field.
            this.ControlBindings.AddBinding<CscTextEdit, bool, OnvifNetworkSettingsDialogViewModel, bool>(
                this._defaultGateway.Edit,
                x => x.Enabled,
                viewModel,
                x => x.UseDhcp,
                x => !x);

            // COMMANDS
            this.ControlBindings.AddCommandBinding(this._ok, viewModel.OkCommand);
            this.ControlBindings.AddCommandBinding(this._cancel, viewModel.CancelCommand);

            // Registered with the other bindings so its lifetime ends with theirs.
            this.ControlBindings.Register(
                new DxPropertyErrorManager(this)
                {
                    DataSource = viewModel
                });

            // Gives the view model the on-screen captions, keyed by property name.
            viewModel.FieldNames["IPAddress"] = this._ipAddress.Caption;
            viewModel.FieldNames["DefaultGateway"] = this._defaultGateway.Caption;
        }

        public IDialogViewModel DialogViewModel => (DialogViewModel) ViewModel;

        public System.Windows.Forms.IButtonControl AcceptButton => this._ok;

        /// <summary>
        /// No cancel button is exposed to the host; Cancel acts only through its command binding.
        /// </summary>
        public System.Windows.Forms.IButtonControl CancelButton => null;
    }
}
