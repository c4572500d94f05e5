/*
 * Dialog view that hosts a table control between a search header and OK and Cancel buttons.
 * Binding hands the dialog view model's Table to the hosted control, binds the buttons to the OK
 * and Cancel commands, and replays the current search text. Double-clicking the table runs OK.
 * TableControl must be set to a control implementing IView before binding, because the binding
 * step uses it without a null check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.Common
{
    public partial class TableSelectorView : Garvanex.Controls.Controls.CscXtraView, IDialogView, IInitializeView
    {
        private Control _tableControl;

        public TableSelectorView()
        {
            InitializeComponent();

            this.ViewModelBinding += OnViewModelBinding;
            this.ViewModelUnbinding += OnViewModelUnbinding;

            _header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
        }

        public Size InitialSize { get; protected set; } = Size.Empty;

        protected override Size DefaultSize => new Size(1096, 667);

        [System.ComponentModel.DesignerSerializationVisibility(System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public Control TableControl {
            get { return this._tableControl; }
            set
            {
                // Skipping a same-instance assignment and detaching from the previous control
                // keeps exactly one double-click handler, on the current control only.
                if (this._tableControl == value) return;
                if (this._tableControl != null)
                {
                    this._tableControl.DoubleClick -= _tableControl_DoubleClick;
                }

                this._tableControl = value;

                if (this._tableControl != null)
                {
                    this._tableControl.DoubleClick += _tableControl_DoubleClick;
                }
            }
        }

        public IDialogViewModel DialogViewModel => ViewModel as IDialogViewModel;

        public IButtonControl AcceptButton
        {
            get { return _ok; }
        }

        public IButtonControl CancelButton
        {
            get { return _cancel; }
        }

        public void InitializeView(Size proposedSize, Size maximumSize)
        {
            var initialSize = DefaultSize;
            // Each side is 80% of the available size capped at 1200. If that 80% is 600 or less
            // for height, or 800 or less for width, the full available size is used instead. For
            // example, heights of 1000, 700 and 2000 give 800, 700 and 1200.
            initialSize.Height = maximumSize.Height * 0.8 > 600 ? (int)Math.Min(maximumSize.Height * 0.8, 1200) : maximumSize.Height;
            initialSize.Width = maximumSize.Width * 0.8 > 800 ? (int)Math.Min(maximumSize.Width * 0.8, 1200) : maximumSize.Width;
            this.InitialSize = initialSize;
            this.Size = this.InitialSize;
        }

        protected virtual ISearchable GetSearchableControl()
        {
            return TableControl as ISearchable;
        }

        protected virtual IView GetView()
        {
            return TableControl as IView;
        }

        private void _tableControl_DoubleClick(object sender, EventArgs e)
        {
            ((TableSelectorDialogViewModel)ViewModel).OkCommand.Execute(null);
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (TableSelectorDialogViewModel)ViewModel;
            var view = GetView();
            view.ViewModel = viewModel.Table;

            // Search text changes are ignored while unbound, so the current text is raised again
            // here to filter the newly bound table.
            this._header.SearchControl.RaiseSearchTextChanged();

            this.ControlBindings.AddCommandBinding(this._ok, viewModel, x => x.OkCommand, BindingOptions.OneWay, BindingOptions.TwoWay);
            this.ControlBindings.AddCommandBinding(this._cancel, viewModel, x => x.CancelCommand, BindingOptions.OneWay, BindingOptions.TwoWay);
        }

        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            var viewModel = (TableSelectorDialogViewModel)ViewModel;
            // Removes every control binding, including both command bindings added during binding.
            this.ControlBindings.Clear();
        }

        private void SearchControl_SearchTextChanged(object sender, Garvanex.Controls.Controls.SearchTextChangedEventArgs e)
        {
            // The hosted control is filtered only while bound and only if it implements
            // ISearchable; otherwise the text is dropped.
            if (!this.IsBound) return;
            var searchable = GetSearchableControl();
            searchable?.Search(e.SearchString);
        }
    }
}
