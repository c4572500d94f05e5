/*
 * Shows event-action rules in a grid grouped by event and wires its buttons to commands of a
 * RulesViewModel. The constructor sets up columns, grouping, custom sorting and the grid's event
 * handlers; OnLoad then binds the buttons and the data through BindViewModel, so ViewModel must be
 * assigned before the view loads. Each sort or group pass fetches lookup data from the current
 * session when it starts and drops it when it ends, and the custom comparers use that data in
 * between. Double-clicking a row raises RuleGridItemDoubleClicked with the clicked RuleGridItem.
 */
using System;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using static Garvanex.Controls.UiGlobals;
using UiGlobals = Garvanex.Controls.UiGlobals;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using Csc.Data;
using Garvanex.Shell.Views.TableViews;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public partial class RulesView : ViewBase, IView
    {
        #region Data

        /// <summary>
        /// Created once in the constructor; it defines the columns, resolves them by field name and
        /// applies the header search text.
        /// </summary>
        protected readonly GridViewBinder GridViewBinder;
        protected readonly GridViewHandler GridViewHandler;
        /// <summary>
        /// Holds lookup data only between the start and end of a sort or grouping pass and is null
        /// outside it; the comparers receive whatever it holds at that moment.
        /// </summary>
        private LookupData _lookupData;

        #endregion

        #region Ctors

        public RulesView()
        {
            // Must run first, because _gridView, _grid, the buttons and Header's settings are
            // created and configured here.
            InitializeComponent();

            _gridView.DefaultUi();
            _gridView.DefaultGroupUi();

            _setConditionButton.Image = ImageHelper.GetImage16(ImageType.CloudRules);
            _setTimer.Image = ImageHelper.GetImage16(ImageType.Clock);
            _setScheduleButton.Image = ImageHelper.GetImage16(ImageType.CloudCalendar);

            Header.SearchControl.SearchTextChanged += OnSearchTextChanged;

            GridViewBinder = new GridViewBinder(_gridView);

            // Defines three columns in order: event HTML, a blank unbound 32-pixel fixed-width
            // column left out of search and sort, and action HTML. Both HTML columns are searched
            // through their plain-text form.
            GridViewBinder.SetDefaultRowVisibility().AddColumn(c =>
                c.NewColumn<RuleGridItem, string>(GridColumnType.Html, Resources.RulesView_EventColumn_Caption, 200, x => x.EventHtml)
                    .AllowHtmlDraw()
                    .SearchWith(Globals.Formatters.HtmlToPlainTextFormatter)
                    .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.Custom))

                .AddColumn(c =>
                    c.NewColumn(GridColumnType.String, string.Empty, 32, UnboundColumnType.String)
                        .SetFixedWidth()
                        .Search(false)
                        .Sort(false))

                .AddColumn(c =>
                    c.NewColumn<RuleGridItem, string>(GridColumnType.String, Resources.RulesView_RuleColumn_Caption, 200, x => x.ActionHtml)
                        .AllowHtmlDraw()
                        .SearchWith(Globals.Formatters.HtmlToPlainTextFormatter)
                        .CompareWith(UiGlobals.Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                ;

            _gridView.ColumnAutoWidth(true)
                .RowAutoHeight(true, 0)
                .MultiSelect()
                .Readonly()
                .SetHtmlImages(ImageStore16.ImageCollection)
                .CapitalizeColumnCaptions();

            _gridView.DrawGroupLines = true;
            _gridView.RowColoringMode = RowColoringMode.Columns;

            GridViewHandler = new GridViewHandler(_gridView);

            // The names "EventHtml" and "ActionHtml" come from the property expressions above and
            // are matched again in OnCustomColumnSort and OnCustomDrawGroupRow, so renaming those
            // properties needs the same change in every place.
            GridViewBinder.GetColumn("EventHtml").GroupIndex = 0;
            GridViewBinder.GetColumn("EventHtml").SortMode = ColumnSortMode.Custom;
            GridViewBinder.GetColumn("EventHtml").SortOrder = ColumnSortOrder.Ascending;

            // Replaces the DisplayText sort mode given in the column definition, so that
            // OnCustomColumnSort orders actions through CompareTargetAction.
            GridViewBinder.GetColumn("ActionHtml").SortMode = ColumnSortMode.Custom;
            GridViewBinder.GetColumn("ActionHtml").SortOrder = ColumnSortOrder.Ascending;

            _gridView.CustomDrawGroupRow += OnCustomDrawGroupRow;
            _gridView.CustomColumnGroup += OnCustomColumnGroup;
            _gridView.RowDoubleClicked += OnRowDoubleClicked;
            _gridView.CustomColumnSort += OnCustomColumnSort;
            _gridView.StartSorting += OnStartSorting;
            _gridView.EndSorting += OnEndSorting;
            _gridView.StartGrouping += OnStartGrouping;
            _gridView.EndGrouping += OnEndGrouping;

            _gridView.OptionsBehavior.KeepGroupExpandedOnSorting = true;
            // Groups are not expanded automatically; BindViewModel and OnEndGrouping expand them
            // instead.
            _gridView.OptionsBehavior.AutoExpandAllGroups = false;
            _gridView.OptionsBehavior.KeepFocusedRowOnUpdate = true;

            _grid.AllowRestoreSelectionAndFocusedRow = DefaultBoolean.True;
            _gridView.OptionsBehavior.AllowFixedGroups = DefaultBoolean.True;

            Header.GridCommands = new GridViewCommands(_gridView);
        }

        #endregion

        #region Properties

        public RulesViewModel ViewModel { get; set; }
        /// <summary>
        /// The getter returns the typed ViewModel, but the setter discards its value, so assigning
        /// through IView changes nothing; assign the typed property.
        /// </summary>
        object IView.ViewModel
        {
            get => ViewModel;
            set { }
        }

        #endregion

        #region EventHandling

        /// <summary>
        /// Together with OnStartSorting, fills _lookupData before the grid starts calling the
        /// comparers.
        /// </summary>
        private void OnStartGrouping(object sender, EventArgs e)
        {
            _lookupData = Globals.CurrentSession.DataReader.GetLookupData(CentralServer.DatabaseType.GlobalDb);
        }

        private void OnEndSorting(object sender, EventArgs e)
        {
            _lookupData = null;
        }

        private void OnStartSorting(object sender, EventArgs e)
        {
            _lookupData = Globals.CurrentSession.DataReader.GetLookupData(CentralServer.DatabaseType.GlobalDb);
        }

        private void OnCustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            // Only the two HTML columns are compared here; any other field leaves Handled false,
            // so the grid's own ordering applies.
            string fieldName = e.Column.FieldName;

            switch (fieldName)
            {
                case "EventHtml":
                {
                    e.Result = RuleGridItem.CompareSourceEvent((RuleGridItem) e.RowObject1, (RuleGridItem) e.RowObject2, _lookupData);
                    e.Handled = true;
                    break;
                }

                case "ActionHtml":
                {
                    e.Result = RuleGridItem.CompareTargetAction((RuleGridItem) e.RowObject1, (RuleGridItem) e.RowObject2, _lookupData);
                    e.Handled = true;
                    break;
                }
            }
        }

        public event EventHandler<RuleGridItemDoubleClickedEventArgs> RuleGridItemDoubleClicked;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);

            BindViewModel();
        }

        protected virtual void OnRuleGridItemDoubleClicked(RuleGridItemDoubleClickedEventArgs e)
        {
            RuleGridItemDoubleClicked?.Invoke(this, e);
        }

        private void OnCustomColumnGroup(object sender, CustomColumnSortEventArgs e)
        {
            // Ignores e.Column and always compares by source event, so rows group by that
            // comparison.
            e.Result = RuleGridItem.CompareSourceEvent((RuleGridItem) e.RowObject1, (RuleGridItem) e.RowObject2, _lookupData);
            e.Handled = true;
        }

        private void OnCustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = (DevExpress.XtraGrid.Views.Grid.GridView) sender;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo info = (DevExpress.XtraGrid.Views.Grid.ViewInfo.GridGroupRowInfo) e.Info;
            // For event groups, GroupText is replaced by the group value's string alone; other
            // group columns keep their default text.
            switch (info.Column.FieldName)
            {
                case "EventHtml":
                    info.GroupText = (view.GetGroupRowValue(e.RowHandle, info.Column)).ToString();
                    break;
            }
        }

        private void OnEndGrouping(object sender, EventArgs e)
        {
            // Groups are expanded again after regrouping unless the header's grid commands are in
            // the collapsed state.
            bool autoExpand = !Header.GridCommands.IsCollapsed;

            if (autoExpand)
            {
                _gridView.ExpandAllGroups();
            }

            // Clears the lookup data that OnStartGrouping loaded.
            _lookupData = null;
        }

        private void OnSearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            // Forwards the header's search text to the binder, which filters rows by the
            // searchable columns.
            GridViewBinder.SetSearchString(e.SearchString);
        }

        #endregion

        #region Binding

        /// <summary>
        /// Dereferences ViewModel, so a null ViewModel at load time throws here.
        /// </summary>
        private void BindViewModel()
        {
            ControlBindings.AddCommandBinding(_setConditionButton, ViewModel.SetConditionCommand, BindingOptions.DisableOnInvalidValue);
            ControlBindings.AddCommandBinding(_setScheduleButton, ViewModel.SetScheduleCommand, BindingOptions.DisableOnInvalidValue);
            ControlBindings.AddCommandBinding(_setTimer, ViewModel.SetTimerCommand, BindingOptions.DisableOnInvalidValue);
            ControlBindings.AddCommandBinding(_reset, ViewModel.ResetCommand, BindingOptions.DisableOnInvalidValue);
            // Unlike the other buttons, _param1 is hidden as well as disabled when its command is
            // not valid.
            ControlBindings.AddCommandBinding(_param1, ViewModel.Param1Command, BindingOptions.HideOnInvalidValue | BindingOptions.DisableOnInvalidValue);
            // The button's text and image follow Param1CommandProperty one way, from the view
            // model to the control.
            ControlBindings.AddOneWayBinding(_param1, x => x.Text, ViewModel, x => x.Param1CommandProperty.Text);
            ControlBindings.AddOneWayBinding(_param1, x => x.Image, ViewModel, x => x.Param1CommandProperty.Image);

            GridViewHandler.DataSource = ViewModel;
            // Setting the data source groups rows by event; since AutoExpandAllGroups is off, the
            // groups are expanded explicitly after it.
            _grid.DataSource = ViewModel.Items;

            _gridView.ExpandAllGroups();
        }

        private void OnRowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
        {
            // The clicked item is cast to RuleGridItem, the item type the grid's columns are bound
            // to.
            OnRuleGridItemDoubleClicked(new RuleGridItemDoubleClickedEventArgs((RuleGridItem) e.Item));
        }

        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container when called from Dispose() rather than from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion
    }
}
