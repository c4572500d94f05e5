/*
 * Holds the edit state for one IndicatorStatesTableItem as two change-tracked sub-properties,
 * Title and Color. Setting TableItem loads them from the item, or clears them for null, and resets
 * change tracking. The apply command validates the fields, writes them back to the item, raises
 * Saved and reloads. The cancel command only raises Cancelled. Listeners of both events get the
 * item through EditItemEventArgs.
 */
using System;
using System.Drawing;

using Csc.Infrastructure;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Indicator
{
    public class IndicatorStateEditorViewModel : ChangeableViewModel
    {
        /// <summary>
        /// Event payload naming the edited item. For Cancelled it can be null when no item was set.
        /// </summary>
        public class EditItemEventArgs : EventArgs
        {
            public IndicatorStatesTableItem Item
            {
                get;
                private set;
            }

            public EditItemEventArgs(IndicatorStatesTableItem item)
            {
                Item = item;
            }
        }

        /// <summary>
        /// Null means nothing is being edited. HasItem and CanExecuteApplyCommand both test this.
        /// </summary>
        private IndicatorStatesTableItem _tableItem;

        public ICommand ApplyCommand
        {
            get;
            private set;
        }

        public ICommand CancelCommand
        {
            get;
            private set;
        }

        [TrackChanges(TrackChangesDetectionOptions.DetectChanges)]
        public BaseProperty Color
        {
            get;
            private set;
        }

        [NotifyPropertyChanged(false)]
        public bool HasItem
        {
            get
            {
                return _tableItem != null;
            }
        }

        [NotifyPropertyChanged(false)]
        public bool IsNew
        {
            get;
            private set;
        }

        public IndicatorStatesPageViewModel Parent
        {
            get;
            private set;
        }

        [UsedImplicitly]
        public IndicatorStatesTableItem TableItem
        {
            get
            {
                return _tableItem;
            }
            // Any assignment, even of the same item, calls Read and so discards unsaved edits.
            set
            {
                _tableItem = value;
                Read();
            }
        }

        [TrackChanges(TrackChangesDetectionOptions.DetectChanges)]
        public BaseProperty<string> Title
        {
            get;
            private set;
        }

        public event EventHandler<EditItemEventArgs> Cancelled;

        public event EventHandler<EditItemEventArgs> Saved;

        public IndicatorStateEditorViewModel(IndicatorStatesPageViewModel parent)
        {
            base.Validation = Csc.Infrastructure.Bindings.ValidatableViewModel.ValidationType.Validate;
            // The sub-properties use DetectChanges validation, while the view model itself uses
            // full Validate.
            Title = new BaseProperty<string>(null)
            {
                Validation = Csc.Infrastructure.Bindings.ValidatableViewModel.ValidationType.DetectChanges
            };
            Color = new BaseProperty(null)
            {
                Validation = Csc.Infrastructure.Bindings.ValidatableViewModel.ValidationType.DetectChanges
            };
            // Registering Title and Color as sub-models lets the view model's change detection and
            // validation cover them.
            base.RegisterSubModel(() => Title);
            base.RegisterSubModel(() => Color);
            // Apply can execute only with an item. Cancel has no CanExecute and is always
            // available.
            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommmand);
            Parent = parent;
            // Title is an error when null, empty or whitespace. For example, "  " fails and
            // "Alarm" passes. The message format takes no arguments.
            Title.AddValidationRule(() => Title.Value, () => this, (IndicatorStateEditorViewModel x) => !string.IsNullOrWhiteSpace(Title.ValueT), (IndicatorStateEditorViewModel x) => string.Format(Garvanex.Shell.Properties.Resources.GenericValidation_FieldIsEmpty_ErrorFormat, new object[0]), ValidationSeverity.Error);
            // Assigning null runs Read, so a new instance starts with empty fields and no pending
            // changes.
            TableItem = null;
        }

        protected virtual void OnCancelled(EditItemEventArgs e)
        {
            // The handler is copied to a local first, so it cannot turn null between the check and
            // the call.
            EventHandler<EditItemEventArgs> cancelled = Cancelled;
            if (cancelled != null)
            {
                cancelled(this, e);
            }
        }

        protected virtual void OnSaved(EditItemEventArgs e)
        {
            EventHandler<EditItemEventArgs> saved = Saved;
            if (saved != null)
            {
                saved(this, e);
            }
        }

        private bool CanExecuteApplyCommand()
        {
            return HasItem;
        }

        private void ExecuteApplyCommand()
        {
            // The guard repeats CanExecuteApplyCommand, for callers that execute the command
            // without checking it.
            if (!HasItem)
            {
                return;
            }
            // A failed validation reports the error and leaves the table item untouched.
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }
            _tableItem.Title = Title.ValueT;
            // Color.Value must hold a System.Drawing.Color here, because the cast from object
            // accepts nothing else.
            _tableItem.Color = (System.Drawing.Color)Color.Value;
            OnSaved(new EditItemEventArgs(_tableItem));
            // Reloading from the just-written item makes the written values the new baseline.
            // IsChanged then reads false, and the view's Validating no longer blocks.
            Read();
        }

        private void ExecuteCancelCommmand()
        {
            // The fields are not reset here. Listeners decide what happens next, and may do so
            // with a null item.
            OnCancelled(new EditItemEventArgs(_tableItem));
        }

        private void Read()
        {
            if (_tableItem != null)
            {
                IsNew = _tableItem.IsNew;
                ((BaseProperty)Title).Reset(_tableItem.Title);
                Color.Reset(_tableItem.Color);
            }
            else
            {
                ((BaseProperty)Title).Reset(null);
                Color.Reset(null);
            }
            // Resetting after loading makes the loaded values count as unchanged. UpdateState then
            // follows.
            ResetChanges();
            UpdateState();
        }
    }
}
