using System;
using System.Collections.Generic;
using System.ComponentModel;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.Common.Folders;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.TableViews;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// Базовый класс для окна выбора объекта из списка.
    /// </summary>
    public abstract class GridSelectorViewModelBase : DialogViewModel, ICurrent
    {
        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="list"></param>
        protected GridSelectorViewModelBase(IBindingList list)
        {
            // The list is stored by reference, so items added later appear in the grid.
            Items = list;
            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);
            Result = new CsObjectViewDialogResult();

            // Both flags are set to true for every selector; derived classes may change them after
            // base construction.
            AutoAccept = true;
            AutoCancel = true;
        }

        protected void CreateFolderFilterViewModel()
        {
            FolderFilterViewModel = new FolderFilterViewModel();
            FolderFilterViewModel.FolderItemsTable.Initialize();
        }

        public bool IsFolderApplicable => FolderFilterViewModel != null;


        /// <summary>
        /// Модель папочного фильтра.
        /// </summary>
        public FolderFilterViewModel FolderFilterViewModel { get; set; }

        /// <summary>
        /// Указывать ли необходимость выбора нескольких объектов.
        /// </summary>
        public virtual bool IsMultiSelect => false;

        /// <summary>
        /// Команда OK.
        /// </summary>
        public ICommand OkCommand { get; }

        /// <summary>
        /// Команда Cancel.
        /// </summary>
        public ICommand CancelCommand { get; }

        /// <summary>
        /// Список позиций для выбора.
        /// </summary>
        public IBindingList Items { get; }

        private object _current;

        /// <summary>
        /// Setting an equal value does nothing; only a real change refreshes command state and then
        /// raises CurrentChanged, in that order.
        /// </summary>
        public object Current
        {
            get => _current;
            set
            {
                // SetField reports whether the value changed, which keeps repeated assignments
                // from re-firing events.
                if (PropertyChangedNotifier.SetField(ref _current, value))
                {
                    UpdateState();
                    OnCurrentChanged();
                }
            }
        }

        /// <summary>
        /// Дополнительные команды.
        /// </summary>
        public IList<UserAction> Actions { get; } = new List<UserAction>();

        /// <summary>
        /// обработчик для удаления 
        /// </summary>
        public ICommand DeleteCommand { get; protected set; }

        public ICommand EditCommand { get; protected set; }

        public event EventHandler CurrentChanged;

        protected virtual void OnCurrentChanged()
        {
            CurrentChanged?.Invoke(this, EventArgs.Empty);
        }


        private bool CanExecuteCancelCommand() => true;

        private void ExecuteCancelCommand() => Close(false);

        /// <summary>
        /// OK is allowed only while a current item exists; overrides can tighten this.
        /// </summary>
        protected virtual bool CanExecuteOkCommand() => Current != null;

        /// <summary>
        /// Public and virtual so derived selectors can validate or collect the result before
        /// closing with true.
        /// </summary>
        public virtual void ExecuteOkCommand() => Close(true);

        /// <inheritdoc />
        object ICurrent.Current 
        { 
            get => Current;
            set => Current = value;
        }
    }

    /// <summary>
    /// Базовый класс для окна выбора объекта из списка.
    /// <typeparam name="T">тип.</typeparam>
    /// </summary>
    public abstract class GridSelectorViewModelBase<T> : GridSelectorViewModelBase
    {
        /// <summary>
        /// .ctor
        /// </summary>
        /// <param name="bindingList"></param>
        protected GridSelectorViewModelBase(BindingList<T> bindingList) : base(bindingList)
        {
            // Hides the base Items with the typed list; both refer to the same BindingList
            // instance passed to the base constructor.
            Items = bindingList;
        }

        /// <summary>
        /// .ctor
        /// </summary>
        protected GridSelectorViewModelBase() : this(new BindingList<T>())
        {
        }

        /// <summary>
        /// Список позиций для выбора.
        /// </summary>
        public new BindingList<T> Items { get; }

        /// <summary>
        /// Текущая позиция списка.
        /// </summary>
        public new T Current
        {
            // The cast throws if the base Current was set to an object of another type through the
            // untyped property; null yields default(T).
            get => (T) base.Current;
            set => base.Current = value;
        }
    }
}
