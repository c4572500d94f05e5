/*
 * Edits a scheduled event. The constructor builds the designer controls, joins the two check boxes
 * into one choice, and sets up a read-only, multi-select grid of day/time items sorted by day,
 * then time. When a view model is bound, the binding handler wires the editors and buttons to
 * ScheduledEventDetailViewModel and its parent EventViewModel, gives the grid the model's Items,
 * and registers an error manager. Unbinding clears ControlBindings. Grid selection is copied into
 * the model as indexes, a double-click runs the edit command, and the chosen type shows either the
 * interval box or the schedule table.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Utililities.Controls;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Helpers;
using Garvanex.Shell.Helpers;
using CentralServer;
using Garvanex.Controls.Grids.CustomGrid;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public partial class ScheduledEventDetailView : CscXtraView
    {
        private readonly GridViewHandler _gridViewHandler;
        /// <summary>
        /// Maps the Scheduled and Periodical check edits to their enum values; the nullable type
        /// lets the group hold no choice at all.
        /// </summary>
        private readonly CheckEditGroup<ScheduledEventDetailViewModel.ScheduledEventType?> _radioEditGroup;

        public ScheduledEventDetailView()
        {
            // Must run first, because every control used below is created there.
            InitializeComponent();

            _radioEditGroup = new CheckEditGroup<ScheduledEventDetailViewModel.ScheduledEventType?>
                {
                    {_scheduled.CheckEdit, ScheduledEventDetailViewModel.ScheduledEventType.Scheduled},
                    {_periodical.CheckEdit, ScheduledEventDetailViewModel.ScheduledEventType.Periodical}
                };
            // Subscribed before any binding exists, so visibility follows Value whether it changes
            // through a click or through the bound model Type.
            _radioEditGroup.PropertyChanged += _radioEditGroup_PropertyChanged;

            _eventType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Garvanex.Shell.Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;

            _gridView.DefaultUi();

            var gridBinder = new GridViewBinder(_gridView);
            // Day is given an ascending sort here; the sort block below clears and rebuilds it.
            gridBinder.AddColumn(c => c.NewColumn<ScheduledEventItem, int>(
                GridColumnType.Filterable,
                Garvanex.Shell.Properties.Resources.RecordingScheduleDetailView_DayColumn_Caption,
                width: 100,
                getter: x => x.Day)
                .FormatWith(Globals.Formatters.DayFormatter)
                .Do(x => x.GridColumn.SortOrder = ColumnSortOrder.Ascending));
            gridBinder.AddColumn(c => c.NewColumn<ScheduledEventItem, DateTime>(
                Garvanex.Shell.Properties.Resources.RecordingScheduleDetailView_TimeColumn_Caption,
                width: 100,
                getter: x => x.Time)
               .FormatWith(Globals.Formatters.ShortTimeFormatter));
            gridBinder.AddColumn(c => c.NewFillerColumn(0, "_dummy"));
            gridBinder.SetDefaultRowVisibility();
            _gridView
                .Readonly()
                .MultiSelect()
                .CapitalizeColumnCaptions();
            _gridView.BestFitColumns();
            _gridView.RowDoubleClicked += GridViewManagerRowDoubleClicked;

            // Sorting is reset inside the update lock and ends with Day as the first ascending key
            // and Time as the second, so Monday 07:30 comes before Monday 09:00.
            using (_gridView.WithDataUpdateLock())
            {
                gridBinder.GridView.ClearSorting();
                gridBinder.GetColumn<ScheduledEventItem, int>(x => x.Day).SortOrder = ColumnSortOrder.Ascending;
                gridBinder.GetColumn<ScheduledEventItem, DateTime>(x => x.Time).SortOrder = ColumnSortOrder.Ascending;
            }

            gridBinder.GetColumn<ScheduledEventItem, int>(x => x.Day).AppearanceCell.TextOptions.HAlignment = HorzAlignment.Near;

            _gridViewHandler = new GridViewHandler(_gridView);
            _gridView.SelectionChanged += _gridView_SelectionChanged;

            ViewModelBinding += ScheduledEventDetailView_ViewModelBinding;
            ViewModelUnbinding += ScheduledEventDetailView_ViewModelUnbinding;
        }

        /// <summary>
        /// Each selection change replaces the model's SelectedIndexes with the current set. It
        /// casts ViewModel, so it relies on a ScheduledEventDetailViewModel being bound.
        /// </summary>
        private void _gridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            ((ScheduledEventDetailViewModel)ViewModel).SelectedIndexes = _gridViewHandler.GetSelectedIndexes();
        }

        private void _radioEditGroup_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Other notifications from the group are ignored.
            if (e.PropertyName != "Value") return;
            using (_table.NoLayout(true))
            using (_scheduledTable.NoLayout(true))
            {       
                // Equals handles the nullable Value; with no choice, both the interval box and the
                // schedule table are hidden.
                _interval.Visible = Equals(_radioEditGroup.Value, ScheduledEventDetailViewModel.ScheduledEventType.Periodical);
                _scheduledTable.Visible = Equals(_radioEditGroup.Value, ScheduledEventDetailViewModel.ScheduledEventType.Scheduled);
            }
        }

        /// <summary>
        /// Double-clicking a row runs the same command as the edit button.
        /// </summary>
        private void GridViewManagerRowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
        {
            ((ScheduledEventDetailViewModel)ViewModel).EditItemCommand.Execute(null);
        }

        private void ScheduledEventDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            var model = (ScheduledEventDetailViewModel)ViewModel;

            // The event type is read from the parent EventViewModel, not from this model, and is
            // shown through the enum display-name formatter.
            ControlBindings.AddBinding(
                _eventType.CscIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                (EventViewModel)model.ParentViewModel,
                x => x.EventType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(
                _eventType.CscIconTextEditButton.SimpleButton,
                ((EventViewModel)model.ParentViewModel).SelectEventTypeCommand);

            ControlBindings.AddBinding(
                _title.TextEdit,
                x => x.EditValue,
                model,
                x => x.Title);

            ControlBindings.BindResourceId(
                _source.CscIconTextEditButton.IconTextEdit,
                model,
                x => x.SourceId);
            ControlBindings.AddCommandBinding(
                _source.CscIconTextEditButton.SimpleButton,
                model.ChangeSourceCommand);

            // Connects the group's Value to the model's Type through property-change
            // notifications, which in turn drives the visibility handler above.
            ControlBindings.AddNotifyPropertyChangedBinding(
                _radioEditGroup,
                x => x.Value,
                model,
                x => x.Type);

            ControlBindings.AddBinding(
                _interval.TextEdit,
                x => x.EditValue,
                model,
                x => x.Interval);

            ControlBindings.BindResourceId(
                _userCalendar.CscIconTextEditButton.IconTextEdit,
                model,
                x => x.UserCalendarId);
            ControlBindings.AddCommandBinding(
                _userCalendar.CscIconTextEditButton.SimpleButton,
                model.ChangeUserCalendarCommand);

            ControlBindings.AddCommandBinding(
                _addProfileButton,
                model.AddItemCommand);

            ControlBindings.AddCommandBinding(
                _editProfileButton,
                model.EditItemCommand);

            ControlBindings.AddCommandBinding(
                _removeProfileButton,
                model.RemoveItemCommand);

            // The grid gets model.Items as its data source, while the selection handler gets the
            // model itself.
            _grid.DataSource = model.Items;
            _gridViewHandler.DataSource = model;
            // Puts the interval editor's on-screen caption under the "Interval" key in the model's
            // FieldNames.
            model.FieldNames["Interval"] = _interval.Caption;
            // The error manager is registered last, after every control binding, with the bound
            // view model as its source.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        private void ScheduledEventDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Empties ControlBindings, which the binding handler filled.
            ControlBindings.Clear();
        }
    }
}
