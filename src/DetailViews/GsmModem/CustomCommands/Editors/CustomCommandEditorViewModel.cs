/*
 * Edits one CustomCommand held by a GridItem. Setting Item copies the command's values into
 * change-tracked properties through Read. The view edits those properties, and Apply validates
 * them and copies them back through Save. When the item had no command, Save attaches a new one,
 * then raises Saved and rereads. Cancel only raises Cancelled and leaves any discarding to
 * subscribers.
 */
using System;
using static CentralServer.GsmModem;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.DetailViews.GsmModem.CustomCommands.Items;

namespace Garvanex.Shell.Views.DetailViews.GsmModem.CustomCommands.Editors
{
    [View(typeof(CustomCommandEditorView), Cache = true)]
    public class CustomCommandEditorViewModel : ChangeableViewModel, IItemEditorViewModel
    {
        #region Private fields
        private GridItem _item;
        private string _text;
        private int _answerTimeoutMs;
        private int _pauseMs;
        private bool _isCritical;

        #endregion Private fields

        #region Public fields

        #region Commands

        /// <summary>
        /// Command that creates (new) or modifies (old) custom command
        /// </summary>
        public ICommand ApplyCommand { get; }

        /// <summary>
        /// Command that closes <see cref="CustomCommandEditorView"/>. If there are some changes that were not saved dialog should appear.
        /// </summary>
        public ICommand CancelCommand { get; }

        #endregion Commands

        #endregion Public fields

        #region Events
        /// <summary>
        /// Occurs when <see cref="CancelCommand"/> was executed.
        /// </summary>
        public event EventHandler Cancelled;

        /// <summary>
        /// Occurs after valid data was applied to the custom command.
        /// </summary>
        public event EventHandler Saved;

        #endregion Events

        #region Constructor and overridden methods

        public CustomCommandEditorViewModel(CustomCommandListViewModel parent) : base()
        {
            // Errors come both from data annotations and from rules added with AddValidationRule,
            // and are shown through the error provider.
            Validation = ValidationType.DataAnnotations | ValidationType.ErrorProvider;
            Parent = parent;
            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand);

            // CommandText passes while the item is new and untouched, so a blank new editor shows
            // no error. Once anything changes, the text must be non-blank. For example, a new item
            // whose text is set to "  " fails.
            AddValidationRule(
                 () => CommandText,
                () => this,
                x => (IsNew && !IsChanged) || !string.IsNullOrWhiteSpace(x.CommandText),
                x => string.Format(Properties.Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));
        }

        protected virtual void OnCancelled()
        {
            Cancelled?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnSaved()
        {
            Saved?.Invoke(this, EventArgs.Empty);
        }

        #endregion Constructor and overridden methods

        #region Public Properties

        /// <summary>
        /// True only when the item carried a CustomCommand at the last Read.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool HasObject { get; private set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string CommandText
        {
            get { return _text; }
            set { SetField2(ref _text, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int AnswerTimeoutMs
        {
            get { return _answerTimeoutMs; }
            set { SetField2(ref _answerTimeoutMs, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int PauseMs
        {
            get { return _pauseMs; }
            set { SetField2(ref _pauseMs, value); }
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public bool IsCritical
        {
            get { return _isCritical; }
            set { SetField2(ref _isCritical, value); }
        }
        [UsedImplicitly]
        public GridItem Item
        {
            get { return _item; }
            set
            {
                // A null item throws, so Item cannot be cleared. Every assignment rereads the
                // values and drops any unsaved edits.
                _item = value ?? throw new InvalidOperationException();
                Read();
            }
        }

        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        public CustomCommandListViewModel Parent { get; }
        #endregion Public Properties

        #region Private methods

        private bool CanExecuteApplyCommand()
        {
            // Apply is available only when the tracked values differ from those loaded by the last
            // Read.
            return IsChanged;
        }

        private void ExecuteApplyCommand()
        {
            // On failure nothing is written and Saved is not raised.
            if (Validate())
            {
                Save();
                return;
            }
            RaiseValidationError();
        }

        private void ExecuteCancelCommand()
        {
            OnCancelled();
        }

        private void Read()
        {
            // A missing object is replaced by a fresh CustomCommand, so the editor starts with its
            // default values.
            CentralServer.GsmModem.CustomCommand entry = _item?.Object ?? new CentralServer.GsmModem.CustomCommand();
            HasObject = _item?.Object != null;
            CommandText = entry.Command;
            PauseMs = entry.PauseMs;
            AnswerTimeoutMs = entry.AnswerTimeoutMs;
            IsCritical = entry.IsCritical;
            // With no item, or an item without the flag set, the editor counts as new.
            IsNew = _item?.IsNew ?? true;
            // Must follow the assignments above so the loaded values become the baseline.
            // Otherwise loading would itself count as a change and enable Apply.
            ResetChanges();
            UpdateState();
            // The properties are marked NotifyPropertyChanged(false). This call notifies the
            // bindings once all values are loaded.
            this.NotifyProperties(true);
        }

        private void Save()
        {
            // An existing object is updated in place.
            CentralServer.GsmModem.CustomCommand entry = _item?.Object ?? new CentralServer.GsmModem.CustomCommand();
            entry.Command = CommandText;
            entry.PauseMs = PauseMs;
            entry.AnswerTimeoutMs = AnswerTimeoutMs;
            entry.IsCritical = IsCritical;
            // A newly created entry is attached only when the item had none, after which HasObject
            // becomes true on the next Read.
            if (_item != null && _item.Object == null)
            {
                _item.Object = entry;
            }
            OnSaved();
            // Rereading after Saved resets the baseline, so IsChanged becomes false and Apply is
            // disabled. It also refreshes IsNew from the item.
            Read();
        }

        #endregion Private methods
    }
}
