/*
 * Dialog view model around a grid view model. OK closes with a true result and is enabled only
 * while the table has a current row; Cancel is always enabled and closes with false.
 */
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.Common
{
    public class TableSelectorDialogViewModel : DialogViewModel
    {
        public TableSelectorDialogViewModel(IBaseGridViewModel table)
        {
            this.Table = table;
            // Update runs on every table state change, since OK's availability depends on the
            // table's current row.
            this.Table.StateChanged += (sender, e) => this.Update();

            this.OkCommand = new HardCommand(this.ExecuteOkCommand, this.CanExecuteOkCommand);
            this.CancelCommand = new HardCommand(this.ExecuteCancelCommand, this.CanExecuteCancelCommand);
        }

        public ICommand OkCommand { get; }

        public ICommand CancelCommand { get; }

        public IBaseGridViewModel Table { get; }

        protected virtual void ExecuteOkCommand()
        {
            this.Close(true);
        }

        protected virtual bool CanExecuteOkCommand()
        {
            return this.Table.Current != null;
        }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private void ExecuteCancelCommand()
        {
            this.Close(false);
        }
    }
}
