/*
 * Lists events grouped by their resource in a DevExpress grid, with search, custom ordering and
 * Add/Edit buttons wired to view model commands. The constructor builds the columns through
 * GridViewBinder, makes the resource column the group column and hooks the grid's sort, group,
 * draw and click events. Each sort or group operation fetches configuration lookup data when it
 * starts, shares it across every comparison, and clears it when it ends. OnLoad binds the assigned
 * view model; when the view model reports a created event, the matching row is found, its group
 * expanded and the row focused. ViewBase supplies the shared header control.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Layouts;
using static Garvanex.Controls.UiGlobals;
using Garvanex.Controls.UserControls;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.TableViews;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Globals = Garvanex.Shell.Globals;


namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
    public class EventsView :
        ViewBase, IView
    {
        public EventsView()
        {
            InitializeComponent();
            this._gridView.DefaultUi();
            this._gridView.DefaultGroupUi();
            this.Header.SearchControl.SearchTextChanged += this.OnSearchTextChanged;
            this.GridViewBinder = new GridViewBinder(this._gridView);
            // Three columns: resource and event HTML, both searched as plain text, plus an unbound
            // 32-pixel command column that is excluded from search and sort.
            this.GridViewBinder.SetDefaultRowVisibility()
                .AddColumn(c => c.NewColumn<EventGridItem, string>(GridColumnType.CaptionCommand, Resources.EventsView_EventsView_ResourceColumn_Caption, 200, i => i.ResourceHtml)
                    .AllowHtmlDraw()
                    .SearchWith(Globals.Formatters.HtmlToPlainTextFormatter)
                    .CompareWith(Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewColumn(GridColumnType.CaptionCommand, string.Empty, 32, UnboundColumnType.String)
                    .SetFixedWidth()
                    .Search(false)
                    .Sort(false))
                .AddColumn(c => c.NewColumn<EventGridItem, string>(GridColumnType.DetailText, Resources.EventsView_EventsView_EventColumn_Caption, 100, i => i.EventHtml)
                    .AllowHtmlDraw()
                    .SearchWith(Globals.Formatters.HtmlToPlainTextFormatter)
                    .CompareWith(Comparers.DefaultStringComparer, ColumnSortMode.DisplayText));
            this._gridView.RowAutoHeight()
                .ColumnAutoWidth()
                .RowAutoHeight()
                .MultiSelect()
                .Readonly()
                .SetHtmlImages(ImageStore16.ImageCollection)
                .CapitalizeColumnCaptions();
            // InitializeComponent runs first and sets DrawGroupLines to false, so this assignment
            // decides the final value.
            this._gridView.DrawGroupLines = true;
            this._gridView.RowColoringMode = RowColoringMode.Disabled;
            this.GridViewHandler = new GridViewHandler(this._gridView);

            // Group index 0 makes the resource column the single grouping level; Custom sort mode
            // sends the ordering of both HTML columns to OnCustomColumnSort.
            this.GridViewBinder.GetColumn("ResourceHtml").GroupIndex = 0;
            this.GridViewBinder.GetColumn("ResourceHtml").SortMode = ColumnSortMode.Custom;
            this.GridViewBinder.GetColumn("ResourceHtml").SortOrder = ColumnSortOrder.Ascending;
            
            this.GridViewBinder.GetColumn("EventHtml").SortMode = ColumnSortMode.Custom;
            this.GridViewBinder.GetColumn("EventHtml").SortOrder = ColumnSortOrder.Ascending;

            this._groupColumn = this.GridViewBinder.GetColumn("_Group");
            this._gridView.CustomDrawGroupRow += this.OnCustomDrawGroupRow;
            this._gridView.CustomColumnGroup += this.OnCustomColumnGroup;
            this._gridView.StartGrouping += this.OnStartGrouping;
            this._gridView.EndGrouping += this.OnEndGrouping;
            this._gridView.StartSorting += this.OnStartSorting;
            this._gridView.EndSorting += this.OnEndSorting;
            this._gridView.RowDoubleClicked += this.OnRowDoubleClicked;
            this._gridView.CustomColumnSort += this.OnCustomColumnSort;
            this._gridView.OptionsBehavior.KeepGroupExpandedOnSorting = true;
            this._gridView.OptionsBehavior.AutoExpandAllGroups = false;
            this._gridView.OptionsBehavior.KeepFocusedRowOnUpdate = true;

            this._grid.AllowRestoreSelectionAndFocusedRow = DefaultBoolean.True;
            this._gridView.OptionsBehavior.AllowFixedGroups = DefaultBoolean.True;
            Header.GridCommands = new GridViewCommands(_gridView);
        }
        
        /// <summary>
        /// Only the two HTML columns are handled here; any other column leaves Handled false and
        /// keeps the grid's own ordering. The comparisons read _lookupData, which the start
        /// handlers set before the grid begins comparing rows.
        /// </summary>
        private void OnCustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            switch (e.Column.FieldName) 
            {
            case "ResourceHtml":
                e.Result = EventGridItem.CompareResource((EventGridItem)e.RowObject1, (EventGridItem)e.RowObject2, this._lookupData);
                e.Handled = true;
                return;
            case "EventHtml":
                e.Result = EventGridItem.CompareEvent((EventGridItem)e.RowObject1, (EventGridItem)e.RowObject2, this._lookupData);
                e.Handled = true;
                return;
            }
        }

        /// <summary>
        /// Releases the lookup snapshot once the sort finishes, as the field's rule requires.
        /// </summary>
        private void OnEndSorting(object sender, EventArgs e)
        {
            this._lookupData = null;
        }

        /// <summary>
        /// One lookup fetch per grouping pass, shared by every row comparison made during that
        /// pass.
        /// </summary>
        private void OnStartGrouping(object sender, EventArgs e)
        {
            this._lookupData = Globals.CurrentSession.DataReader.GetLookupData(DatabaseType.Configuration);
        }

        private void OnStartSorting(object sender, EventArgs e)
        {
            this._lookupData = Globals.CurrentSession.DataReader.GetLookupData(DatabaseType.Configuration);
        }

        /// <summary>
        /// Replaces the whole selection with this single item before moving focus to it.
        /// </summary>
        public void FocusItem(EventGridItem gridItem)
        {
            GridViewHandler.SetSelectedItems(new[] { gridItem });
            GridViewHandler.SetFocusedItem(gridItem);
        }

        /// <summary>
        /// Binding happens here, not in the constructor, because ViewModel is assigned after
        /// construction; it must be set before the control loads, or BindViewModel dereferences
        /// null.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            this.BindViewModel();
        }

        /// <summary>
        /// Group membership follows ResourceId, not the displayed HTML: ids 3 and 3 give 0, the
        /// same group, while 3 against 7 gives a negative result and two groups, even when both
        /// resources render the same text.
        /// </summary>
        private void OnCustomColumnGroup(object sender, CustomColumnSortEventArgs e)
        {
            e.Result = Comparer<int>.Default.Compare(((EventGridItem)e.RowObject1).ResourceId,
                ((EventGridItem)e.RowObject2).ResourceId);
            e.Handled = true;
        }

        /// <summary>
        /// For resource groups the caption becomes just the group value's text; rows grouped by any
        /// other column keep the grid's default group text.
        /// </summary>
        private void OnCustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
        {
            var view = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            var groupRowInfo = (GridGroupRowInfo)e.Info;
            if (groupRowInfo.Column.FieldName == "ResourceHtml")
            {
                groupRowInfo.GroupText = view.GetGroupRowValue(e.RowHandle, groupRowInfo.Column).ToString();
            }
        }

        /// <summary>
        /// Groups are expanded again after regrouping only when the header is not in its collapsed
        /// state, so a collapse chosen by the user survives; the lookup snapshot is then released.
        /// </summary>
        private void OnEndGrouping(object sender, EventArgs e)
        {
            if (!this.Header.GridCommands.IsCollapsed)
            {
                _gridView.ExpandAllGroups();
            }

            _lookupData = null;
        }

        private void OnSearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            this.GridViewBinder.SetSearchString(e.SearchString);
        }

        /// <summary>
        /// The handler and the grid both read from the view model, so it must already exist; all
        /// groups start expanded because AutoExpandAllGroups is off.
        /// </summary>
        private void BindViewModel()
        {
            this.GridViewHandler.DataSource = this.ViewModel;
            this._grid.DataSource = this.ViewModel.Items;
            this.ControlBindings.AddCommandBinding(this._addButton, this.ViewModel.CreateEventCommand, BindingOptions.Default);
            this.ControlBindings.AddCommandBinding(this._editButton, this.ViewModel.EditEventCommand, BindingOptions.Default);
            this.ViewModel.EventCreated += this.OnEventCreated;
            this._gridView.ExpandAllGroups();
        }

        /// <summary>
        /// Runs the parent's add command with no parameter, whichever row was double-clicked.
        /// </summary>
        private void OnRowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
        {
            this.ViewModel.ParentViewModel.AddEventCommand.Execute(null);
        }

        private void OnEventCreated(object sender, CsObjectEventEventArgs<Event> e)
        {
            // -1 means no row holds the created event.
            var rowHandle = -1;
            // Null when nothing is current, in which case no row's ResourceId can equal it.
            var resourceId = this.ViewModel.Current?.ResourceId;

            // Handles from 0 upward cover data rows only, since group rows use negative handles;
            // the scan stops at the first invalid handle. rowHandle keeps the first row whose item
            // id matches, and the loop ends early at a matching row under the current resource.
            for (var i = 0; this._gridView.IsValidRowHandle(i); i++)
            {
                var row = this._gridView.GetRow(i) as EventGridItem;
                if (row == null || row.Item.Id != e.CsObject.Id) continue;
                if (rowHandle == -1)
                {
                    rowHandle = i;
                }

                if (row.ResourceId == resourceId)
                {
                    break;
                }
            }

            if (rowHandle != -1)
            {
                // The parent group is expanded first so the focused row can actually be scrolled
                // into view.
                var groupRowHandle = this._gridView.GetParentRowHandle(rowHandle);
                this._gridView.ExpandGroupRow(groupRowHandle);
                this._gridView.FocusedRowHandle = rowHandle;
                this._gridView.SelectRow(rowHandle);
                this._gridView.MakeRowVisible(rowHandle);
            }
        }

        #region Properties

        public EventsViewModel ViewModel { get; set; }

        #endregion Properties

        #region IView Members

        /// <summary>
        /// The setter discards its value; assign the typed ViewModel property instead.
        /// </summary>
        object IView.ViewModel
        {
            get { return this.ViewModel; }
            set { }
        }

        #endregion IView Members

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Designer layout; several grid settings made here are overridden by the constructor,
        /// which runs afterwards.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(EventsView));
            this._grid = new CscGridControl();
            this._gridView = new CscGridView();
            this._bottomTableLayout = new CscTableLayoutPanel();
            this._actionLayoutPanel1 = new CscFlowLayoutPanel();
            this._addButton = new CscSimpleButton();
            this._editButton = new CscSimpleButton();
            this._line = new CscLine();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this._bottomTableLayout.SuspendLayout();
            this._actionLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Header
            // 
            this.Header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.Collapse;
            this.Header.IsFormHeader = false;
            resources.ApplyResources(this.Header, "Header");

            // 
            // _grid
            // 
            this._grid.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(this._grid, "_grid");
            this._grid.MainView = this._gridView;
            this._grid.Name = "_grid";
            this._grid.ViewCollection.AddRange(new BaseView[] { this._gridView });
            // 
            // _gridView
            // 
            this._gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            this._gridView.DrawGroupLines = false;
            this._gridView.GridControl = this._grid;
            this._gridView.HotTrackBackColor = System.Drawing.Color.Empty;
            this._gridView.IsGroupHotTrackEnabled = true;
            this._gridView.IsHotTrackEnabled = true;
            this._gridView.MinRowHeight = 0;
            this._gridView.Name = "_gridView";
            this._gridView.NoDataText = null;
            // 
            // _bottomTableLayout
            // 
            resources.ApplyResources(this._bottomTableLayout, "_bottomTableLayout");
            this._bottomTableLayout.Controls.Add(this._actionLayoutPanel1, 0, 0);
            this._bottomTableLayout.Name = "_bottomTableLayout";
            // 
            // _actionLayoutPanel1
            // 
            resources.ApplyResources(this._actionLayoutPanel1, "_actionLayoutPanel1");
            this._actionLayoutPanel1.Controls.Add(this._addButton);
            this._actionLayoutPanel1.Controls.Add(this._editButton);
            this._actionLayoutPanel1.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DialogBottomBackgroundPanel;
            this._actionLayoutPanel1.Name = "_actionLayoutPanel1";
            // 
            // _addButton
            // 
            resources.ApplyResources(this._addButton, "_addButton");
            this._addButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._addButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.UnCollapse;
            this._addButton.Image = Images.icon_16_add;
            this._addButton.Name = "_addButton";
            this._addButton.ShowFocusRectangle = DefaultBoolean.True;
            // 
            // _editButton
            // 
            resources.ApplyResources(this._editButton, "_editButton");
            this._editButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._editButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.UnCollapse;
            this._editButton.Name = "_editButton";
            this._editButton.ShowFocusRectangle = DefaultBoolean.True;
            // 
            // _line
            // 
            resources.ApplyResources(this._line, "_line");
            this._line.LineWidth = 1;
            this._line.Name = "_line";
            this._line.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grid);
            this.Controls.Add(this._line);
            this.Controls.Add(this._bottomTableLayout);
            this.Name = "EventsView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._bottomTableLayout, 0);
            this.Controls.SetChildIndex(this._line, 0);
            this.Controls.SetChildIndex(this._grid, 0);
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this._bottomTableLayout.ResumeLayout(false);
            this._bottomTableLayout.PerformLayout();
            this._actionLayoutPanel1.ResumeLayout(false);
            this._actionLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code

        /// <summary>
        /// Looked up by field name "_Group" from the binder's columns.
        /// </summary>
        private readonly GridColumn _groupColumn;

        /// <summary>
        /// The binder defines columns and search; the handler maps selection and focus to grid
        /// items and receives the view model as its data source.
        /// </summary>
        protected readonly GridViewBinder GridViewBinder;
        protected readonly GridViewHandler GridViewHandler;

        //Temp storage - must be freed at the end of each sort or group operation
        private LookupData _lookupData;

        private IContainer components;
        private CscGridControl _grid;
        private CscGridView _gridView;
        private CscTableLayoutPanel _bottomTableLayout;
        private CscSimpleButton _editButton;
        private CscSimpleButton _addButton;
        private CscLine _line;
        private CscFlowLayoutPanel _actionLayoutPanel1;
    }

    /// <summary>
    /// Base user control that only creates and lays out the Header; derived views adjust the header
    /// after this constructor has run.
    /// </summary>
    public class ViewBase : CscXtraUserControl
    {
        private IContainer components = null;

        protected CscTableHeaderControl2 Header;

        /// <summary>
        /// Because the base constructor runs first, Header already exists when a derived
        /// InitializeComponent sets its mode and resources.
        /// </summary>
        public ViewBase()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ViewBase));
            this.Header = new CscTableHeaderControl2();
            this.SuspendLayout();
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
            this.Header.ControlPanel.Name = "Panel";
            this.Header.HeaderOptions.CommandVisiblity = true;
            this.Header.HeaderOptions.IsFormHeader = false;
            this.Header.HeaderOptions.Text = "cscTableHeaderControl21";
            this.Header.IsButtonPanelVisible = false;
            this.Header.IsFormHeader = false;
            this.Header.Name = "Header";
            // 
            // ViewBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Controls.Add(this.Header);
            resources.ApplyResources(this, "$this");
            this.Name = "ViewBase";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
