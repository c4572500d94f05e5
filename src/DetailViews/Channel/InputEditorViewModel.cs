using System;
using System.Diagnostics.CodeAnalysis;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Diagnostics;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    /// <summary>
    /// Edit Input view model.
    /// </summary>
    public class InputEditorViewModel : ChangeableViewModel
    {
        private bool _isEnabled;
        private string _title;
        private InputsTableItem _tableItem;

        [SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors", Justification = "-")]
        public InputEditorViewModel( [NotNull] InputsConfigurationViewModel parent )
        {
            Validation = ValidationType.Data | ValidationType.Fields | ValidationType.Manual;

            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommmand);
            // Title must hold at least one non-whitespace character; a null, empty or all-space
            // title fails validation and blocks Apply.
            AddValidationRule(() => Title, () => this, x => !string.IsNullOrWhiteSpace(Title), x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

            Parent = parent;
            // Runs the TableItem setter so Read resets change tracking and raises notifications
            // even before any item is bound.
            TableItem = null;
        }

        #region Events

        /// <summary> Event triggered on view model's edit cancel. </summary>
        [SuppressEventLeak( "Detaches on destroyed" )]
        public event EventHandler<EditItemEventArgs> Cancelled;

        /// <summary> Event triggered on view model's edit save. </summary>
        [SuppressEventLeak( "Detaches on destroyed" )]
        public event EventHandler<EditItemEventArgs> Saved;

        /// <summary> This is a cancelled event. </summary>
        [NotNull]
        protected virtual void OnCancelled( [NotNull] EditItemEventArgs e )
        {
            // Copying the delegate first keeps a handler detaching on another thread from leaving
            // a null to invoke.
            var handler = Cancelled;
            if ( handler != null ) { handler( this, e ); }
        }

        /// <summary> This is a saved event. </summary>
        [NotNull]
        protected virtual void OnSaved( [NotNull] EditItemEventArgs e )
        {
            var handler = Saved;
            if ( handler != null ) { handler( this, e ); }
        }

        #endregion

        #region Commands

        /// <summary> Gets the apply command. </summary>
        [NotNull]
        public ICommand ApplyCommand { get; private set; }

        /// <summary> Gets the cancel command. </summary>
        [NotNull]
        public ICommand CancelCommand { get; private set; }

        /// <summary> Determines if we can execute apply command. </summary>
        private bool CanExecuteApplyCommand()
        {
            return HasItem;
        }

        /// <summary> Executes the apply command operation. </summary>
        private void ExecuteApplyCommand()
        {
            // Guards direct calls too, since the command's CanExecute check only covers bound UI.
            if ( HasItem == false ) { return; }
            if ( Validate() == false )
            {
                RaiseValidationError();
                return;
            }
            // Only IsEnabled and the title are written back; both go to the item only after
            // validation passes, so a failed Apply leaves the item untouched.
            _tableItem.IsEnabled = _isEnabled;
            _tableItem.Input.Title = _title;
            OnSaved( new EditItemEventArgs( _tableItem ) );
            // Re-reading after Saved marks the saved values as the new baseline, so the view no
            // longer reports changes.
            Read();
        }

        /// <summary> Executes the cancel commmand operation. </summary>
        private void ExecuteCancelCommmand()
        {                
            // The item may be null when nothing is bound; handlers get it as is.
            OnCancelled( new EditItemEventArgs( _tableItem ) );
        }

        #endregion

        /// <summary>
        /// Read.
        /// </summary>
        private void Read()
        {
            // With no item the previous field values stay, but change tracking is still reset
            // below.
            if ( _tableItem != null )
            {
                IsEnabled = _tableItem.Input.IsEnabled;
                Title = _tableItem.Input.Title;
            }
            // Reset must follow the property writes above, otherwise loading an item would count
            // as a user edit.
            ResetChanges();
            this.NotifyProperties( true );
            UpdateState();
        }

        /// <summary> Gets an indication if table item has been defined. </summary>
        [NotifyPropertyChanged( false )]
        public bool HasItem { get { return _tableItem != null; } }

        /// <summary> Gets or sets a value indicating whether this object is enabled. </summary>
        [NotifyPropertyChanged( false )]
        [TrackChanges]
        public bool IsEnabled
        {
            get { return _isEnabled; }
            set
            {
                if ( SetField( ref _isEnabled, value ) == false ) { return; }
                Update();
            }
        }

        /// <summary> Gets the parent configuration view model. </summary>
        public InputsConfigurationViewModel Parent { get; private set; }

        /// <summary> Gets the table item. </summary>
        [UsedImplicitly]
        public InputsTableItem TableItem
        {
            get { return _tableItem; }
            set
            {
                // Every assignment reloads, even of the same item, discarding unsaved edits.
                _tableItem = value;
                Read();
            }
        }

        /// <summary> Gets or sets the title. </summary>
        [NotifyPropertyChanged( false )]
        [TrackChanges]
        public string Title
        {
            get { return _title; }
            set
            {
                if ( SetField( ref _title, value ) == false ) { return; }
                Update();
            }
        }

        /// <summary>
        /// Edit item event arguments.
        /// </summary>
        public class EditItemEventArgs : EventArgs
        {
            /// <summary> Constructor. </summary>
            public EditItemEventArgs( InputsTableItem item )
            {
                Item = item;
            }

            /// <summary> Gets the item. </summary>
            public InputsTableItem Item { get; private set; }
        }
    }
}
