/*
 * Holds the edit state for a single user group: a working copy of its title and whether it is new.
 * Setting TableItem copies the item's values in through Read. Apply checks that the title is not
 * blank, writes it back to the item, raises Saved and reads again, while Cancel only raises
 * Cancelled. When handed null, it raises NewItem and uses whatever item a subscriber puts in the
 * event args.
 */
using System;
using CentralServer;
using Csc.Data.Local;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;

namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
    public class UserGroupEditorViewModel : ChangeableViewModel
    {
        private UserGroupTableItem _tableItem;
        private string _title;
        public UserGroupEditorViewModel()
        {
            Validation = ValidationType.FocusCellOnPointer;

            // The title needs at least one non-whitespace character; null, empty or all-space
            // titles fail with the name error.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(x.Title),
                x => Properties.Resources.UserGroupEditorViewModel_NameField_Error);

            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CanceCommand = new HardCommand(ExecuteCancelCommand);
            RegisterProperty<UserGroupEditorViewModel, bool>(x => x.IsNew, false);
        }

        [TrackChanges, NotifyPropertyChanged(false)]
        public string Title
        {
            get { return _title; }
            set
            {
                // Update runs only when the value actually changes.
                if (PropertyChangedNotifier.SetField(ref _title, value))
                    Update();
            }
        }

        [UsedImplicitly]
        public UserGroupTableItem TableItem
        {
            get { return _tableItem; }
            set
            {
                // Null means no selection. A NewItem subscriber must supply an item here, because
                // Read reads from it straight away.
                if (value == null)
                {
                    var ea = new EditItemEventArgs();
                    OnNewItem(ea);
                    value = ea.Item;
                }

                _tableItem = value;
                Read();
            }
        }

        public bool IsNew { get; private set; }
        public ICommand ApplyCommand { get; }
        public ICommand CanceCommand { get; }

        public event EventHandler<EditItemEventArgs> Cancelled;
        public event EventHandler<EditItemEventArgs> NewItem;
        public event EventHandler<EditItemEventArgs> Saved;
        protected virtual void OnCancelled(EditItemEventArgs e) { Cancelled?.Invoke(this, e); }
        protected virtual void OnNewItem(EditItemEventArgs e) { NewItem?.Invoke(this, e); }
        protected virtual void OnSaved(EditItemEventArgs e) { Saved?.Invoke(this, e); }
        bool CanExecuteApplyCommand() { return true; }

        void ExecuteApplyCommand()
        {
            // On a failed check nothing is written to the item; a validation error is raised
            // instead.
            if (Validate()) Save();
            else RaiseValidationError();
        }

        void ExecuteCancelCommand() { OnCancelled(new EditItemEventArgs(_tableItem)); }

        /// <summary>
        /// Overwrites the working title from the item, so unsaved edits are lost. Change reset,
        /// notification and state update run only after both fields are loaded, so bindings see the
        /// new values.
        /// </summary>
        void Read()
        {
            Title = _tableItem.Title;
            IsNew = _tableItem.IsNew;
            ResetChanges();
            NotifyProperties();
            UpdateState();
        }

        /// <summary>
        /// Example: for a saved draft, the page's Saved handler sets TableItem to the selected row,
        /// which already calls Read. The last Read then loads that same row again, now with IsNew
        /// false.
        /// </summary>
        void Save()
        {
            _tableItem.Title = Title;
            OnSaved(new EditItemEventArgs(_tableItem));
            Read();
        }

        public class EditItemEventArgs : EventArgs
        {
            /// <summary>
            /// Item defaults to null so NewItem handlers can fill it in.
            /// </summary>
            public EditItemEventArgs(UserGroupTableItem item = null) { Item = item; }
            public UserGroupTableItem Item { get; set; }
        }
    }
}
