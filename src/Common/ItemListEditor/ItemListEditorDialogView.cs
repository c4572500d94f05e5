/*
 * Shows a modal dialog for editing a list of items: an embedded list editor holds the "Selected"
 * and "Available" items, the header search box filters it, and a footer label shows how many items
 * are selected. When the view model is bound, the inner editor view model is pushed into the list
 * editor and the label is tied to its selection count; unbinding clears those bindings. OK and
 * Cancel close the dialog view model with true or false. The static EditList builds both view
 * models from the items and shows the dialog.
 */
using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Data;

namespace Garvanex.Shell.Views.Common.ItemListEditor
{
    public partial class ItemListEditorDialogView : CscXtraView, IDialogView, ISearchable, IInputEventPerformer
    {
        public ItemListEditorDialogView()
        {
            InitializeComponent();

            _header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;

            ViewModelBinding += ItemListEditorDialogView_ViewModelBinding;
            ViewModelUnbinding += ItemListEditorDialogView_ViewModelUnbinding;

            // The null-conditional makes a click do nothing when the bound view model does not
            // implement IDialogViewModel.
            _okButton.Click += (o, e) => ((IDialogView)this).DialogViewModel?.Close(true);
            _cancelButton.Click += (o, e) => ((IDialogView)this).DialogViewModel?.Close(false);
        }

        IDialogViewModel IDialogView.DialogViewModel => ViewModel as IDialogViewModel;

        IButtonControl IDialogView.AcceptButton => _okButton;

        IButtonControl IDialogView.CancelButton => _cancelButton;

        public void PerformOnKeyDown(KeyEventArgs e)
        {
            _listEditor.PerformOnKeyDown(e);
        }

        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            return _listEditor.CanPerformOnKeyDown(e);
        }

        public void Search(string criteria)
        {
            // Keeps the header box showing the criteria when search is started from code rather
            // than typed, then filters the editor directly.
            _header.SearchControl.Text = criteria;
            _listEditor.Search(criteria);
        }

        private void ItemListEditorDialogView_ViewModelBinding(object sender, EventArgs e)
        {
            // The direct cast assumes the bound view model is an ItemListEditorDialogViewModel;
            // any other type throws InvalidCastException here.
            var dialogViewModel = (ItemListEditorDialogViewModel)ViewModel;

            // Notifies on change, so replacing ItemListEditorItemListEditorViewModel on the dialog
            // view model also replaces the list editor's view model.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding<ItemListEditorView, object, ItemListEditorDialogViewModel, ItemListEditorViewModel>(
                _listEditor,
                x => x.ViewModel,
                dialogViewModel,
                x => x.ItemListEditorViewModel);

            // The selected count is the single argument of the Text_SelectionFormat resource
            // string, so the "# selected" designer text is overwritten once binding runs.
            ControlBindings.AddOneWayBinding<CscLabel, string, ItemListEditorDialogViewModel, int>(
                _label,
                x => x.Text,
                dialogViewModel,
                x => x.ItemListEditorViewModel.SelectedCount,
                count => string.Format(Resources.Text_SelectionFormat, count));
        }

        private void ItemListEditorDialogView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Paired with the binding handler above, so a later view model starts with no bindings
            // left over from the previous one.
            ControlBindings.Clear();
        }

        private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            _listEditor.Search(e.SearchString);
        }

        public static ViewDialogResult EditList(System.Collections.Generic.IList<ItemListEditorGridItem> items, string caption, ImageType iconType)
        {
            var vm = new ItemListEditorViewModel();
            // Items are loaded before the dialog view model is built, so the editor already has
            // its contents when the view binds.
            vm.Load(items);

            var dialogViewModel = new ItemListEditorDialogViewModel
            {
                ItemListEditorViewModel = vm,
                Caption = caption,
                IconBitmap = (Bitmap)ImageHelper.GetImage16(iconType)
            };

            // The result is whatever DialogUtils reports for how the dialog was closed.
            return DialogUtils.ShowDialogView(new ItemListEditorDialogView { ViewModel = dialogViewModel });
        }
    }
}
