/*
 * Shows a grid of selected table columns on the left and a grid of available columns on the right,
 * and lets the user move columns between them, reorder them and freeze them. The constructor sets
 * up the grid columns and event hooks once. The ViewModelBinding handler connects both grids and
 * all buttons to the bound TableColumnsPageViewModel, and the unbinding handler clears them again.
 * Double-clicking a row runs the same add or remove command as the matching button.
 */
using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Controls.Grids.CustomGrid;
using Csc.Infrastructure.Utililities;


namespace Garvanex.Shell.Views.TableViews
{
    public partial class TableColumnsPageView : CscXtraView
    {
        /// <summary>
        /// Grid columns are mapped to TableColumnsGridItem properties here, before any view model
        /// exists, so the bindings only take effect once data sources are assigned in the binding
        /// handler.
        /// </summary>
        public TableColumnsPageView() 
        {
            InitializeComponent();

			ViewModelType = typeof(TableColumnsPageViewModel);
			_selectedGridView.DefaultUi().MultiSelect().AutoSelectFocused().Readonly().ColumnAutoWidth(true).CapitalizeColumnCaptions();
			_availableGridView.DefaultUi().MultiSelect().AutoSelectFocused().Readonly().ColumnAutoWidth(true).CapitalizeColumnCaptions();
            ViewModelBinding += TableColumnsPageView_ViewModelBinding;
            ViewModelUnbinding += TableColumnsPageView_ViewModelUnbinding;
            _selectedGridView.GridViewBinder.UseColumn<TableColumnsGridItem, string>(_leftTitle, GridColumnType.SimpleText, x => x.Title);
            // Freeze is a nullable bool shown as a checkbox column, formatted with the yes/no
            // formatter and centred in its cell.
            _selectedGridView.GridViewBinder.UseColumn<TableColumnsGridItem, bool?>(_leftFreeze, GridColumnType.CheckBox, x => x.Freeze).FormatWith(Globals.Formatters.YesNoFormatter).AlignCellText(DevExpress.Utils.HorzAlignment.Center);
            _availableGridView.GridViewBinder.UseColumn<TableColumnsGridItem, string>(_rightTitle, GridColumnType.SimpleText, x => x.Title);
            _selectedGridView.RowCellStyle += _selectedGridView_RowCellStyle;
            _selectedGridView.RowDoubleClicked += SelectedGridViewOnRowDoubleClicked;
            _availableGridView.RowDoubleClicked += AvailableGridView_RowDoubleClicked;
        }

        /// <summary>
        /// Rows whose handle does not resolve to a TableColumnsGridItem keep the default style;
        /// items that are not movable are drawn in the disabled text colour.
        /// </summary>
        private void _selectedGridView_RowCellStyle(object sender, DevExpress.XtraGrid.Views.Grid.RowCellStyleEventArgs e)
        {
            if (!(_selectedGridView.GetRow(e.RowHandle) is TableColumnsGridItem item))
                return;

            if (!item.IsMovable)
                e.Appearance.ForeColor = UiGlobals.DisabledTextColor;
        }

        private void AvailableGridView_RowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
        {
            // Without a bound view model, the cast below would fail, so double-clicks before
            // binding or after unbinding do nothing.
            if (!IsBound)
                return;

            ((TableColumnsPageViewModel)ViewModel).AddCommand.Execute(null);
        }
        private void SelectedGridViewOnRowDoubleClicked(object sender, RowDoubleClickedEventArgs rowDoubleClickedEventArgs)
        {
            if (!IsBound)
                return;

            ((TableColumnsPageViewModel)ViewModel).RemoveCommand.Execute(null);
        }

        private void TableColumnsPageView_ViewModelBinding(object sender, EventArgs e)
        {
            // Each grid gets the column collection object for its handler and that collection's
            // Items list for its control.
            var vm = (TableColumnsPageViewModel)ViewModel;

            _selectedGridView.GridViewHandler.DataSource = vm.SelectedColumns;
            _selectedGridControl.DataSource = vm.SelectedColumns.Items;

            _availableGridView.GridViewHandler.DataSource = vm.AvailableColumns;
            _availableGridControl.DataSource = vm.AvailableColumns.Items;

            ControlBindings.AddCommandBinding(_addButon, vm.AddCommand, BindingOptions.Default);
            ControlBindings.AddCommandBinding(_removeButton, vm.RemoveCommand, BindingOptions.Default);
            ControlBindings.AddCommandBinding(_up, vm.MoveUpCommand, BindingOptions.Default);
            ControlBindings.AddCommandBinding(_down, vm.MoveDownCommand, BindingOptions.Default);
            // The freeze button follows the FreezeUnfreezeCommand property, and the callback swaps
            // the icon: freeze_on when the current command is FreezeCommand, freeze_off otherwise.
            ControlBindings.AddCommandBinding(_freezeButton, vm, x => x.FreezeUnfreezeCommand, x => _freezeButton.Image = x == vm.FreezeCommand ? Garvanex.Shell.Images.icon_16_column_freeze_on : Garvanex.Shell.Images.icon_16_column_freeze_off, BindingOptions.Default);
        }

        private void TableColumnsPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            _selectedGridView.GridViewHandler.DataSource = null;
            _selectedGridControl.DataSource = null;

            _availableGridView.GridViewHandler.DataSource = null;
            _availableGridControl.DataSource = null;

            // Clearing ControlBindings removes the command bindings added in the binding handler.
            ControlBindings.Clear();
        }
    }
}
