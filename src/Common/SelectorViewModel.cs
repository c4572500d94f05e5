/*
 * Dialog view models for selection dialogs built over any grid view model. The constructor builds
 * OK and Cancel commands and calls Update whenever the grid's current item, selection or state
 * changes, since the OK check reads that data. OK closes the dialog with true and Cancel with
 * false. The single-selection model requires a current item, the multiple one at least one
 * selected item, and in both the ExecutingOkCommand event may override that default.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Views.Grids;
using DevExpress.XtraTreeList.Nodes;

namespace Garvanex.Shell.Views.Common
{
    public class SelectorBaseViewDialogViewModel : DialogViewModel
    {
        public SelectorBaseViewDialogViewModel(IBaseGridViewModel items)
        {
            Items = items;
            this.OkCommand = new HardCommand(this.ExecuteOkCommand, this.CanExecuteOkCommand);
            this.CancelCommand = new HardCommand(this.ExecuteCancelCommand, this.CanExecuteCancelCommand);
            Items.CurrentChanged += Items_CurrentChanged;
            Items.SelectedItemsChanged += Items_SelectedItemsChanged;
            Items.StateChanged += Items_StateChanged;
        }

        private void Items_StateChanged(object sender, EventArgs e)
        {
            Update();
        }

        private void Items_SelectedItemsChanged(object sender, EventArgs e)
        {
            Update();
        }

        public IBaseGridViewModel Items { get; }

        public ICommand OkCommand { get; }

        public ICommand CancelCommand { get; }
        
        public virtual void ExecuteOkCommand()
        {
            Close(true);
        }

        public event System.ComponentModel.CancelEventHandler ExecutingOkCommand;
        protected virtual bool CanExecuteOkCommand()
        {
            // Cancel starts true when no item is current, and a handler may flip it either way, so
            // with Current null and no handlers the result is false.
            var e = new System.ComponentModel.CancelEventArgs(Items.Current == null);

            this.OnExecutingOkCommand(e);

            return !e.Cancel;
        }

        protected virtual void OnExecutingOkCommand(System.ComponentModel.CancelEventArgs e)
        {
            this.ExecutingOkCommand?.Invoke(this, e);
        }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private void ExecuteCancelCommand()
        {
            Close(false);
        }

        private void Items_CurrentChanged(object sender, EventArgs e)
        {
            Update();
        }
    }

    public class MultipleSelectorBaseViewDialogViewModel : SelectorBaseViewDialogViewModel
    {
        protected override bool CanExecuteOkCommand()
        {
            // Same pattern, but the default rests on the selected items: with zero selected,
            // Cancel starts at true.
            var args = new System.ComponentModel.CancelEventArgs(this.Items.GetSelectedItems().Count == 0);

            this.OnExecutingOkCommand(args);

            return !args.Cancel;
        }
        public MultipleSelectorBaseViewDialogViewModel(IBaseGridViewModel items) : base(items)
        {

        }
    }
}
