/*
 * Shows schedule entries in a read-only, multi-select grid with four columns: start day, start
 * time, end day and end time. The constructor builds the columns, sorting and row double-click
 * handling once. When a view model is bound, the grid and the add, edit and remove buttons are
 * connected to it, and unbinding removes those connections. Any bound view model must be an
 * EventScheduleItemGridViewModel, because every handler casts to that type.
 */
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using DevExpress.XtraGrid.Columns;

namespace Garvanex.Shell.Views.DetailViews.EventSchedule
{
    using System;
    using System.Windows.Forms;
    using Controls.Controls;
    using Controls.Editors;

    /// <summary>
    /// Represents grid control editor for <see cref="CentralServer.EventScheduleItem"/> items.
    /// </summary>
    public partial class EventScheduleListEditor : CscXtraView
    {
        /// <summary>
        /// Reference to grid view instance.
        /// </summary>
        private readonly GridViewBinder _gridViewBinder;

        /// <summary>
        /// Gets the bound view model as its DataSource each time a view model is bound.
        /// </summary>
        private readonly GridViewHandler _gridViewHandler;

        /// <summary>
        /// Creates a new instance of <see cref="EventScheduleListEditor"/> class.
        /// </summary>
        public EventScheduleListEditor()
        {
            // Must run first because it creates _gridView and _grid, which every later step uses.
            this.InitializeComponent();
            
            this._gridView.DefaultUi();

            this._gridViewBinder = new GridViewBinder(this._gridView);
            // Each column reads its value from an EventScheduleGridItem property through the
            // lambda. Days use the day formatter and times use the short time formatter.
            this._gridViewBinder.AddColumn(c => c
                .NewTextColumn<EventScheduleGridItem, int>(Resources.EventScheduleDetailView_DayFromColumn_Caption, 100, x => x.DayFrom)
                .FormatWith(Globals.Formatters.DayFormatter)
                .Do(x => ((GridColumn)x.GridColumn).SortOrder = DevExpress.Data.ColumnSortOrder.Ascending))            
            .AddColumn(c => c.NewTextColumn<EventScheduleGridItem, DateTime>(Resources.EventScheduleDetailView_TimeFromColumn_Caption, 100, x => x.TimeFrom)
                .FormatWith(Globals.Formatters.ShortTimeFormatter))
            .AddColumn(c => c
                .NewTextColumn<EventScheduleGridItem, int>(Resources.EventScheduleDetailView_DayToColumn_Caption, 100, x => x.DayTo)
                .FormatWith(Globals.Formatters.DayFormatter))
            .AddColumn(c => c.NewTextColumn<EventScheduleGridItem, DateTime>(Resources.EventScheduleDetailView_TimeToColumn_Caption, 100, x => x.TimeTo)
                .FormatWith(Globals.Formatters.ShortTimeFormatter))
            .SetDefaultRowVisibility();

            // Read-only means rows are changed only through the add, edit and remove commands, not
            // by editing cells.
            this._gridView.Readonly().MultiSelect().CapitalizeColumnCaptions();

            this._gridView.BestFitColumns();

            // A double-click runs the same edit command as the _edit button.
            this._gridView.RowDoubleClicked += this.GridViewManagerRowDoubleClicked;

            // initial sorting
            using (this._gridView.WithDataUpdateLock())
            {
                // Clearing first removes the ascending order given to DayFrom when its column was
                // made. The four sort orders are then set again in this order, inside the update
                // lock.
                this._gridViewBinder.GridView.ClearSorting();

                this._gridViewBinder.GetColumn<EventScheduleGridItem, int>(x => x.DayFrom).SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                this._gridViewBinder.GetColumn<EventScheduleGridItem, DateTime>(x => x.TimeFrom).SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                this._gridViewBinder.GetColumn<EventScheduleGridItem, int>(x => x.DayTo).SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
                this._gridViewBinder.GetColumn<EventScheduleGridItem, DateTime>(x => x.TimeTo).SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            }
            
            // Created only after the columns and sorting are in place.
            this._gridViewHandler = new GridViewHandler(this._gridView);

            this.ViewModelBinding += this.EventScheduleListEditor_ViewModelBinding;
            this.ViewModelUnbinding += this.EventScheduleListEditor_ViewModelUnbinding;
        }

        private void EventScheduleListEditor_ViewModelBinding(object sender, EventArgs e)
        {
            // A view model of any other type makes this cast throw.
            var viewModel = (EventScheduleItemGridViewModel)ViewModel;

            this._gridViewHandler.DataSource = viewModel;

            this._grid.DataSource = viewModel.ItemsSource;
            this.ControlBindings.AddCommandBinding(this._remove, viewModel.RemoveItemCommand);
            this.ControlBindings.AddCommandBinding(this._edit, viewModel.EditItemCommand);
            this.ControlBindings.AddCommandBinding(this._add, viewModel.AddItemCommand);

            // The error manager goes into ControlBindings, so the Clear call on unbinding removes
            // it along with the command bindings.
            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });
        }

        private void EventScheduleListEditor_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes the command bindings and the error manager added on binding, so they do not
            // stay tied to the old view model.
            this.ControlBindings.Clear();
        }

        /// <summary>
        /// Runs the edit command with a null parameter.
        /// </summary>
        private void GridViewManagerRowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
        {
            ((EventScheduleItemGridViewModel)ViewModel).EditItemCommand.Execute(null);
        }
    }
}
