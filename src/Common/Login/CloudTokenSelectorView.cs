using System;
using System.Diagnostics.CodeAnalysis;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.Common.Login;

namespace Garvanex.Shell.Views.Common.Login
{
    /// <summary>
    /// View for cloud token selection dialog.
    /// </summary>
    public partial class CloudTokenSelectorView : Csc.Infrastructure.Bindings.IDialogView
    {
        #region Constructors

        /// <summary>
        /// Initializes a new instance of <see cref="CloudTokenSelectorView"/>.
        /// </summary>
        public CloudTokenSelectorView()
        {
            this.InitializeComponent();

            // bind view model
            this.ViewModelType = typeof(Garvanex.Shell.Views.Common.Login.CloudTokenSelectorViewModel);
            // Both handlers are attached once, here, so every later bind or unbind of a view model
            // goes through them.
            this.ViewModelBinding += this.View_ViewModelBinding;
            this.ViewModelUnbinding += this.View_ViewModelUnbinding;
        }

        #endregion

        #region IDialogView

        /// <inheritdoc/>
        IDialogViewModel Csc.Infrastructure.Bindings.IDialogView.DialogViewModel
        {
            get
            {
                return this.ViewModel as Csc.Infrastructure.Bindings.IDialogViewModel;
            }
        }

        /// <inheritdoc/>
        System.Windows.Forms.IButtonControl Csc.Infrastructure.Bindings.IDialogView.AcceptButton
        {
            get
            {
                // There is no accept button, so Enter does not submit. The view model closes the
                // dialog itself as soon as a pasted token validates.
                return null;
            }
        }

        /// <inheritdoc/>
        System.Windows.Forms.IButtonControl Csc.Infrastructure.Bindings.IDialogView.CancelButton
        {
            get
            {
                return _cancelButton;
            }
        }


        #endregion

        #region Event Handlers

        /// <summary>
        /// Called when the view model is set
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The arguments of the event</param>
        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            // This is a direct cast, so binding any other view model type throws here.
            var viewModel = (Garvanex.Shell.Views.Common.Login.CloudTokenSelectorViewModel)this.ViewModel;

            // Bind control attributes to view model
            this.ControlBindings.Register(new DxPropertyErrorManager(this) 
                { DataSource = this.ViewModel });

           
            this.ControlBindings.AddBinding(_tokenText, x => x.EditValue, viewModel, x => x.TokenText);
            // Both editors are disabled while a token check runs. ParseToken ignores edits that
            // arrive while it is busy.
            this.ControlBindings.AddOneWayBinding(_tokenText, x => x.Enabled, viewModel, x => x.IsBusy, x => !x);

            this.ControlBindings.AddOneWayBinding(_existingToken, x => x.Enabled, viewModel, x => x.IsBusy, x => !x);

            // Validation error informer
            this.ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = this.ViewModel });

            // Bind commands
            this.ControlBindings.AddCommandBinding(_cancelButton, viewModel.CancelCommand, BindingOptions.HideWhileBusy, null);

            // set the field names
            viewModel.FieldNames["TokenText"] = _tokenTextWrapper.Caption;
        }

        /// <summary>
        /// Called when the view model is no longer set
        /// </summary>
        /// <param name="sender">The sender of the event</param>
        /// <param name="e">The arguments of the event</param>
        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            // This removes every binding registered above, so a later rebind does not stack
            // duplicate bindings.
            this.ControlBindings.Clear();
        }

        #endregion
    }
}
