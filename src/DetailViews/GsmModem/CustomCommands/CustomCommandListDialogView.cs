/*
 * Hosts the custom command list inside a dialog with OK and Cancel buttons. When a view model is
 * attached, the embedded list view is bound to the wrapped list view model, and both buttons are
 * bound to the dialog view model's commands.
 */
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.GsmModem.CustomCommands
{
    public partial class CustomCommandListDialogView : CscXtraView, IDialogView
    {
        public CustomCommandListDialogView()
        {
            InitializeComponent();

            ViewModelBinding += OnViewModelBinding;
        }

        public IDialogViewModel DialogViewModel => (IDialogViewModel)ViewModel;

        /// <summary>
        /// No accept button is exposed, so OK runs only through its command binding.
        /// </summary>
        public System.Windows.Forms.IButtonControl AcceptButton => null;
        public System.Windows.Forms.IButtonControl CancelButton => _cancel;

        private void OnViewModelBinding(object sender, System.EventArgs e)
        {
            // The cast assumes the attached view model is a CustomCommandListDialogViewModel; any
            // other type throws InvalidCastException.
            var viewModel = (CustomCommandListDialogViewModel) ViewModel;

            ControlBindings.AddOneWayBinding(_commandListView, x => x.ViewModel, viewModel, x => x.ViewModel);

            ControlBindings.AddCommandBinding(_cancel, viewModel, x => x.CancelCommand);
            ControlBindings.AddCommandBinding(_ok, viewModel, x => x.OkCommand);
        }
    }
}
