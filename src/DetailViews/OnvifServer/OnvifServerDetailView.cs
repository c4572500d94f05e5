/*
 * Binds the ONVIF server detail form's editors to an OnvifServerDetailViewModel, but only once the
 * base view raises ViewModelBinding. Title, enabled flag, listening port, username and both
 * password boxes are bound to matching view model properties. The server box shows the selected
 * ServerId as a resource, and its button runs SelectServerCommand. Action bindings keep the
 * password checkbox and description in step with IsNew and IsSetPassword. The on-screen captions
 * are then handed to the view model as field names, and an error manager is registered.
 */
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.OnvifServer
{
    public partial class OnvifServerDetailView : Csc.Views.DetailView
    {
        public OnvifServerDetailView() :
            base()
        {
            InitializeComponent();
            // Binding waits for this event because the view model is not available in the
            // constructor; OnvifServerView assigns ViewModel in an object initializer, which runs
            // only after this constructor returns.
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding( object sender, System.EventArgs e )
        {
            // A direct cast, so a view model of any other type throws InvalidCastException here.
            var vm = (OnvifServerDetailViewModel) this.ViewModel;

            this.ControlBindings.AddBinding( this._title.TextEdit, x => x.EditValue, vm, x => x.Title );

            this.ControlBindings.AddBinding( this._enabled.Edit, x => x.EditValue, vm, x => x.IsEnabled );
            this.ControlBindings.BindResourceId( this._server.CscIconTextEditButton.IconTextEdit,vm, x=> x.ServerId);

            this.ControlBindings.AddCommandBinding( this._server.CscIconTextEditButton.SimpleButton, vm, x => x.SelectServerCommand,BindingOptions.UseResourceImageFromViewModel,BindingOptions.UseResourceCaptionFromViewModel );

            this.ControlBindings.AddBinding( this._listeningPort.TextEdit, x => x.EditValue, vm, x => x.ListenPort );

            this.ControlBindings.AddBinding( this._username.TextEdit, x => x.EditValue, vm, x => x.Username );

            this.ControlBindings.AddBinding( this._password.CheckEdit, x => x.Checked, vm, x => x.IsSetPassword );
            // For a new object the checkbox is read-only, and Load starts IsSetPassword as true
            // for new objects, so a new server cannot leave its password unset.
            this.ControlBindings.AddActionBinding( this._password.CheckEdit, vm, x => x.IsNew, ( edit, viewModel ) => edit.Properties.ReadOnly = viewModel.IsNew );

            // Picks one of three texts: IsSetPassword true gives the set text; otherwise IsNew
            // chooses between the new-password and password-not-changed texts.
            this.ControlBindings.AddActionBinding( this._password, vm, x => x.IsSetPassword, ( box, model ) => box.DescriptionLabel.Text = model.IsSetPassword ? Resources.NetworkPageDetailView_DescriptionLabel_IsSetPassword : ( model.IsNew ? Resources.NetworkPageDetailView_DescriptionLabel_IsNewPassword : Resources.NetworkPageDetailView_DescriptionLabel_PasswordNotChanged ) );
            // Evaluated once while binding, so the caption does not follow later changes to IsNew.
            this._password.Caption = vm.IsNew ? Resources.NetworkPageDetailView_Passwordbox_Caption_Set : Resources.NetworkPageDetailView_Passwordbox_Caption_New;
            this.ControlBindings.AddBinding( this._password.TextEdit, x => x.EditValue, vm, x => x.Password );
            this.ControlBindings.AddBinding( this._password.TextEdit2, x => x.EditValue, vm, x => x.Password2 );
            
            vm.FieldNames["Title"] = this._title.Caption;
            vm.FieldNames["ServerId"] = this._server.Caption;
            vm.FieldNames["ListenPort"] = this._listeningPort.Caption;
            vm.FieldNames["Username"] = this._username.Caption;
            // Reads the caption assigned just above, so this line must stay after that assignment.
            vm.FieldNames["Password"] = this._password.Caption;

            this.ControlBindings.Register( new DxPropertyErrorManager( this ) { DataSource = this.ViewModel } );
        }
    }
}
