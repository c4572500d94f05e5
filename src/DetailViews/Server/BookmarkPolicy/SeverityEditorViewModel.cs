/*
 * Holds the editable state for one severity table item: its severity, which is read-only, and its
 * colour, which is change-tracked. Assigning TableItem reloads all state from the item and resets
 * change tracking. Applying validates, writes the colour back onto the same item, raises Saved and
 * reloads, while cancelling only raises Cancelled with the current item. With no item, the model
 * shows a null severity and a transparent colour, and the apply command cannot execute.
 */
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using System;

namespace Garvanex.Shell.Views.DetailViews.Server.BookmarkPolicy
{
    public class SeverityEditorViewModel : ChangeableViewModel
    {
        /// <summary>
        /// Carries the table item that an apply or cancel acted on. After a cancel with no item
        /// loaded, Item is null.
        /// </summary>
        public class EditItemEventArgs : EventArgs
        {
            public EditItemEventArgs(SeverityTableItem item)
            {
                Item = item;
            }

            public SeverityTableItem Item { get; private set; }
        }

        private System.Drawing.Color? _color;

        private SeverityTableItem _tableItem;

        public SeverityEditorViewModel(SeverityPageViewModel parent)
        {
            Validation = Validation = ValidationType.Ui;
            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand);
            Parent = parent;
            TableItem = null;
        }

        public event EventHandler<EditItemEventArgs> Cancelled;

        public event EventHandler<EditItemEventArgs> Saved;

        public ICommand ApplyCommand { get; }

        public ICommand CancelCommand { get; }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public System.Drawing.Color? Color
        {
            get => _color;
            set => SetField2(ref _color, value);
        }

        [NotifyPropertyChanged(false)]
        public bool HasItem => _tableItem != null;

        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        public SeverityPageViewModel Parent { get; private set; }

        [Csc.Infrastructure.Annotations.UsedImplicitly]
        public SeverityTableItem TableItem
        {
            get => _tableItem;
            set
            {
                // Every assignment reloads the editable fields and clears tracked changes,
                // including the null one made in the constructor.
                _tableItem = value;
                Read();
            }
        }

        public Severity? Severity { get; private set; }

        protected virtual void OnCancelled(EditItemEventArgs e)
        {
            Cancelled?.Invoke(this, e);
        }

        protected virtual void OnSaved(EditItemEventArgs e)
        {
            Saved?.Invoke(this, e);
        }

        /// <summary>
        /// Apply is executable only while an item is loaded. ExecuteApplyCommand repeats the check
        /// in case it is called without going through CanExecute.
        /// </summary>
        private bool CanExecuteApplyCommand()
        {
            return HasItem;
        }

        private void ExecuteApplyCommand()
        {
            if (!HasItem)
                return;

            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            // The colour is written onto the table item object itself before Saved is raised, so
            // handlers receive the item already updated.
            _tableItem.Color = Color.Value;

            OnSaved(new EditItemEventArgs(_tableItem));
            // Re-reading after the save makes the saved colour the new baseline, so IsChanged is
            // false afterwards.
            Read();
        }

        private void ExecuteCancelCommand()
        {
            OnCancelled(new EditItemEventArgs(_tableItem));
        }

        private void Read()
        {
            if (_tableItem != null)
            {
                IsNew = _tableItem.IsNew;
                Severity = _tableItem.Severity;
                Color = _tableItem.Color;
            }
            else
            {
                Severity = null;
                // With no item, the colour falls back to Transparent rather than null.
                Color = System.Drawing.Color.Transparent;
            }

            // The values just loaded become the change-tracking baseline, so loading an item never
            // counts as an edit.
            ResetChanges();
            this.NotifyProperties(true);
            UpdateState();
        }
    }
}
