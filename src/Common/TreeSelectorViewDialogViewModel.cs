/*
 * Dialog view model that wraps the given item descriptions in an ItemDescriptionTreeGridViewModel
 * and offers OK and Cancel commands. OK is allowed only when the current item is selectable, and
 * Update runs on each change of the current item.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.Common
{
    public class TreeSelectorViewDialogViewModel : DialogViewModel
    {
        public TreeSelectorViewDialogViewModel(IList<ItemDescriptionTreeGridItem> items)
        {
            // The BindingList wraps the caller's list, so the grid and the caller share the same
            // items.
            this.Items = new ItemDescriptionTreeGridViewModel(new BindingList<ItemDescriptionTreeGridItem>(items));

            this.OkCommand = new HardCommand(this.ExecuteOkCommand, this.CanExecuteOkCommand);
            this.CancelCommand = new HardCommand(this.ExecuteCancelCommand, this.CanExecuteCancelCommand);

            this.Items.CurrentChanged += Items_CurrentChanged;
        }

        private void Items_CurrentChanged(object sender, EventArgs e)
        {
            this.Update();
        }

        public ItemDescriptionTreeGridViewModel Items { get; private set; }

        public ICommand OkCommand { get; }
        public ICommand CancelCommand { get; }

        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private void ExecuteCancelCommand()
        {
            this.Close(false);
        }

        protected virtual bool CanExecuteOkCommand()
        {
            // A non-null current row that is not selectable still blocks OK.
            return this.Items.Current != null && this.Items.Current.IsSelectable;
        }

        public virtual void ExecuteOkCommand()
        {
            this.Close(true);
        }
    }
}
