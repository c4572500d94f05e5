/*
 * Shows action grid items in a read-only DevExpress grid grouped by resource, and binds to an
 * ActionsViewModel when the control loads. The constructor builds three columns (resource, an
 * unnamed fixed 32-pixel column, and action), groups on the resource column and wires the sort,
 * group and draw handlers. Custom sorting compares items through ActionGridItem helpers that need
 * lookup data. That data is fetched when sorting or grouping starts and cleared when it ends. When
 * the view model reports a created action, the view finds its row, expands its group and focuses
 * it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using static Garvanex.Controls.UiGlobals;
using Garvanex.Controls.UserControls;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.TableViews;
using DevExpress.Data;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using Action = CentralServer.Action;

namespace Garvanex.Shell.Views.Wizards.EventActionRules
{
	public class ActionsView : ViewBase, IView
	{
		#region Constructor

		public ActionsView()
		{
			InitializeComponent();
			_gridView.DefaultUi();
			_gridView.DefaultGroupUi();
			_addButton.Image = Images.icon_16_add;

			Header.SearchControl.SearchTextChanged += _searchControl_SearchTextChanged;
			GridViewBinder = new GridViewBinder(_gridView);
			// Later code finds these columns by the field names "ResourceHtml" and "ActionHtml",
			// so those strings must stay in step with the bound properties.
			GridViewBinder.SetDefaultRowVisibility()
				.AddColumn(c => c.NewColumn<ActionGridItem, string>(GridColumnType.WithAutoWidth,
						Shell.Properties.Resources.ActionsView_ActionsView_ResourceColumn_Caption,
						200,
						x => x.ResourceHtml)
					.AllowHtmlDraw()
					.SearchWith(Globals.Formatters.HtmlToPlainTextFormatter)
					.CompareWith(Comparers.DefaultStringComparer, ColumnSortMode.DisplayText))
				.AddColumn(c => c.NewColumn(GridColumnType.WithAutoWidth, string.Empty, 32,
						UnboundColumnType.String)
					.SetFixedWidth()
					.Search(false)
					.Sort(false))
				.AddColumn(c => c.NewColumn<ActionGridItem, string>(GridColumnType.WithStretch,
						Shell.Properties.Resources.ActionsView_ActionsView_ActionColumn_Caption,
						100,
						x => x.ActionHtml)
					.AllowHtmlDraw()
					.SearchWith(Globals.Formatters.HtmlToPlainTextFormatter)
					.CompareWith(Comparers.DefaultStringComparer, ColumnSortMode.DisplayText));
			_gridView.ColumnAutoWidth()
				.RowAutoHeight()
				.SingleSelect()
				.Readonly()
				.SetHtmlImages(ImageStore16.ImageCollection)
				.CapitalizeColumnCaptions();
			_gridView.DrawGroupLines = true;
			_gridView.RowColoringMode = RowColoringMode.ByGroup;
			GridViewHandler = new GridViewHandler(_gridView);
			// Resource is the only grouping column, and Custom sort mode sends comparisons for
			// both columns to OnCustomColumnSort.
			GridViewBinder.GetColumn("ResourceHtml").GroupIndex = 0;
			GridViewBinder.GetColumn("ResourceHtml").SortMode = ColumnSortMode.Custom;
			GridViewBinder.GetColumn("ResourceHtml").SortOrder = ColumnSortOrder.Ascending;
			GridViewBinder.GetColumn("ActionHtml").SortMode = ColumnSortMode.Custom;
			GridViewBinder.GetColumn("ActionHtml").SortOrder = ColumnSortOrder.Ascending;
			_gridView.RowDoubleClicked += OnRowDoubleClicked;
			_gridView.CustomDrawGroupRow += OnCustomDrawGroupRow;
			_gridView.CustomColumnGroup += OnCustomColumnGroup;
			_gridView.CustomColumnSort += OnCustomColumnSort;
			// The Start handlers load _lookupData and the End handlers clear it, so the comparers
			// can read it only while an operation runs.
			_gridView.StartSorting += OnStartSorting;
			_gridView.StartGrouping += OnStartGrouping;
			_gridView.EndGrouping += OnEndGrouping;
			_gridView.EndSorting += OnEndSorting;

			_gridView.OptionsBehavior.KeepGroupExpandedOnSorting = true;
			// Groups do not expand on their own, so BindViewModel and OnEndGrouping expand them
			// explicitly.
			_gridView.OptionsBehavior.AutoExpandAllGroups = false;
			_gridView.OptionsBehavior.KeepFocusedRowOnUpdate = true;
			_grid.AllowRestoreSelectionAndFocusedRow = DevExpress.Utils.DefaultBoolean.True;
			_gridView.OptionsBehavior.AllowFixedGroups = DevExpress.Utils.DefaultBoolean.True;
			Header.GridCommands = new GridViewCommands(_gridView);
		}

		#endregion

		#region Properties

		public ActionsViewModel ViewModel { get; set; }

		object IView.ViewModel
		{
			get { return ViewModel; }
			// The value passed in is ignored; the view model can be set only through the typed
			// property.
			set { }
		}

		#endregion

		#region Public Methods

		public void FocusItem(ActionGridItem gridItem)
		{
			GridViewHandler.SetFocusedItem(gridItem);
		}

		#endregion

		#region Protected Methods

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			// Binding waits for load, so ViewModel must be assigned before then or ViewModel.Items
			// is read from null.
			BindViewModel();
		}

		#endregion

		#region Private Methods

		private void OnCustomColumnSort(object sender, CustomColumnSortEventArgs e)
		{
			// Any other column falls through with Handled left false, so the grid sorts it in its
			// default way.
			switch (e.Column.FieldName)
			{
				case "ResourceHtml":
					e.Result = ActionGridItem.CompareResource((ActionGridItem)e.RowObject1,
						(ActionGridItem)e.RowObject2,
						_lookupData);

					e.Handled = true;
					return;
				case "ActionHtml":
					e.Result = ActionGridItem.CompareAction((ActionGridItem)e.RowObject1,
						(ActionGridItem)e.RowObject2,
						_lookupData);

					e.Handled = true;
					return;
			}
		}

		private void OnEndSorting(object sender, EventArgs e)
		{
			_lookupData = null;
		}

		private void OnStartGrouping(object sender, EventArgs e)
		{
			_lookupData = Globals.CurrentSession.DataReader.GetLookupData();
		}

		private void OnStartSorting(object sender, EventArgs e)
		{
			_lookupData = Globals.CurrentSession.DataReader.GetLookupData();
		}

		private void OnCustomColumnGroup(object sender, CustomColumnSortEventArgs e)
		{
			// Rows share a group exactly when their integer ResourceIds are equal, so two
			// resources with the same display text still form separate groups.
			e.Result = Comparer<int>.Default.Compare(((ActionGridItem)e.RowObject1).ResourceId,
				((ActionGridItem)e.RowObject2).ResourceId);

			e.Handled = true;
		}

		private void OnCustomDrawGroupRow(object sender, RowObjectCustomDrawEventArgs e)
		{
			var view = (GridView)sender;
			var info = (GridGroupRowInfo)e.Info;
			if (info.Column.FieldName == "ResourceHtml")
			{
				// The group caption shows only the group value's text for the resource column.
				info.GroupText = view.GetGroupRowValue(e.RowHandle, info.Column).ToString();
			}
		}

		private void OnEndGrouping(object sender, EventArgs e)
		{
			// Groups are re-expanded only if the header's grid commands are not in the collapsed
			// state, which keeps the user's choice.
			if (!Header.GridCommands.IsCollapsed)
			{
				_gridView.ExpandAllGroups();
			}

			_lookupData = null;
		}

		private void _searchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
		{
			GridViewBinder.SetSearchString(e.SearchString);
		}

		private void BindViewModel()
		{
			GridViewHandler.DataSource = ViewModel;
			_grid.DataSource = ViewModel.Items;
			ControlBindings.AddCommandBinding(_addButton,
				ViewModel.CreateActionCommand,
				BindingOptions.OneTime);
			ControlBindings.AddCommandBinding(_editButton,
				ViewModel.EditActionCommand,
				BindingOptions.OneTime);
			ViewModel.ActionCreated += OnActionCreated;
			// This is the first expand after binding, needed because groups do not expand on their
			// own.
			_gridView.ExpandAllGroups();
		}

		private void OnRowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
		{
			// A double-click runs the parent view model's AddActionCommand, not this view model's
			// EditActionCommand.
			ViewModel.ParentViewModel.AddActionCommand.Execute(null);
		}

		private void OnActionCreated(object sender, CsObjectEventEventArgs<Action> e)
		{
			// Holds the chosen row handle; -1 means no row has been found yet.
			var action = -1;
			var resourceId = ViewModel.Current?.ResourceId;
			// Walks row handles upward from 0 until one is no longer valid; group rows use
			// negative handles, so only data rows are visited.
			for (var i = 0; _gridView.IsValidRowHandle(i); i++)
			{
				if (!(_gridView.GetRow(i) is ActionGridItem gridItem)
				    || gridItem.Item.Id != e.CsObject.Id) continue;

				// One action can appear in several rows, one for each resource. The first match is
				// kept as a fallback, and a match on the current ResourceId replaces it. For
				// example, if action Id 7 is in rows 2 and 5 and row 5 has the current resource,
				// row 5 is chosen; with no resource match, row 2 is chosen.
				if(action == -1) action = i;
				if (gridItem.ResourceId == resourceId)
				{
					action = i;
					break;
				}
			}

			if (action != -1)
			{
				// The parent group is expanded first so that the focused row can actually be
				// shown.
				var groupHandle = _gridView.GetParentRowHandle(action);
				_gridView.ExpandGroupRow(groupHandle);
				_gridView.FocusedRowHandle = action;
				_gridView.MakeRowVisible(action);
			}
		}
		#endregion

		#region Fields

		protected readonly GridViewBinder GridViewBinder;
		protected readonly GridViewHandler GridViewHandler;
		/// <summary>
		/// This is non-null only between the start and end of a sort or grouping pass.
		/// </summary>
		private LookupData _lookupData;

		#endregion

		#region Designer
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			var resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionsView));
			_grid = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
			_gridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
			_line = new Garvanex.Controls.UserControls.CscLine();
			_bottomTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			_actionLayoutPanel1 = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
			_addButton = new Garvanex.Controls.Controls.CscSimpleButton();
			_editButton = new Garvanex.Controls.Controls.CscSimpleButton();
			((System.ComponentModel.ISupportInitialize)(_grid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(_gridView)).BeginInit();
			_bottomTableLayout.SuspendLayout();
			_actionLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// Header.ControlPanel
			// 
			resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
			// 
			// Header
			// 
			this.Header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.EditViewWithCommand;
			this.Header.HeaderOptions.CommandVisiblity = true;
			this.Header.HeaderOptions.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.EditViewWithCommand;
			this.Header.HeaderOptions.IsFormHeader = false;
			this.Header.HeaderOptions.Text = "Actions";
			resources.ApplyResources(this.Header, "Header");
			// 
			// _grid
			// 
			this._grid.Cursor = System.Windows.Forms.Cursors.Default;
			resources.ApplyResources(this._grid, "_grid");
			this._grid.MainView = this._gridView;
			this._grid.Name = "_grid";
			this._grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
			// 
			// _gridView
			// 
			this._gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
			this._gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._gridView.DrawGroupLines = false;
			this._gridView.GridControl = this._grid;
			this._gridView.HotTrackBackColor = System.Drawing.Color.Empty;
			this._gridView.IsGroupHotTrackEnabled = true;
			this._gridView.IsHotTrackEnabled = true;
			this._gridView.MaxRowHeight = 0;
			this._gridView.MinRowHeight = 0;
			this._gridView.Name = "_gridView";
			this._gridView.NoDataText = null;
			this._gridView.QuickSearchGridColumn = null;
			// 
			// _line
			// 
			resources.ApplyResources(this._line, "_line");
			this._line.LineWidth = 1;
			this._line.Name = "_line";
			this._line.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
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
			this._actionLayoutPanel1.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FlowLayoutPanel_Opague_Transparent;
			this._actionLayoutPanel1.Name = "_actionLayoutPanel1";
			// 
			// _addButton
			// 
			resources.ApplyResources(this._addButton, "_addButton");
			this._addButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
			this._addButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
			this._addButton.Name = "_addButton";
			this._addButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _editButton
			// 
			resources.ApplyResources(this._editButton, "_editButton");
			this._editButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
			this._editButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
			this._editButton.Name = "_editButton";
			this._editButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// ActionsView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._grid);
			this.Controls.Add(this._line);
			this.Controls.Add(this._bottomTableLayout);
			this.Name = "ActionsView";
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

		private System.ComponentModel.IContainer components;
		private CscGridControl _grid;
		private CscGridView _gridView;
		private CscLine _line;
		private CscTableLayoutPanel _bottomTableLayout;
		private CscSimpleButton _editButton;
		private CscSimpleButton _addButton;
		private CscFlowLayoutPanel _actionLayoutPanel1;
		#endregion
	}
}
