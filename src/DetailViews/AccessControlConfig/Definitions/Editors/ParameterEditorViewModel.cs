/*
 * Edits one security action parameter held by an Item.ParameterItem. Assigning Item copies the
 * parameter's title, required flag, type and current value into fields and resets change tracking.
 * Apply validates, writes the required flag and value back into the item, raises Saved and
 * re-reads, leaving the view model unchanged again. Setting Value to a different string runs Apply
 * at once, so edits to it commit immediately; Cancel only raises Cancelled.
 */
using System;
using System.Linq.Expressions;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions.Editors
{
    [View(typeof(ParameterEditorView), Cache = true)]
    public class ParameterEditorViewModel : ChangeableViewModel, IItemEditorViewModel
    {
        private string _displayName;
        private bool _isRequired;
        private Item.ParameterItem _item;
        private string _value;

        public ParameterEditorViewModel()
        {
            Validation = ValidationType.Internal | ValidationType.Control;
            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand);
        }

        public ICommand ApplyCommand { get; }

        public ICommand CancelCommand { get; }

        // ReSharper disable once UnassignedGetOnlyAutoProperty
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public bool IsNew { get; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string DisplayName
        {
            get => _displayName;
            set => SetField2(ref _displayName, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsRequired
        {
            get => _isRequired;
            // Only Read assigns it, through the field, so Save writes back the same required flag
            // it read.
            private set => SetField2(ref _isRequired, value);
        }

        [NotifyPropertyChanged(false)]
        public SecurityActionParameterTypes ParameterType { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Value
        {
            get => _value;
            set
            {
                // An unchanged value returns early; a changed one is validated and saved
                // immediately. Read later assigns _value directly, so the reload does not re-enter
                // this setter.
                if (!SetField2(ref _value, value)) return;

                ApplyCommand.Execute();
            }
        }

        [Csc.Infrastructure.Annotations.UsedImplicitly]
        public Item Item
        {
            get => _item;
            set
            {
                // Null throws InvalidOperationException, and an Item that is not a ParameterItem
                // fails the cast; either way the previous item and fields stay as they were.
                _item = (Item.ParameterItem)(value ?? throw new InvalidOperationException());

                Read();
            }
        }

        public event EventHandler Cancelled;

        public event EventHandler Saved;

        protected virtual void OnCancelled()
        {
            Cancelled?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnSaved()
        {
            Saved?.Invoke(this, EventArgs.Empty);
        }

        private bool CanExecuteApplyCommand()
        {
            // False right after Read, because of ResetChanges, until a tracked property changes.
            return IsChanged;
        }

        private void ExecuteApplyCommand()
        {
            if (Validate())
            {
                Save();
            }
            else
            {
                // On failure the item is left untouched.
                RaiseValidationError();
            }
        }

        private void ExecuteCancelCommand()
        {
            OnCancelled();
        }

        private void Read()
        {
            var item = _item;

            // Fields are set directly, bypassing SetField2, so loading does not count as a change;
            // ResetChanges then fixes this state as the baseline.
            _displayName = item.Parameter.Title;
            _isRequired = item.Parameter.Flags.HasFlag(SecurityActionParameterFlags.Required);
            ParameterType = item.Parameter.Type;

            // A missing value object or a null string both become empty, which Save maps back to a
            // null Value.
            _value = item.Value?.Value ?? string.Empty;

            ResetChanges();
            UpdateState();
            this.NotifyProperties();
        }

        private void Save()
        {
            var item = _item;

            // Sets or clears only the Required bit, keeping every other flag.
            item.Parameter.Flags = item.Parameter.Flags.SetFlag(
                SecurityActionParameterFlags.Required, IsRequired);

            // For example, "" stores no value, while "abc" stores a new value carrying the
            // parameter's Token and "abc".
            if (string.IsNullOrEmpty(Value))
            {
                item.Value = null;
            }
            else
            {
                item.Value = new SecurityActionParameterValue
                {
                    Token = item.Parameter.Token,
                    Value = Value,
                };
            }

            OnSaved();
            // Re-reading after Saved clears change tracking, so Apply becomes unavailable until
            // the next edit.
            Read();
        }
    }
}
