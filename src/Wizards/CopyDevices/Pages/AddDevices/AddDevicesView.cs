/*
 * Shows the copyable devices in a read-only grid and lets the user pick one, name the copy and
 * choose how many to add. The constructor only builds the grid columns and wires the grid events.
 * Binding to the view model waits until OnLoad, so ViewModel must already be set through the
 * parameterised constructor by then. Moving focus in the grid writes the chosen device into the
 * view model, and both a row double-click and the add button run the view model's add command.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Grids.CustomGrid;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Shell.Views.TableViews.Configuration.Devices;
using DevExpress.XtraGrid.Views.Grid;
using Csc.Data;

namespace Garvanex.Shell.Views.Wizards.CopyDevices.Pages.AddDevices {
    public partial class AddDevicesView : CscXtraUserControl, IView, ISearchable, IInputEventPerformer {
        private readonly GridViewBinder _gridViewBinder;

        public AddDevicesView() {

            InitializeComponent();
            _gridView.DefaultUi();

            _gridViewBinder = new GridViewBinder(_gridView);
            
             // The icon column sorts and groups by the "ItemType" field instead of its own value
             // and is left out of search. The Id column is visible only when the ShowIds setting
             // is on.
             _gridViewBinder
                .AddColumn(c => c.NewColumn<DevicesTableItem, ImageType>(GridColumnType.Icon, null, 30,  x => x.ImageType)                    
                                    .AllowHtmlDraw()
                                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                                    .SetFixedWidth()
                                    .Search(false)
                                    .Do(x => x.GridColumn.FieldNameSortGroup = "ItemType"))
                .AddColumn(c => c.NewColumn<DevicesTableItem, string>(Properties.Resources.DevicesTableView_TitleColumn_Caption, 200, x => x.Title)
                                    .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewColumn<DevicesTableItem, int>(Properties.Resources.DevicesTableView_IdColumn_Caption, 
                    75, x => x.Id)
                    .FormatWith(Globals.Formatters.IdFormatter)
                    .Do(x => x.GridColumn.Visible = Settings.Default.ShowIds))
                .SetDefaultRowVisibility();
            
            _gridView
               .ColumnAutoWidth(true)
               .Readonly()
               .SingleSelect()
               .CapitalizeColumnCaptions();
               
           
            _gridView.RowDoubleClicked += GridViewManagerRowDoubleClicked;

            // Focus changes are the only route by which a grid choice reaches ViewModel.Selected.
            _gridView.FocusedRowChanged += _gridView_FocusedRowChanged;
        }

        /// <summary>
        /// Use this constructor at runtime, because OnLoad dereferences ViewModel.
        /// </summary>
        public AddDevicesView(AddDevicesViewModel viewModel) : this()
        {
            ViewModel = viewModel;
        }

        public AddDevicesViewModel ViewModel { get; private set; }

        public void PerformOnKeyDown(KeyEventArgs e) {
            _grid.PerformKeyDown(e);
            // Marking the event handled keeps the caller from processing the key again after the
            // grid has taken it.
            e.Handled = true;
        }

        public bool CanPerformOnKeyDown(KeyEventArgs e) {
            return _grid.CanPerformKeyDown(e);
        }

        public void Search([CanBeNull] string criteria) {
            _gridViewBinder.SetSearchString(criteria);
        }

        /// <summary>
        /// The setter ignores assignments, so the view model can only come from the constructor.
        /// </summary>
        object IView.ViewModel {
            get { return ViewModel; }
            set {}
        }

        private void GridViewManagerRowDoubleClicked(object sender, RowDoubleClickedEventArgs e) {
            // A double-click runs the same add command that BindViewModel binds to the add button.
            ViewModel.AddCommand.Execute(1);
        }

        private void _gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
          
            var gridView = (GridView) sender;
            var focusedRowHandle = e.FocusedRowHandle;
            var focusedTableItem = (DevicesTableItem)gridView.GetRow(focusedRowHandle);
            // GetRow gives null for a handle that has no data row, and that null clears the
            // selection in the view model.
            ViewModel.Selected = focusedTableItem == null ? null : focusedTableItem.Device;
        }
        protected override void OnLoad(EventArgs e)
        {
            // The designer builds the control without a view model, so base loading and binding
            // are skipped there.
            if (DesignMode)
                return;
            base.OnLoad(e);
            BindViewModel();
        }

        private void BindViewModel()
        {
            // The index is taken before any focus change can overwrite Selected. For example, a
            // preselected third device gives index 2.
            var rowIndex =
                ViewModel.Devices.IndexOfFirst(x => x.Device == ViewModel.Selected);
            ControlBindings.AddCommandBinding(_addButton, ViewModel.AddCommand);
            
            ControlBindings.AddBinding(_deviceDetailedTextbox.TextEdit, x => x.Text,
                                       ViewModel, x => x.DeviceName, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_amount, x => x.EditValue, ViewModel, x => x.Amount,
                                       DataSourceUpdateMode.OnPropertyChanged);
            _grid.DataSource = ViewModel.Devices;
            // The list index is turned into a grid row handle because sorting can make the two
            // differ.
            var rowHandle = _gridView.GetRowHandle(rowIndex);
            _gridView.FocusedRowHandle = rowHandle;
            // Scrolling is queued through BeginInvoke so that it runs after the pending layout,
            // and the focused row is then brought into view.
            BeginInvoke(new Action(() => {  _gridView.MakeRowVisible(_gridView.FocusedRowHandle); }));            
        }
    }
}
