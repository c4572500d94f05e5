/*
 * Code-behind for the certificate dialog that connects its editors and buttons to a
 * CreateCertificateDialogViewModel. The constructor builds the controls, names the view-model type
 * and subscribes two handlers. On binding, the view registers error display, ties OK and Cancel to
 * the view model's commands, binds the common-name and expiration-date editors to view-model
 * properties, and records their captions as field names. On unbinding, it clears those bindings.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.DigitalCertificate
{
    public partial class CreateCertificateView : CscXtraView, IDialogView
    {

        public CreateCertificateView()
        {
            InitializeComponent();
            ViewModelType = typeof(CreateCertificateDialogViewModel);
            ViewModelBinding += CreateCertificateView_ViewModelBinding;
            ViewModelUnbinding += CreateCertificateView_ViewModelUnbinding;
        }

        #region IDialogView Members

        public IDialogViewModel DialogViewModel
        {
            // Uses "as", so this is null rather than throwing when no view model is set or it
            // isn't an IDialogViewModel.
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

        #endregion

        #region Event handlers

        private void CreateCertificateView_ViewModelBinding(object sender, EventArgs e)
        {
            // A direct cast, so a view model of any other type throws InvalidCastException here.
            CreateCertificateDialogViewModel viewModel = (CreateCertificateDialogViewModel)ViewModel;
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });
            ControlBindings.AddCommandBinding(_okButton, viewModel.OkCommand, BindingOptions.OnEnabledChanged);
            ControlBindings.AddCommandBinding(_cancelButton, viewModel.CancelCommand, BindingOptions.OnEnabledChanged);

            ControlBindings.AddBinding<CscTextEdit, object, CreateCertificateDialogViewModel, string>(_cn.TextEdit, t => t.EditValue, viewModel, vm => vm.CommonName);
            ControlBindings.AddBinding<CscDateEdit, object, CreateCertificateDialogViewModel, DateTime>(_expirationDate, t => t.EditValue, viewModel, vm => vm.ExpiratioDate);


            // Keys are property names and values are the captions shown above the editors; for
            // example, CommonName maps to "Common name".
            viewModel.FieldNames[nameof(CreateCertificateDialogViewModel.CommonName)] = _cn.Caption;
            viewModel.FieldNames[nameof(CreateCertificateDialogViewModel.ExpiratioDate)] = _expirationDateWrapper.Caption;
        }

        private void CreateCertificateView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes everything the binding handler registered, including both error informers
            // and the command bindings.
            ControlBindings.Clear();
        }

        #endregion
    }
}
