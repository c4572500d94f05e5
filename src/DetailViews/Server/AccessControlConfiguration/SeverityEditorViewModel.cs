namespace Garvanex.Shell.Views.DetailViews.Server.AccessControlConfiguration
{
    using System;
    using System.Drawing;

    using Csc.Infrastructure.Annotations;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Bindings.Commands;

    using CentralServer;


    /// <summary>
    /// Edits the colour of one severity row. The edited Color is held apart from the row and
    /// written to it only on apply.
    /// </summary>
    public class SeverityEditorViewModel : ChangeableViewModel
    {
        #region Fields

        private Color? _color;
        private SeverityTableItem _tableItem;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Конструктор модели редактирования уровня важности.
        /// </summary>
        /// <param name="parent">Модель родительского представления.</param>
        public SeverityEditorViewModel(SeverityPageViewModel parent)
        {
            Validation = Validation = ValidationType.Fields | ValidationType.Windows;

            // Apply is enabled only while an item is loaded.
            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand);

            Parent = parent;

            // Setting TableItem to null runs Read, so a new model starts with no severity, a
            // Transparent colour and a reset change state.
            TableItem = null; // Загружаем данные
        }

        #endregion Constructors

        #region ViewModel Properties

        

        /// <summary>
        /// Команда на применение.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Performance",
            "CA1822:MarkMembersAsStatic",
            Justification = "Внутренняя команда не требует статического объявления.")]
        public ICommand ApplyCommand { get; }

        /// <summary>
        /// Команда на отмену.
        /// </summary>
        [System.Diagnostics.CodeAnalysis.SuppressMessage(
            "Microsoft.Performance",
            "CA1822:MarkMembersAsStatic",
            Justification = "Внутренняя команда не требует статического объявления.")]
        public ICommand CancelCommand { get; }

        /// <summary>
        /// Значение цвета
        /// </summary>
        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public Color? Color
        {
            get { return _color; }
            // Color is tracked for changes, and the view's leave warning relies on that.
            set { SetField2(ref _color, value); }
        }


        /// <summary>
        /// Признак того, что в представление загружено значение.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool HasItem => _tableItem != null;


        /// <summary>
        /// Новый ли элемент выбран для редактирования.
        /// </summary>
        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        /// <summary>
        /// Модель родительского представления.
        /// </summary>
        public SeverityPageViewModel Parent { get; private set; }


        /// <summary>
        /// Получить или установить элемент таблицы.
        /// </summary>
        [UsedImplicitly]
        public SeverityTableItem TableItem
        {
            get { return _tableItem; }
            set
            {
                // Every assignment reloads the values, even for the same item, and discards
                // unapplied edits.
                _tableItem = value;
                Read();
            }
        }

        /// <summary>
        /// Null while no item is loaded.
        /// </summary>
        public AccessControlSeverities? Severity { get; private set; }

        #endregion ViewModel Properties

        #region Events

        /// <summary>
        /// Событие: отменено редактирование.
        /// </summary>
        public event EventHandler<EditItemEventArgs> Cancelled;

        /// <summary>
        /// Событие: сохранить редактирование.
        /// </summary>
        public event EventHandler<EditItemEventArgs> Saved;

        #endregion Events

        #region Protected methods

        /// <summary>
        /// Вызов события: отменено редактирование.
        /// </summary>
        /// <param name="e">Аргументы события.</param>
        protected virtual void OnCancelled(EditItemEventArgs e)
        {
            Cancelled?.Invoke(this, e);
        }

        /// <summary>
        /// Вызов события: сохранить редактирование.
        /// </summary>
        /// <param name="e">Аргументы события.</param>
        protected virtual void OnSaved(EditItemEventArgs e)
        {
            Saved?.Invoke(this, e);
        }

        #endregion Protected methods

        #region Command handlers

        /// <summary>
        /// Подтверждает действие команды.
        /// </summary>
        /// <returns>Подтверждение действия.</returns>
        private bool CanExecuteApplyCommand()
        {
            return HasItem;
        }

        /// <summary>
        /// Выполняет команду.
        /// </summary>
        private void ExecuteApplyCommand()
        {
            // The code below dereferences _tableItem, so it must not run without an item.
            if (!HasItem)
            {
                return;
            }

            // When validation fails, nothing is written to the row.
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }


            // Color must be non-null here, because Value throws otherwise.
            _tableItem.Color = Color.Value;

            // Saved is raised before Read, so the parent can insert and select a new row first.
            // Read then makes the applied colour the new unchanged baseline.
            OnSaved(new EditItemEventArgs(_tableItem));
            Read();
        }

        /// <summary>
        /// Выполняет команду.
        /// </summary>
        private void ExecuteCancelCommand()
        {
            // Nothing is reverted here. The parent reloads the current row into TableItem, which
            // discards the edits.
            OnCancelled(new EditItemEventArgs(_tableItem));
        }

        #endregion Command handlers

        #region Other methods

        /// <summary>
        /// Чтение значения.
        /// </summary>
        private void Read()
        {
            // With a null item, IsNew keeps its previous value.
            if (_tableItem != null)
            {
                IsNew = _tableItem.IsNew;
                Severity = _tableItem.Severity;
                Color = _tableItem.Color;
            }
            else
            {
                Severity = null;
                Color = System.Drawing.Color.Transparent;
            }

            // The loaded values become the baseline, so a freshly read item counts as unchanged.
            ResetChanges();
            NotifyProperties(true);
            UpdateState();
        }

        #endregion Other methods

        #region Event Arguments

        /// <summary>
        /// Аргументы события для редактирования элементов таблицы.
        /// </summary>
        public class EditItemEventArgs : EventArgs
        {
            /// <summary>
            /// Конструктор аргументов события.
            /// </summary>
            /// <param name="item">Элемент таблицы.</param>
            public EditItemEventArgs(SeverityTableItem item)
            {
                Item = item;
            }

            /// <summary>
            /// Элемент таблицы.
            /// </summary>
            public SeverityTableItem Item { get; private set; }
        }

        #endregion Event Arguments
    }
}
