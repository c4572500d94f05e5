/*
 * Hosts a three-field password change dialog backed by ChangePasswordDialogViewModel.
 * BindViewModel copies the field captions into the view model's FieldNames. It then registers two
 * error presenters on the view model, binds each password editor to its property and wires OK and
 * Cancel to the view model's commands. UnbindViewModel undoes all of this through a single
 * ControlBindings.Clear call. AcceptButton and CancelButton expose the two buttons for
 * IDialogView.
 */
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.PasswordChange
{
    public partial class ChangePasswordView : CscXtraView, IDialogView
    {
        #region Constructor

        public ChangePasswordView()
        {
            InitializeComponent();
            ViewModelType = typeof(ChangePasswordDialogViewModel);
        }

        #endregion Constructor

        #region Properties

        private ChangePasswordDialogViewModel ChangePasswordDialogViewModel
        {
            // A hard cast, so a view model of any other type throws InvalidCastException here,
            // unlike DialogViewModel, which yields null.
            get { return (ChangePasswordDialogViewModel)ViewModel; }
        }

        public IDialogViewModel DialogViewModel
        {
            get { return ViewModel as IDialogViewModel; }
        }

        public IButtonControl AcceptButton
        {
            get { return _okButton; }
        }

        public IButtonControl CancelButton
        {
            get { return _cancelButton; }
        }

        #endregion Properties

        #region BindingMethods

        protected override void BindViewModel()
        {
            // The keys match the property names bound below, pairing each bound property with its
            // on-screen caption.
            ChangePasswordDialogViewModel.FieldNames["OldPassword"] = _oldPassword.Caption;
            ChangePasswordDialogViewModel.FieldNames["NewPassword1"] = _newPassword1.Caption;
            ChangePasswordDialogViewModel.FieldNames["NewPassword2"] = _newPassword2.Caption;
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });

            // OnPropertyChanged pushes each edit into the view model as the value changes, not
            // only when the editor loses focus.
            ControlBindings.AddBinding(_oldPassword.TextEdit, x => x.EditValue, ChangePasswordDialogViewModel, x => x.OldPassword, null, null, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_newPassword1.TextEdit, x => x.EditValue, ChangePasswordDialogViewModel, x => x.NewPassword1, null, null, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_newPassword2.TextEdit, x => x.EditValue, ChangePasswordDialogViewModel, x => x.NewPassword2, null, null, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddCommandBinding(_okButton, ChangePasswordDialogViewModel.OkCommand);
            ControlBindings.AddCommandBinding(_cancelButton, ChangePasswordDialogViewModel.CancelCommand);
        }

        protected override void UnbindViewModel()
        {
            // This one call is the only teardown for the informers, bindings and command bindings
            // that BindViewModel registered.
            ControlBindings.Clear();
        }

        #endregion BindingMethods
    }
}
