/*
 * A generic WinForms control that shows a table view model's items in a DevExpress grid. It also
 * builds command, filter and settings buttons from the model's actions and filters, and keeps a
 * per-table column layout. The constructor configures the grid and attaches handlers.
 * TableView_ViewModelBinding subscribes to the model, sets the data sources and creates every
 * dynamic control; TableView_ViewModelUnbinding reverses that and disposes them. When the handle
 * is created, a SettingsManager and a ColumnManager are built from the values passed to
 * InitializeSettings. Load applies the saved layout, every grid Layout event saves it again, and
 * the IsBusy flag (bound to the model's IsUpdating) shows or hides a busy overlay.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Controlling;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.MainView;
using Garvanex.Shell.Views.TableViews.Monitoring;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Ui;
using DevExpress.XtraPrinting;
using System.Text;
using System.Globalization;
using Csc.Infrastructure.Tools.Formatters;
using Csc.Data;
using IContainer = System.ComponentModel.IContainer;
using Action = System.Action;

namespace Garvanex.Shell.Views.TableViews
{
	/// <summary>
	/// Grid view over items of type T. InitializeSettings must run before the handle is created,
	/// because HandleCreated copies Id and TableSettings into the settings manager at that moment.
	/// </summary>
	public class BaseTableView<T> : CscXtraView, IInputEventPerformer, IExport, ITableView
		where T : class, ITableItem
	{
		#region Fields

		/// <summary>
		/// Bindings for the folder toggle are kept apart from ControlBindings, so they can be added
		/// and cleared as the view shows and hides without touching the other bindings.
		/// </summary>
		private readonly ControlBindings _foldersToggleButtonBindings;

		/// <summary>
		/// The banner control is created by DisplayBanner from BannerDelegate while the model is
		/// disabled; it is null whenever no banner is shown.
		/// </summary>
		private IView _banner;
		/// <summary>
		/// Stays null until HandleCreated; ApplyTableSettings and ShowSettings need it to be set.
		/// </summary>
		private ColumnManager _columnManager;
		private CscDropDownButtonControl _createDropDownButton;
		/// <summary>
		/// Non-null only during Export, so _gridView_PrintInitialize can apply page options to that
		/// export alone.
		/// </summary>
		private ExportParameters _currentExportParameters;

		private DXPopupMenu _dxCreatePopupMenu;
		private CscLabelCheckButton _foldersToggleButton;
		/// <summary>
		/// Once true, CheckUpdateAutoFit stops best-fitting columns. It is set after a best fit or
		/// after saved settings are applied, and cleared by the model's ResetAutoFit event or when
		/// applying settings fails.
		/// </summary>
		private bool _isAutoFit;
		private bool _isBusy;
		/// <summary>
		/// Created in HandleCreated; _gridView_Layout uses a null check because layout can happen
		/// earlier.
		/// </summary>
		private SettingsManager _settingsManager;
		private IContainer components;
		private GridViewBinder<T> _gridViewBinder;

		private CscPanel _panel;
		protected CscGridControl _grid;
		protected CscGridView _gridView;
		protected CscFlowLayoutPanel _filterFlowLayoutPanel;
		private CscLine _bottomLine;
		private CscTableLayoutPanel _topTable;
		protected CscFlowLayoutPanel _commandFlowLayoutPanel;
		private CscFlowLayoutPanel _rightCommandFlow;
		private CscLine _headerLine;
		private OpaquePanel _opaquePanel;
		private CscProgressPanel _progressPanel;
		private Centerer _progressCenterer;
		/// <summary>
		/// Handlers for grouped drop-down buttons created during binding; they are disposed and
		/// cleared on unbinding.
		/// </summary>
		private readonly List<UserActionGroupHandler> _userActionGroupHandlers = new List<UserActionGroupHandler>();
		#endregion

		#region Constructors

		public BaseTableView()
		{
			InitializeComponent();

			_gridView.DefaultUi();
			// Each row's visibility comes from ITableItem.IsVisible. The filler column is marked
			// as a system column, so both managers skip it, and it is excluded from printing.
			GridViewBinder
				.SetRowVisibility(x => ((ITableItem)x).IsVisible)
				.AddColumn(c => c.NewFillerColumn(0, "_")
					.Do(x => x.GridColumn.OptionsColumn.Printable = DevExpress.Utils.DefaultBoolean.False)
					.Do(x => x.GridColumn.IsSystemColumn = true));
			_gridView.MultiSelect().Readonly();
			_filterFlowLayoutPanel.BackColor = UiGlobals.FooterBackColor;

			// Both the view and the grid resizing reposition the banner over the grid's row area.
			Resize += Parent_Resize;
			_grid.Resize += Parent_Resize;
			_gridView.Layout += _gridView_Layout;
			_progressPanel.Caption = Resources.TableView_Progress_Caption;
			_progressPanel.Description = Resources.TableView_Progress_Description;
			ViewModelBinding += TableView_ViewModelBinding;
			ViewModelUnbinding += TableView_ViewModelUnbinding;

			_gridView.OptionsPrint.AutoWidth = false;
			_gridView.OptionsPrint.ExpandAllDetails = true;
			_gridView.OptionsPrint.AllowMultilineHeaders = true;
			_gridView.OptionsPrint.UsePrintStyles = false;

			_gridView.AutoUpdateFocusedRowHandleOnEnter = false;

			ParentControlVisibilityManager.AttachTo(_commandFlowLayoutPanel);
			ParentControlVisibilityManager.AttachTo(_topTable);
			Load += BaseTableView_Load;
			// The overlay starts hidden; ShowBusy makes it visible and brings it to the front
			// again.
			_opaquePanel.Visible = false;
			_opaquePanel.BringToFront();

			_gridView.PrintInitialize += _gridView_PrintInitialize;
			// The column and settings managers are built only when the handle exists, and Load
			// depends on them.
			HandleCreated += BaseTableView_HandleCreated;
			_filterFlowLayoutPanel.Paint += _filterFlowLayoutPanel_Paint;
			VisibleChanged += BaseTableView_VisibleChanged;
			// Built here because the field is readonly; its bindings are added in
			// BaseTableView_VisibleChanged.
			_foldersToggleButtonBindings = new ControlBindings(this);
		}

		#endregion

		#region Members

		/// <summary>
		/// Created on first use. The constructor uses it, so it exists for the lifetime of the
		/// view.
		/// </summary>
		protected GridViewBinder<T> GridViewBinder => _gridViewBinder ?? (_gridViewBinder = new GridViewBinder<T>(_gridView));

		protected GridViewHandler GridViewHandler => _gridView.GridViewHandler;

		[DefaultValue(true)]
		public bool AutoHideActions { get; set; }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public Func<IView> BannerDelegate { get; set; }

		/// <summary>
		/// A direct cast: it is null while no view model is bound and throws if the bound model is
		/// of another type, so handlers check IsBound or run only after binding.
		/// </summary>
		protected BaseTableViewModel<T> TableViewModel => (BaseTableViewModel<T>)ViewModel;

		/// <summary>
		/// Set through a one-way binding from the model's IsUpdating.
		/// </summary>
		[UsedImplicitly]
		public bool IsBusy
		{
			get { return _isBusy; }
			set
			{
				// Repeated values are ignored, so ShowBusy and ShowNormal run only on a real
				// change.
				if (_isBusy == value)
				{
					return;
				}

				_isBusy = value;

				if (value)
				{
					ShowBusy();
				}
				else
				{
					ShowNormal();
				}
			}
		}

		/// <summary>
		/// Copies the current print and selection options, overrides them for the export, and
		/// restores them in finally, even when the export throws. _gridView_PrintInitialize reads
		/// _currentExportParameters while _gridView.Export runs.
		/// </summary>
		public void Export(ExportParameters parameters, System.IO.Stream stream)
		{
			GridOptionsPrint oldOptionsPrint = null;
			GridOptionsSelection oldOptionsSelection = null;
			_currentExportParameters = parameters;
			try
			{
				oldOptionsPrint = new GridOptionsPrint();
				oldOptionsPrint.Assign(_gridView.OptionsPrint);
				oldOptionsSelection = new GridOptionsSelection();
				oldOptionsSelection.Assign(_gridView.OptionsSelection);

				// Line options are changed only when the parameters give a value; otherwise the
				// grid's own settings are used.
				if (_currentExportParameters?.PrintHorzLines != null)
				{
					_gridView.OptionsPrint.PrintHorzLines = _currentExportParameters.PrintHorzLines.Value;
				}
				if (_currentExportParameters?.PrintVertLines != null)
				{
					_gridView.OptionsPrint.PrintVertLines = _currentExportParameters.PrintVertLines.Value;
				}
				// Focused row and cell highlighting is turned off so the focus does not show in
				// the exported output.
				_gridView.OptionsSelection.EnableAppearanceFocusedRow = false;
				_gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
				_gridView.Export(parameters.ExportTarget, stream);
			}
			finally
			{
				_gridView.OptionsPrint.Assign(oldOptionsPrint);
				_gridView.OptionsSelection.Assign(oldOptionsSelection);
				_currentExportParameters = null;
			}
		}

		/// <summary>
		/// Forwards the key to the grid and always marks it handled, whatever the grid does with
		/// it.
		/// </summary>
		public void PerformOnKeyDown(KeyEventArgs e)
		{
			_grid.PerformKeyDown(e);
			e.Handled = true;
		}

		public bool CanPerformOnKeyDown(KeyEventArgs e)
		{
			return _grid.CanPerformKeyDown(e);
		}
		#endregion


		#region View settings

		private string Id { get; set; }

		private string TableName { get; set; }

		private TableSettings TableSettings { get; set; }

		/// <summary>
		/// Re-captures the current columns as defaults (force) before saved settings are applied,
		/// so RestoreDefault returns to the pre-settings layout. If ApplySettings returns true,
		/// auto-fit is marked done so BestFitColumns won't overwrite saved widths. If it throws,
		/// the defaults are restored and auto-fit is re-enabled.
		/// </summary>
		public void ApplyTableSettings()
		{
			_columnManager.Initialize(force: true);

			try
			{
				if (_settingsManager.ApplySettings())
				{
					_isAutoFit = true;
				}
			}
			catch
			{
				_columnManager.RestoreDefault();
				_isAutoFit = false;
			}
		}

		/// <summary>
		/// Opens the column dialog with the current and default columns. On cancel nothing changes
		/// and false is returned; on success the columns are applied and saved.
		/// </summary>
		public bool ShowSettings()
		{
			var view = new TableSettingsView { ViewModel = { TableName = TableName } };
			view.ViewModel.SetColumns(_columnManager.GetColumns());
			view.ViewModel.SetDefaultColumns(_columnManager.GetDefaultColumns());

			if (!DialogUtils.ShowDialogView(view, null).IsSuccess)
			{
				return false;
			}

			_columnManager.SetColumns(view.ViewModel.GetColumns());
			_settingsManager.SaveSettings();
			return true;
		}

		public void AutoFitColumns()
		{
			_gridView.BestFitColumns();
		}

		#endregion
		
		/// <summary>
		/// Subscribers may supply their own control for an action by setting Handled, as
		/// CreateControlForAction shows.
		/// </summary>
		public event EventHandler<UserActionControlEventArgs> ControlForUserActionCreating;

		/// <summary>
		/// Row colouring by priority: an IStatusItem with Critical, Warning or Disabled status gets
		/// that colour and returns early. Any other row whose CsObject is an IEnableable with
		/// IsEnabled false is shown in the disabled colour. HighPriority lets these colours win
		/// over other appearance settings.
		/// </summary>
		public static void Handle_StatusItem(object sender, RowStyleEventArgs e)
		{
			var gridView = (GridView)sender;
			var item = gridView.GetRow(e.RowHandle) as IStatusItem;
			if (item != null)
			{
				if (item.Status == TableItemStatus.Critical)
				{
					e.Appearance.ForeColor = UiGlobals.CriticalNotificationColor;
					e.HighPriority = true;
					return;
				}
				else if (item.Status == TableItemStatus.Warning)
				{
					e.Appearance.ForeColor = UiGlobals.WarningNotificationColor;
					e.HighPriority = true;
					return;
				}
				else if (item.Status == TableItemStatus.Disabled)
				{
					e.Appearance.ForeColor = UiGlobals.DisabledTextColor;
					e.HighPriority = true;
					return;
				}
			}

			// Status items with any other status also reach this check.
			var row = gridView.GetRow(e.RowHandle) as IBaseCsObjectTableItem;
			var ss = row?.CsObject as IEnableable;
			if (ss?.IsEnabled == false)
			{
				e.Appearance.ForeColor = UiGlobals.DisabledTextColor;
				e.HighPriority = true;
			}
		}


		#region Methods

		/// <summary>
		/// Lets ControlForUserActionCreating handlers supply the control, and that control may be
		/// null. Callers skip null controls. Otherwise it builds a tab-styled button with its text
		/// bound to the action and its command bound with the action's BindingOption.
		/// </summary>
		protected Control CreateControlForAction(UserAction action)
		{
			var args = new UserActionControlEventArgs(action);
			OnControlForUserActionCreating(args);
			if (args.Handled)
			{
				return args.Control;
			}

			var buttons = new CscSimpleButton
			{
				AllowFocus = true,
				Visible = true,
				CscControlProperties = { ControlStyle = ControlStyleKind.Tab},
				AutoSize = true,
			};
			Ui.ApplyControlStyle(buttons);

			ControlBindings.AddOneWayBinding(buttons, x => x.Text, action, x => x.Text);
			ControlBindings.AddCommandBinding(buttons, action, action.BindingOption);

			buttons.Visible = true;

			return buttons;
		}

		/// <summary>
		/// Prefers a visible column whose FieldName is "Title". Otherwise it takes the first
		/// visible column in display order of type Text, Icon, DateTime or Boolean whose formatter
		/// is not ImageTypeToHtmlStringFormatter. Example: visible columns ImageType (Icon, image
		/// formatter) then Name (Text) pick Name. It returns null when nothing matches.
		/// </summary>
		protected virtual GridColumn GetQuickSearchColumn()
		{
			var titleColumn = GridViewBinder.Columns.FirstOrDefault(x => x.GridColumn != null && x.GridColumn.Visible && x.GridColumn.FieldName == "Title")?.GridColumn;
			if (titleColumn != null)
			{
				return titleColumn;
			}

			var columnBinders = GridViewBinder.Columns.Where(x => x.GridColumn != null && x.GridColumn.Visible).OrderBy(x => x.GridColumn.VisibleIndex);
			foreach (var columnBinder in columnBinders)
			{
				if (columnBinder.GridColumnType == GridColumnType.Text ||
					columnBinder.GridColumnType == GridColumnType.Icon ||
					columnBinder.GridColumnType == GridColumnType.DateTime ||
					columnBinder.GridColumnType == GridColumnType.Boolean)
				{
					if (columnBinder.GridColumn.DisplayFormatter.GetType() != typeof(ImageTypeToHtmlStringFormatter))
					{
						return columnBinder.GridColumn;
					}
				}
			}

			return null;
		}

		/// <summary>
		/// For ImageType cells in Warning rows, it draws the normal cell, then a 12x12 status icon
		/// near the right edge 16 pixels down. Example: bounds (10,0,40,32) give an icon rectangle
		/// (38,16,12,12), and Inflate(-5,-1) gives a white fill (43,17,2,10) behind it. Handled
		/// stops the grid from drawing the cell again.
		/// </summary>
		protected void GridView_CustomDrawCell_ImageType(object sender, RowCellCustomDrawEventArgs e)
		{
			if (e.Column.FieldName == "ImageType")
			{
				var row = _gridView.GetRow(e.RowHandle) as ITableItem;
				if (row == null)
				{
					return;
				}
				if (row.Status == TableItemStatus.Warning)
				{
					e.DefaultDraw();
					var indicatorRect = new Rectangle(
						e.Bounds.X + e.Bounds.Width - 16 + 4,
						e.Bounds.Y + 16,
						12,
						12);
					var innerRect = indicatorRect;
					innerRect.Inflate(-5, -1);
					e.Graphics.FillRectangle(e.Cache.GetSolidBrush(Color.White), innerRect);
					e.Graphics.DrawImage(ImageHelper.GetImage16(ImageType.SystemStatusUnknown), indicatorRect);
					e.Handled = true;
				}
			}
		}

		protected void OnControlForUserActionCreating(UserActionControlEventArgs e)
		{
			if (ControlForUserActionCreating != null)
			{
				ControlForUserActionCreating(this, e);
			}
		}

		/// <summary>
		/// A double click runs the model's default command with the clicked row item.
		/// </summary>
		protected void OnItemDoubleClick(object item)
		{
			TableViewModel.ItemDefaultCommand.Execute(item);
		}

		#endregion

		#region Event handlers

		protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
		{
			base.OnPreviewKeyDown(e);
		}

		/// <summary>
		/// Paints the load time and record count right-aligned in the footer. It returns while
		/// unbound because TableViewModel would be null.
		/// </summary>
		private void _filterFlowLayoutPanel_Paint(object sender, PaintEventArgs e)
		{
			if (!IsBound)
			{
				return;
			}

			var viewModel = TableViewModel;

			var count = viewModel.Items.Count;
			var refreshTime = viewModel.RefreshTime;

			string refreshText;
			// Examples: 75.4 s gives "75 s", 12.34 s gives "12.3 s", 2.5 s gives "2.5 s", and 0.25
			// s uses the milliseconds part, giving "250 ms".
			if (refreshTime.TotalSeconds >= 60)
			{
				refreshText = $"{refreshTime.TotalSeconds:0} s";
			}
			else if (refreshTime.TotalSeconds >= 10)
			{
				refreshText = $"{refreshTime.TotalSeconds:0.0} s";
			}
			else if (refreshTime.TotalSeconds >= 1)
			{
				refreshText = $"{refreshTime.TotalSeconds:0.0#} s";
			}
			else
			{
				refreshText = $"{refreshTime.Milliseconds} ms";
			}

			var text = $"Load time: {refreshText}        Record count: {count}";

			var font = _filterFlowLayoutPanel.Font;
			var location = new Rectangle(0, 0, _filterFlowLayoutPanel.Width, _filterFlowLayoutPanel.Height);
			TextRenderer.DrawText(e.Graphics, text, font, location, UiGlobals.DisabledTextColor, TextFormatFlags.Right);
		}

		/// <summary>
		/// Only a right click opens the menu, and only when the model allows it and returns one.
		/// The menu is placed at the click point relative to the clicked control, using the default
		/// skin.
		/// </summary>
		private void _grid_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
			{
				return;
			}

			if (!TableViewModel.CanGetContextPopupMenu())
			{
				return;
			}

			var contextMenu = TableViewModel.GetContextPopupMenu(this);
			if (contextMenu == null)
			{
				return;
			}

			var control = (Control)sender;

			var userLookAndFeel = DevExpress.LookAndFeel.UserLookAndFeel.Default;
			contextMenu.Show(new DevExpress.Utils.Menu.SkinMenuManager(userLookAndFeel), control, e.Location);
		}

		/// <summary>
		/// Any grid layout change (column move, resize, hide) is saved at once. The quick-search
		/// column is picked again because the visible columns may have changed.
		/// </summary>
		private void _gridView_Layout(object sender, EventArgs e)
		{
			_settingsManager?.SaveSettings();

			UpdateQuickSearchColumn();
		}

		/// <summary>
		/// Outside Export this does nothing; inside it, only the parameters that have a value
		/// change the print link.
		/// </summary>
		private void _gridView_PrintInitialize(object sender, PrintInitializeEventArgs e)
		{
			if (_currentExportParameters == null)
			{
				return;
			}
			if (_currentExportParameters?.Landscape != null)
			{
				e.Link.Landscape = _currentExportParameters.Landscape.Value;
			}
			if (_currentExportParameters?.PaperKind != null)
			{
				e.Link.PaperKind = _currentExportParameters.PaperKind.Value;
			}
			if (_currentExportParameters?.AutoFitToPagesWidth != null)
			{
				e.Link.PrintingSystemBase.Document.AutoFitToPagesWidth = _currentExportParameters.AutoFitToPagesWidth.Value;
			}
		}

		private void Actions_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			// Shows the command row whenever the model has at least one action.
			_commandFlowLayoutPanel.Visible = TableViewModel.Actions.Count > 0;
		}

		/// <summary>
		/// Column captions are capitalized before the managers capture columns. SettingsManager
		/// copies the current Id and TableSettings, so later calls to InitializeSettings do not
		/// reach it.
		/// </summary>
		private void BaseTableView_HandleCreated(object sender, EventArgs e)
		{
			_gridView.CapitalizeColumnCaptions();
			_settingsManager = new SettingsManager
			{
				GridView = _gridView,
				Id = Id,
				TableSettings = TableSettings
			};

			_columnManager = new ColumnManager
			{
				GridView = _gridView,
			};

			UpdateQuickSearchColumn();
		}

		private void BaseTableView_Load(object sender, EventArgs e)
		{
			// In the designer there is no model and no saved layout, so nothing is applied.
			if (this.IsDesignMode())
			{
				return;
			}

			ApplyTableSettings();
		}

		/// <summary>
		/// The folder toggle follows the main view model only while this view is visible. The Count
		/// check prevents duplicate bindings when Visible turns true again, and the bindings are
		/// cleared when the view hides. Binding also calls this directly right after creating the
		/// button.
		/// </summary>
		private void BaseTableView_VisibleChanged(object sender, EventArgs e)
		{
			if (_foldersToggleButton != null)
			{
				if (Visible)
				{
					if (_foldersToggleButtonBindings.Count > 0)
					{
						return;
					}
					var mainViewModel = Globals.MainViewModel;
					_foldersToggleButtonBindings.AddBinding(_foldersToggleButton, x => x.Checked, mainViewModel, x => x.IsFolderFilterOn);
					_foldersToggleButtonBindings.AddBinding(_foldersToggleButton, x => x.Visible, mainViewModel, x => x.IsFolderToggleVisible);
				}
				else
				{
					_foldersToggleButtonBindings.Clear();
				}
			}

		}

		/// <summary>
		/// Best-fits columns once, and only when there is at least one data row, so widths come
		/// from row content rather than from an empty grid.
		/// </summary>
		private void CheckUpdateAutoFit()
		{
			if (_isAutoFit || _gridView.DataRowCount <= 0)
			{
				return;
			}

			_gridView.BestFitColumns();
			_isAutoFit = true;
		}

		/// <summary>
		/// Opens the create menu just below the drop-down button, at (0, height + 1) relative to
		/// it.
		/// </summary>
		private void createDropDownButton_ShowDropDownControl(object sender, EventArgs e)
		{
			if (_dxCreatePopupMenu != null)
			{
				var userLookAndFeel = DevExpress.LookAndFeel.UserLookAndFeel.Default;
				var point = new Point(0, _createDropDownButton.Height + 1);
				_dxCreatePopupMenu.Show(new DevExpress.Utils.Menu.SkinMenuManager(userLookAndFeel), _createDropDownButton, point);
			}
		}

		/// <summary>
		/// Shows the banner once: a second call, or a missing BannerDelegate, does nothing. The
		/// IView returned must be a Control. It is positioned now and again through BeginInvoke
		/// after the current message, so it picks up grid bounds that are computed later.
		/// </summary>
		private void DisplayBanner()
		{
			if (_banner != null)
			{
				return;
			}

			if (BannerDelegate == null)
			{
				return;
			}

			_banner = BannerDelegate();

			var control = (Control)_banner;

			Controls.Add(control);
			control.BringToFront();

			UpdateBanner();

			BeginInvoke(new Action(UpdateBanner));
		}

		private void Filters_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
		{
			// The footer and its separator line are shown only while the model has filters.
			_filterFlowLayoutPanel.Visible = _bottomLine.Visible = TableViewModel.Filters.Count > 0;
		}

		private void GridViewManagerRowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
		{
			if (e.Item != null)
			{
				OnItemDoubleClick(e.Item);
			}
		}

		/// <summary>
		/// Removing the banner also disposes it through using, and clearing the field lets
		/// DisplayBanner create a new one.
		/// </summary>
		private void HideBanner()
		{
			if (_banner == null)
			{
				return;
			}

			using (var control = (Control)_banner)
			{
				Controls.Remove(control);
			}

			_banner = null;
		}

		/// <summary>
		/// The sequence is materialized once because it is read twice. With no actions, no menu is
		/// created and the drop-down arrow has nothing to open. Each item runs its action's command
		/// and takes its caption from the action's text.
		/// </summary>
		private void InitializeCreatePopupMenu(IEnumerable<UserAction> actions)
		{
			var actionGroup = actions as IList<UserAction> ?? actions.ToList();
			if (actionGroup.Any())
			{
				_dxCreatePopupMenu = new DXPopupMenu();
				ControlBindings.Register(_dxCreatePopupMenu);
				foreach (var action in actionGroup)
				{
					var menuItem = new DXMenuItem();
					ControlBindings.AddCommandBinding(menuItem, action, action.BindingOption);
					ControlBindings.AddNotifyPropertyChangedBinding(menuItem, x => x.Caption, action, x => x.Text);
					
					_dxCreatePopupMenu.Items.Add(menuItem);
				}
				_dxCreatePopupMenu.MenuViewType = DevExpress.Utils.Menu.MenuViewType.Menu;
			}
		}

		/// <summary>
		/// Each item list change may trigger the one-time best fit.
		/// </summary>
		private void Items_ListChanged(object sender, ListChangedEventArgs e)
		{
			CheckUpdateAutoFit();
		}

		private void Parent_Resize(object sender, EventArgs e)
		{
			UpdateBanner();
		}

		private void ShowBusy()
		{
			_opaquePanel.Visible = true;
			_opaquePanel.BringToFront();

			_progressPanel.Visible = true;
			_progressPanel.BringToFront();
		}

		/// <summary>
		/// When an update ends, columns may be best-fitted. The panel is disabled while the model
		/// is disabled or in error, and the overlay is hidden.
		/// </summary>
		private void ShowNormal()
		{
			CheckUpdateAutoFit();
			_panel.Enabled = TableViewModel.IsEnabled && !TableViewModel.IsError;
			_progressPanel.Visible = false;
			_opaquePanel.Visible = false;
		}

		private void tableSettingsButton_Click(object sender, EventArgs e)
		{
			ShowSettings();
		}

		private void TableView_ViewModelBinding(object sender, EventArgs e)
		{
			// Each subscription here has a matching removal in TableView_ViewModelUnbinding.
			_gridView.RowStyle += Handle_StatusItem;
			_gridView.RowDoubleClicked += GridViewManagerRowDoubleClicked;
			_grid.MouseClick += _grid_MouseClick;
			
			TableViewModel.Searching += TableViewModel_Searching;
			TableViewModel.ResetAutoFit += TableViewModel_ResetAutoFit;
			TableViewModel.Items.ListChanged += Items_ListChanged;
			TableViewModel.Filters.CollectionChanged += Filters_CollectionChanged;
			TableViewModel.Actions.CollectionChanged += Actions_CollectionChanged;
			TableViewModel.ExportToCsv += TableViewModel_ExportToCsv;

			GridViewHandler.DataSource = TableViewModel;

			// NoDataText is null while no filter is active and shows the "no matches" text while
			// filtered.
			ControlBindings.AddOneWayNotifyPropertyChangedBinding(_gridView, x => x.NoDataText, TableViewModel, y => y.IsFiltered,
				x =>
					{
						if (!x)
						{
							return null;
						}
						else
						{
							return Resources.BaseTableView_No_matches_found;
						}
					});

			_grid.DataSource = TableViewModel.Items;

			#region Filters


			// One tab-style check button per filter. Checked is bound both ways to IsActive, while
			// text, enabled state and visibility follow the filter one way.
			foreach (var filter in TableViewModel.Filters)
			{
				var checkButton = new CscCheckButton
				{
					CscControlProperties =
					{
						ControlStyle = ControlStyleKind.Tab,
						UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Tab
					},
					ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False,
					AllowFocus = true,
					AutoSize = true,
					AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True,
					AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True,
				};
				Ui.ApplyControlStyle(checkButton);
				Ui.ScaleToContainer(checkButton, this);
				_filterFlowLayoutPanel.Controls.Add(checkButton);
				ControlBindings.AddOneWayBinding(checkButton, x => x.Text, filter, x => x.Text);
				ControlBindings.AddOneWayBinding(checkButton, x => x.Enabled, filter, x => x.IsEnabled);
				ControlBindings.AddOneWayBinding(checkButton, x => x.Visible, filter, x => x.IsVisible);
				ControlBindings.AddBinding(checkButton, x => x.Checked, filter, x => x.IsActive);
			}

			// The clear-all button starts hidden; the command binding's Hide option governs it
			// after that.
			var clearFiltersButton = new CscSimpleButton
			{
				AllowFocus = true,
				ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False,
				Image = Images.icon_16_reset,
				ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleRight,
				Visible = false,
				CscControlProperties =
					{
						ControlStyle = ControlStyleKind.Tab,
						UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Tab
					},
				AutoSize = true,
			};
			Ui.ApplyControlStyle(clearFiltersButton);
			Ui.ScaleToContainer(clearFiltersButton, this);
			_filterFlowLayoutPanel.Controls.Add(clearFiltersButton);
			ControlBindings.AddOneWayBinding(clearFiltersButton, x => x.Text, TableViewModel.ClearAllFiltersCommand, x => x.Text);
			ControlBindings.AddCommandBinding(clearFiltersButton, TableViewModel.ClearAllFiltersCommand, BindingOptions.Log | BindingOptions.Hide);

			#endregion

			#region Create group buttons

			// Create actions are sorted by SortOrder. The default is the first with IsDefault,
			// else the first in order. The arrow appears only for two or more; for example, three
			// create actions with one default give a button for the default and a menu of the
			// other two.
			var createActionGroup = TableViewModel.Actions
				.Where(x => x.ActionType == UserActionType.Create)
				.OrderBy(x => x.SortOrder)
				.ToList();

			if (createActionGroup.Count > 0)
			{
				var defaultAction = createActionGroup.FirstOrDefault(x => x.IsDefault) ?? createActionGroup.First();
				_createDropDownButton = new CscDropDownButtonControl
				{
					Button =
					{
						AllowFocus = true,
						Image = Images.icon_16_add,
						Text = defaultAction.Text,
						CscControlProperties =
						{
							UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Tab,
							ControlStyle = ControlStyleKind.New,
						},
					},
					DropDown = { Visible = createActionGroup.Count > 1 },
					CscControlProperties =
					{ 
						ControlStyle = ControlStyleKind.DropDownButton,
					},
					
				};
				Ui.ApplyControlStyle(_createDropDownButton);
				Ui.ScaleToContainer(_createDropDownButton, this);
				_commandFlowLayoutPanel.Controls.Add(_createDropDownButton);
				ControlBindings.AddBinding(_createDropDownButton.Button, x => x.Text, defaultAction, x => x.Text);
				ControlBindings.AddCommandBinding(_createDropDownButton.Button, defaultAction, BindingOptions.Execute);
				InitializeCreatePopupMenu(createActionGroup.Where(x => !Equals(x, defaultAction)));
				_createDropDownButton.DropDown.Click += createDropDownButton_ShowDropDownControl;
			}
			#endregion

			#region Edit

			// SingleOrDefault throws if the model has more than one Edit action; the same holds
			// for Delete and ClearSelection below.
			var editAction = TableViewModel.Actions.SingleOrDefault(x =>
				x.ActionType == UserActionType.Edit);
			if (editAction != null)
			{
				var editButton = new CscSimpleButton
				{
					AllowFocus = true,
					Visible = true,
					CscControlProperties =
					{ 
						ControlStyle = ControlStyleKind.Tab
					},
					AutoSize = true,
				};
				Ui.ApplyControlStyle(editButton);
				Ui.ScaleToContainer(editButton,this);
				_commandFlowLayoutPanel.Controls.Add(editButton);
				ControlBindings.AddBinding(editButton, x => x.Text, editAction, x => x.Text);
				ControlBindings.AddCommandBinding(editButton, editAction, BindingOptions.Execute);
			}
			#endregion

			#region Other

			// Non-null groups with more than one action become one drop-down managed by a
			// UserActionGroupHandler, and their actions are removed from the list. What remains
			// becomes individual controls. Example: A(g1), B(g1), C(g2), D(no group) give a
			// drop-down for A and B plus buttons for C and D.
			var otherActionGroup = TableViewModel.Actions
				.Where(x => x.ActionType == UserActionType.Other)
				.OrderBy(x => x.SortOrder).ToList();

			var otherActionGroupNames = otherActionGroup.Select(x => x.Group).Distinct().ToList().Where(x => x != null).ToList();

			foreach (var group in otherActionGroupNames)
			{
				var actions = otherActionGroup.Where(x => x.Group == group).ToList();
				if (actions.Count > 1)
				{
					var dropDown = new CscDropDownButton
					{
						AllowFocus = true,
						Image = null,
						CscControlProperties =
						{
							UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Tab,
							ControlStyle = ControlStyleKind.Tab
						},
						AutoSize = true,
					};
					Ui.ApplyControlStyle(dropDown);
					Ui.ScaleToContainer(dropDown, this);
					_commandFlowLayoutPanel.Controls.Add(dropDown);

					var handler = new UserActionGroupHandler(ControlBindings, dropDown, actions);
					_userActionGroupHandlers.Add(handler);

					foreach (var action in actions)
					{
						otherActionGroup.Remove(action);
					}
				}
			}

			foreach (var action in otherActionGroup)
			{
				var control = CreateControlForAction(action);
				if (control != null)
				{
					Ui.ScaleToContainer(control, this);
					_commandFlowLayoutPanel.Controls.Add(control);
				}
			}

			#endregion

			#region Goto

			// Navigation actions are never grouped; each gets its own control, in SortOrder.
			var gotoActionGroup = TableViewModel.Actions
				.Where(x => x.ActionType == UserActionType.Navigation)
				.OrderBy(x => x.SortOrder)
				.ToList();
			var gotoActionControls = gotoActionGroup.Select(CreateControlForAction).Where(control => control != null);
			foreach (var control in gotoActionControls)
			{
				Ui.ScaleToContainer(control, this);
				_commandFlowLayoutPanel.Controls.Add(control);
			}

			#endregion

			#region Folders

			// Folder actions are grouped the same way as the Other actions above.
			var folderActionGroup = TableViewModel.Actions
				.Where(x => x.ActionType == UserActionType.Folders)
				.OrderBy(x => x.SortOrder)
				.ToList();

			var folderActionGroupNames = folderActionGroup.Select(x => x.Group).Distinct().ToList().Where(x => x != null).ToList();

			foreach (var group in folderActionGroupNames)
			{
				var actions = folderActionGroup.Where(x => x.Group == group).ToList();
				if (actions.Count > 1)
				{
					var dropDown = new CscDropDownButton
					{
						AllowFocus = true,
						Image = null,
						CscControlProperties =
						{
							UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Tab,
							ControlStyle = ControlStyleKind.Tab
						},
						AutoSize = true,
					};
					Ui.ApplyControlStyle(dropDown);
					Ui.ScaleToContainer(dropDown, this);
					_commandFlowLayoutPanel.Controls.Add(dropDown);

					var handler = new UserActionGroupHandler(ControlBindings, dropDown, actions);
					_userActionGroupHandlers.Add(handler);

					foreach (var action in actions)
					{
						folderActionGroup.Remove(action);
					}
				}
			}

			foreach (var action in folderActionGroup)
			{
				var control = CreateControlForAction(action);
				if (control != null)
				{
					Ui.ScaleToContainer(control, this);
					_commandFlowLayoutPanel.Controls.Add(control);
				}
			}

			#endregion

			#region Delete

			var deleteAction = TableViewModel.Actions.SingleOrDefault(x =>
				x.ActionType == UserActionType.Delete);
			if (deleteAction != null)
			{
				// Starts hidden; the Hide binding option governs its visibility from then on.
				var deleteButton = new CscSimpleButton
				{
					AllowFocus = true,
					Image = Images.icon_16_delete,
					ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft,
					Visible = false,
					CscControlProperties =
						{ 
							ControlStyle = ControlStyleKind.Tab
						},
					AutoSize = true,
				};
				Ui.ApplyControlStyle(deleteButton);
				Ui.ScaleToContainer(deleteButton, this);
				_commandFlowLayoutPanel.Controls.Add(deleteButton);
				ControlBindings.AddBinding(deleteButton, x => x.Text, deleteAction, x => x.Text);
				ControlBindings.AddCommandBinding(deleteButton, deleteAction, BindingOptions.Log | BindingOptions.Hide);
			}

			#endregion

			#region ClearSelection

			var clearSelectionAction = TableViewModel.Actions.SingleOrDefault(x =>
	x.ActionType == UserActionType.ClearSelection);
			if (clearSelectionAction != null)
			{
				var clearSelectionButton = new CscSimpleButton
				{
					Image = Images.icon_16_reset,
					Visible = false,
					CscControlProperties =
						{ 
							ControlStyle = ControlStyleKind.Tab
						},
					AutoSize = true,
				};
				Ui.ApplyControlStyle(clearSelectionButton);
				Ui.ScaleToContainer(clearSelectionButton, this);
				_commandFlowLayoutPanel.Controls.Add(clearSelectionButton);
				ControlBindings.AddBinding(clearSelectionButton, x => x.Text, clearSelectionAction, x => x.Text);
				ControlBindings.AddCommandBinding(clearSelectionButton, clearSelectionAction, BindingOptions.Log | BindingOptions.Hide);
			}

			#endregion

			#region Folders

			// The folder toggle exists only when the model offers an IFolderFilter. Calling the
			// VisibleChanged handler here binds it at once if the view is already visible.
			if (TableViewModel.GetService<IFolderFilter>() != null)
			{
				var toggleButton = new CscLabelCheckButton
				{
					Image = Images.icon_16_folder_tree,
					Visible = !string.IsNullOrWhiteSpace(Id),
				};
				toggleButton.CscControlProperties.ControlStyle = ControlStyleKind.Menu;
				toggleButton.AutoSize = true;
				toggleButton.Margin = new Padding(3, 5, 3, 5);
				toggleButton.Padding = new Padding(5);
				toggleButton.MinimumSize = new Size(30, 30);
				toggleButton.IndentBetweenImageAndText = 2;
				toggleButton.AutoSizeMode = LabelAutoSizeMode.Default;
				toggleButton.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
				toggleButton.Appearance.ImageAlign = ContentAlignment.MiddleCenter;
				Ui.ApplyControlStyle(toggleButton);
				Ui.ScaleToContainer(toggleButton, this);
				_rightCommandFlow.Controls.Add(toggleButton);
				_foldersToggleButton = toggleButton;
				BaseTableView_VisibleChanged(this, EventArgs.Empty);
			}
			#endregion

			#region Settings
			{
				// The settings button appears only when the table has an Id, since layouts are
				// stored by Id.
				var tableSettingsButton = new CscLabelButton
				{
					Image = Images.icon_16_table_settings,
					Visible = !string.IsNullOrWhiteSpace(Id),
				};
				tableSettingsButton.CscControlProperties.ControlStyle = ControlStyleKind.Menu;
				tableSettingsButton.AutoSize = true;
				tableSettingsButton.Margin = new Padding(3, 5, 3, 5);
				tableSettingsButton.Padding = new Padding(5);
				tableSettingsButton.MinimumSize = new Size(30, 30);
				tableSettingsButton.IndentBetweenImageAndText = 2;
				tableSettingsButton.AutoSizeMode = LabelAutoSizeMode.Default;
				tableSettingsButton.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
				tableSettingsButton.Appearance.ImageAlign = ContentAlignment.MiddleCenter;
				Ui.ApplyControlStyle(tableSettingsButton);
				Ui.ScaleToContainer(tableSettingsButton, this);
				tableSettingsButton.Click += tableSettingsButton_Click;
				_rightCommandFlow.Controls.Add(tableSettingsButton);
			}
			#endregion


			_panel.Enabled = TableViewModel.IsEnabled;

			// With AutoHideActions set, the command row starts hidden even when actions exist.
			_commandFlowLayoutPanel.Visible = !AutoHideActions && TableViewModel.Actions.Count > 0;

			// The right-hand strip is shown only if at least one of its buttons is visible.
			_rightCommandFlow.Visible = _rightCommandFlow.Controls.OfType<Control>().Any(x => x.Visible);

			_filterFlowLayoutPanel.Visible = _bottomLine.Visible = TableViewModel.Filters.Count > 0;

			// The banner is shown while the model is disabled and removed when it is enabled
			// again.
			ControlBindings.AddActionPropertyBinding(this, TableViewModel, x => x.IsEnabled,
				(view, b) =>
					{
						if (TableViewModel.IsEnabled)
						{
							HideBanner();
						}
						else
						{
							DisplayBanner();
						}
					});

			ControlBindings.AddOneWayBinding(this, x => x.IsBusy, TableViewModel, x => x.IsUpdating);

			GridViewHandler.UpdateDataSource();
		}

		/// <summary>
		/// Reverses the binding: it detaches handlers, clears both data sources and disposes every
		/// control created for the model. Each Controls collection is copied with ToList, because
		/// disposing a control removes it from its parent. Folder bindings are cleared before the
		/// toggle is disposed.
		/// </summary>
		private void TableView_ViewModelUnbinding(object sender, EventArgs e)
		{
			_gridView.RowStyle -= Handle_StatusItem;
			_grid.MouseClick -= _grid_MouseClick;
			_gridView.RowDoubleClicked -= GridViewManagerRowDoubleClicked;
			TableViewModel.Searching -= TableViewModel_Searching;
			TableViewModel.ResetAutoFit -= TableViewModel_ResetAutoFit;

			TableViewModel.Items.ListChanged -= Items_ListChanged;

			TableViewModel.Filters.CollectionChanged -= Filters_CollectionChanged;
			TableViewModel.Actions.CollectionChanged -= Actions_CollectionChanged;
			TableViewModel.ExportToCsv -= TableViewModel_ExportToCsv;
			_grid.DataSource = null;
			GridViewHandler.DataSource = null;

			foreach (var control in _filterFlowLayoutPanel.Controls.OfType<Control>().ToList())
			{
				control.Dispose();
			}

			foreach (var control in _commandFlowLayoutPanel.Controls.OfType<Control>().ToList())
			{
				control.Dispose();
			}

			_foldersToggleButtonBindings.Clear();
			_foldersToggleButton = null;
			foreach (var control in _rightCommandFlow.Controls.OfType<Control>().ToList())
			{
				control.Dispose();
			}

			if (_createDropDownButton != null)
			{
				_createDropDownButton.DropDown.Click -= createDropDownButton_ShowDropDownControl;
				_createDropDownButton = null;
			}

			// Group handlers are disposed before ControlBindings.Clear, and the list is emptied so
			// a later binding starts fresh.
			foreach (var handler in _userActionGroupHandlers)
			{
				handler.Dispose();
			}
			_userActionGroupHandlers.Clear();

			ControlBindings.Clear();
			HideBanner();
		}

		/// <summary>
		/// Writes the grid to CSV without a progress window. It uses the current culture's list
		/// separator (for example "," in en-US) and UTF-8.
		/// </summary>
		private void TableViewModel_ExportToCsv(object sender, ExportToCsvEventArgs e)
		{
			_gridView.OptionsPrint.ShowPrintExportProgress = false;
			var options =
				new CsvExportOptions(
					CultureInfo.CurrentCulture.TextInfo.ListSeparator, Encoding.UTF8);
			_gridView.ExportToCsv(e.Path, options);
		}

		/// <summary>
		/// The next list change or end of update will best-fit the columns again.
		/// </summary>
		private void TableViewModel_ResetAutoFit(object sender, EventArgs e)
		{
			_isAutoFit = false;
		}

		private void TableViewModel_Searching(object sender, SearchableEventArgs e)
		{
			_gridView.FillSearchableEventArgs(e);
		}

		/// <summary>
		/// Places the banner over the grid's row area: the rows rectangle is offset by the grid's
		/// location and made one pixel shorter. Example: rows (0,30,1041,550) with the grid at
		/// (0,11) give (0,41,1041,549).
		/// </summary>
		private void UpdateBanner()
		{
			if (_banner == null)
			{
				return;
			}

			var viewInfo = _gridView.GridViewInfo;
			var bounds = viewInfo.ViewRects.Rows;
			((Control)_banner).SetBounds(bounds.X + _grid.Location.X, bounds.Y + _grid.Location.Y, bounds.Width, bounds.Height - 1);
		}

		private void UpdateQuickSearchColumn()
		{
			// Any exception while choosing a column turns quick search off instead of failing the
			// layout pass.
			try
			{
				_gridView.QuickSearchGridColumn = GetQuickSearchColumn();
			}
			catch
			{
				_gridView.QuickSearchGridColumn = null;
			}
		}
		#endregion

		/// <summary>
		/// Only stores the values; they take effect when the handle is created and on Load.
		/// </summary>
		public void InitializeSettings(string id, string tableName, TableSettings settings)
		{
			Id = id;
			TableName = tableName;
			TableSettings = settings;
		}

		#region IDisposable Members

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code

		/// <summary>
		/// _panel holds the progress panel, grid, top command table, bottom line and footer, and
		/// _opaquePanel is a full-size sibling shown above them while busy.
		/// </summary>
		private void InitializeComponent()
		{
			var gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
			_panel = new CscPanel();
			_progressPanel = new CscProgressPanel();
			_grid = new CscGridControl();
			_gridView = new CscGridView();
			_topTable = new CscTableLayoutPanel();
			_headerLine = new CscLine();
			_commandFlowLayoutPanel = new CscFlowLayoutPanel();
			_rightCommandFlow = new CscFlowLayoutPanel();
			_bottomLine = new CscLine();
			_filterFlowLayoutPanel = new CscFlowLayoutPanel();
			_opaquePanel = new OpaquePanel();
			_progressCenterer = new Centerer();
			((ISupportInitialize)_panel).BeginInit();
			_panel.SuspendLayout();
			((ISupportInitialize)_grid).BeginInit();
			((ISupportInitialize)_gridView).BeginInit();
			_topTable.SuspendLayout();
			SuspendLayout();
			// 
			// _panel
			// 
			_panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			_panel.ContentImageOffset = new Point(0, 0);
			_panel.Controls.Add(_progressPanel);
			_panel.Controls.Add(_grid);
			_panel.Controls.Add(_topTable);
			_panel.Controls.Add(_bottomLine);
			_panel.Controls.Add(_filterFlowLayoutPanel);
			_panel.Dock = DockStyle.Fill;
			_panel.Location = new Point(0, 0);
			_panel.Margin = new Padding(0);
			_panel.Name = "_panel";
			_panel.Size = new Size(1041, 614);
			_panel.TabIndex = 9;
			// 
			// _progressPanel
			// 
			_progressPanel.Appearance.BackColor = Color.White;
			_progressPanel.Appearance.BorderColor = Color.Silver;
			_progressPanel.Appearance.Options.UseBackColor = true;
			_progressPanel.Appearance.Options.UseBorderColor = true;
			_progressPanel.AppearanceCaption.Font = new Font("Microsoft Sans Serif", 12F);
			_progressPanel.AppearanceCaption.Options.UseFont = true;
			_progressPanel.AppearanceDescription.Font = new Font("Microsoft Sans Serif", 8.25F);
			_progressPanel.AppearanceDescription.Options.UseFont = true;
			_progressPanel.AutoHeight = true;
			_progressPanel.AutoWidth = true;
			_progressPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
			_progressPanel.Location = new Point(292, 224);
			_progressPanel.LookAndFeel.SkinName = "CSC Default";
			_progressPanel.Name = "_progressPanel";
			_progressPanel.Padding = new Padding(100, 50, 100, 50);
			_progressPanel.Size = new Size(456, 166);
			_progressPanel.TabIndex = 18;
			_progressPanel.Text = "progressPanel1";
			// 
			// _grid
			// 
			_grid.Cursor = Cursors.Default;
			_grid.Dock = DockStyle.Fill;
			gridLevelNode1.RelationName = "Level1";
			_grid.LevelTree.Nodes.AddRange(new[] { gridLevelNode1 });
			_grid.Location = new Point(0, 11);
			_grid.MainView = _gridView;
			_grid.Margin = new Padding(0);
			_grid.Name = "_grid";
			_grid.Size = new Size(1041, 582);
			_grid.TabIndex = 10;
			_grid.ViewCollection.AddRange(new BaseView[] { _gridView });
			// 
			// _gridView
			// 
			_gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
			_gridView.Appearance.HeaderPanel.Font = new Font("Segoe UI", 9F);
			_gridView.Appearance.HeaderPanel.ForeColor = Color.Gray;
			_gridView.Appearance.HeaderPanel.Options.UseFont = true;
			_gridView.Appearance.HeaderPanel.Options.UseForeColor = true;
			_gridView.Appearance.Row.Font = new Font("Segoe UI", 11.25F);
			_gridView.Appearance.Row.Options.UseFont = true;
			_gridView.DrawGroupLines = false;
			_gridView.EnableInvertSelection = null;
			_gridView.FocusRectStyle = DrawFocusRectStyle.None;
			_gridView.GridControl = _grid;
			_gridView.HotTrackBackColor = Color.LightBlue;
			_gridView.IsGroupHotTrackEnabled = true;
			_gridView.IsHotTrackEnabled = true;
			_gridView.MaxRowHeight = 0;
			_gridView.MinRowHeight = 0;
			_gridView.Name = "_gridView";
			_gridView.NoDataText = null;
			_gridView.OptionsBehavior.Editable = false;
			_gridView.OptionsBehavior.ReadOnly = true;
			_gridView.OptionsCustomization.AllowColumnMoving = false;
			_gridView.OptionsCustomization.AllowFilter = false;
			_gridView.OptionsCustomization.AllowGroup = false;
			_gridView.OptionsCustomization.AllowQuickHideColumns = false;
			_gridView.OptionsFilter.AllowFilterEditor = false;
			_gridView.OptionsFind.AllowFindPanel = false;
			_gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			_gridView.OptionsSelection.MultiSelect = true;
			_gridView.OptionsView.BestFitMaxRowCount = 1000;
			_gridView.OptionsView.ColumnAutoWidth = false;
			_gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
			_gridView.OptionsView.ShowGroupPanel = false;
			_gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			_gridView.OptionsView.ShowIndicator = false;
			_gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			_gridView.QuickSearchGridColumn = null;
			_gridView.RowHeight = 32;
			// 
			// _topTable
			// 
			_topTable.AutoSize = true;
			_topTable.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			_topTable.ColumnCount = 2;
			_topTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
			_topTable.ColumnStyles.Add(new ColumnStyle());
			_topTable.Controls.Add(_headerLine, 0, 1);
			_topTable.Controls.Add(_commandFlowLayoutPanel, 0, 0);
			_topTable.Controls.Add(_rightCommandFlow, 1, 0);
			_topTable.Dock = DockStyle.Top;
			_topTable.LineColor = Color.Empty;
			_topTable.LineWidth = 0F;
			_topTable.Location = new Point(0, 0);
			_topTable.Margin = new Padding(0);
			_topTable.Name = "_topTable";
			_topTable.RowCount = 2;
			_topTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
			_topTable.RowStyles.Add(new RowStyle());
			_topTable.Size = new Size(1041, 11);
			_topTable.TabIndex = 14;
			// 
			// _headerLine
			// 
			_headerLine.AutoSize = true;
			_headerLine.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			_topTable.SetColumnSpan(_headerLine, 2);
			_headerLine.Dock = DockStyle.Top;
			_headerLine.LineWidth = 1;
			_headerLine.Location = new Point(0, 10);
			_headerLine.Margin = new Padding(0);
			_headerLine.Name = "_headerLine";
			_headerLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
			_headerLine.Size = new Size(1041, 1);
			_headerLine.TabIndex = 13;
			// 
			// _commandFlowLayoutPanel
			// 
			_commandFlowLayoutPanel.AutoSize = true;
			_commandFlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			_commandFlowLayoutPanel.BackColor = Color.Transparent;
			_commandFlowLayoutPanel.Dock = DockStyle.Fill;
			_commandFlowLayoutPanel.Location = new Point(0, 0);
			_commandFlowLayoutPanel.Margin = new Padding(0);
			_commandFlowLayoutPanel.Name = "_commandFlowLayoutPanel";
			_commandFlowLayoutPanel.Padding = new Padding(10, 5, 5, 5);
			_commandFlowLayoutPanel.Size = new Size(1027, 10);
			_commandFlowLayoutPanel.TabIndex = 10;
			// 
			// _rightCommandFlow
			// 
			_rightCommandFlow.AutoSize = true;
			_rightCommandFlow.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			_rightCommandFlow.Dock = DockStyle.Fill;
			_rightCommandFlow.Location = new Point(1027, 0);
			_rightCommandFlow.Margin = new Padding(0);
			_rightCommandFlow.Name = "_rightCommandFlow";
			_rightCommandFlow.Padding = new Padding(2, 5, 12, 5);
			_rightCommandFlow.Size = new Size(14, 10);
			_rightCommandFlow.TabIndex = 11;
			// 
			// _bottomLine
			// 
			_bottomLine.AutoSize = true;
			_bottomLine.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			_bottomLine.Dock = DockStyle.Bottom;
			_bottomLine.LineWidth = 1;
			_bottomLine.Location = new Point(0, 593);
			_bottomLine.Margin = new Padding(0);
			_bottomLine.Name = "_bottomLine";
			_bottomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
			_bottomLine.Size = new Size(1041, 1);
			_bottomLine.TabIndex = 13;
			// 
			// _filterFlowLayoutPanel
			// 
			_filterFlowLayoutPanel.AutoSize = true;
			_filterFlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			_filterFlowLayoutPanel.BackColor = Color.Transparent;
			_filterFlowLayoutPanel.CscControlProperties.ControlStyle = ControlStyleKind.Footer;
			_filterFlowLayoutPanel.Dock = DockStyle.Bottom;
			_filterFlowLayoutPanel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
			_filterFlowLayoutPanel.Location = new Point(0, 594);
			_filterFlowLayoutPanel.Margin = new Padding(0);
			_filterFlowLayoutPanel.Name = "_filterFlowLayoutPanel";
			_filterFlowLayoutPanel.Padding = new Padding(10);
			_filterFlowLayoutPanel.Size = new Size(1041, 20);
			_filterFlowLayoutPanel.TabIndex = 11;
			// 
			// _opaquePanel
			// 
			_opaquePanel.BackColor = Color.Transparent;
			_opaquePanel.Dock = DockStyle.Fill;
			_opaquePanel.Location = new Point(0, 0);
			_opaquePanel.Margin = new Padding(0);
			_opaquePanel.Name = "_opaquePanel";
			_opaquePanel.Size = new Size(1041, 614);
			_opaquePanel.TabIndex = 17;
			_opaquePanel.Visible = false;
			// 
			// _progressCenterer
			// 
			_progressCenterer.Control = _progressPanel;
			// 
			// BaseTableView
			// 
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(_panel);
			Controls.Add(_opaquePanel);
			Margin = new Padding(0);
			Name = "BaseTableView";
			Size = new Size(1041, 614);
			((ISupportInitialize)_panel).EndInit();
			_panel.ResumeLayout(false);
			_panel.PerformLayout();
			((ISupportInitialize)_grid).EndInit();
			((ISupportInitialize)_gridView).EndInit();
			_topTable.ResumeLayout(false);
			_topTable.PerformLayout();
			ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Reads and writes the grid's column layout for the settings dialog and keeps a snapshot
		/// of the default layout.
		/// </summary>
		private class ColumnManager
		{
			#region Fields

			/// <summary>
			/// Null until Initialize runs; RestoreDefault depends on it.
			/// </summary>
			private IList<TableColumnsGridItem> _defaulColumns;
			#endregion

			public CscGridView GridView { get; set; }

			public bool IsInitialized { get; private set; }

			/// <summary>
			/// Skips system columns and columns that are both not allowed and hidden, so a
			/// not-allowed column that is still visible appears in the list.
			/// </summary>
			public IList<TableColumnsGridItem> GetColumns()
			{
				var columns = new List<TableColumnsGridItem>();
				foreach (var gridColumn in GridView.Columns.OfType<CscGridColumn>())
				{
					if (gridColumn.IsSystemColumn)
					{
						continue;
					}

					if (!gridColumn.IsAllowed && !gridColumn.Visible)
					{
						continue;
					}

					var column = new TableColumnsGridItem
					{
						Id = gridColumn.Name,
						Title = gridColumn.Caption,
						Visible = gridColumn.Visible,
						VisibleIndex = gridColumn.VisibleIndex,
						Index = gridColumn.AbsoluteIndex,
						IsFrozen = gridColumn.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left,
						IsMovable = gridColumn.OptionsColumn.AllowMove,
						Width = gridColumn.VisibleWidth
					};

					columns.Add(column);
				}

				return columns;
			}

			public IList<TableColumnsGridItem> GetDefaultColumns()
			{
				return _defaulColumns;
			}

			/// <summary>
			/// Without force, only the first call takes the snapshot. Widths are cleared so
			/// restoring defaults keeps the current widths, because SetColumns only sets non-null
			/// widths.
			/// </summary>
			public void Initialize(bool force = false)
			{
				if (IsInitialized && !force)
				{
					return;
				}

				IsInitialized = true;
				_defaulColumns = GetColumns();

				foreach (var colum in _defaulColumns)
				{
					colum.Width = null;
				}
			}

			/// <summary>
			/// Initialize must have run, or there is no default list to apply.
			/// </summary>
			public void RestoreDefault()
			{
				SetColumns(_defaulColumns);
			}

			/// <summary>
			/// Hides and unfreezes every non-system column, then shows the listed ones by setting
			/// VisibleIndex. An item with VisibleIndex -1 stays hidden, since setting a DevExpress
			/// VisibleIndex to -1 hides the column. BeginUpdate and EndUpdate batch the changes,
			/// and finally ends the update even on error.
			/// </summary>
			public void SetColumns(IList<TableColumnsGridItem> columns)
			{
				GridView.BeginUpdate();
				try
				{
					foreach (var gridColumn in GridView.Columns.OfType<CscGridColumn>())
					{
						if (gridColumn.IsSystemColumn)
						{
							continue;
						}
						gridColumn.Visible = false;
						gridColumn.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.None;
					}

					// change visibility and visibleIndex only for columns that exist in grid (filter for action columns etc.)
					foreach (var item in columns)
					{
						var column = GridView.Columns.OfType<CscGridColumn>().FirstOrDefault(x => x.Name == item.Id);
						if (column != null)
						{
							column.VisibleIndex = item.VisibleIndex;
							column.Fixed = item.IsFrozen ? DevExpress.XtraGrid.Columns.FixedStyle.Left : DevExpress.XtraGrid.Columns.FixedStyle.None;
							// Widths are set only on resizable columns, and only when the item has
							// one.
							if (column.OptionsColumn.AllowSize)
							{
								if (item.Width != null)
								{
									column.Width = item.Width.Value;
								}
							}
						}
					}
				}
				finally
				{
					GridView.EndUpdate();
				}
			}
		}

		/// <summary>
		/// Reads and writes one table's layout as an entry keyed by Id in the shared
		/// TableSettings.Tables list.
		/// </summary>
		private class SettingsManager
		{
			public CscGridView GridView { get; set; }

			public string Id { get; set; }

			public TableSettings TableSettings { get; set; }

			/// <summary>
			/// Returns false, changing nothing, when the Id is blank, the settings or list are
			/// missing, or no non-null entry matches the Id; returns true after applying the entry.
			/// </summary>
			public bool ApplySettings()
			{
				if (string.IsNullOrWhiteSpace(Id))
				{
					return false;
				}

				if (TableSettings == null)
				{
					return false;
				}

				if (TableSettings.Tables == null)
				{
					return false;
				}

				var index = TableSettings.Tables.FindIndex(x => x.Id == Id);
				if (index < 0)
				{
					return false;
				}

				var settings = TableSettings.Tables[index];
				if (settings == null)
				{
					return false;
				}

				ApplySettings(settings);
				return true;
			}

			/// <summary>
			/// Does nothing without an Id or TableSettings. The Tables list is created on first
			/// save, and the entry with this Id is replaced or added.
			/// </summary>
			public void SaveSettings()
			{
				if (string.IsNullOrWhiteSpace(Id))
				{
					return;
				}

				if (TableSettings == null)
				{
					return;
				}

				Table configuration = GetTableSettings();

				try
				{
					if (TableSettings.Tables == null)
					{
						TableSettings.Tables = new List<Table>();
					}

					var saved = TableSettings.Tables.FirstOrDefault(x => x.Id == Id);
					Merge(configuration, saved);
				}
				catch
				{
					configuration = null;
				}

				TableSettings.Tables.AddOrReplaceFirst(x => x.Id == Id, configuration);
			}

			/// <summary>
			/// Reconciles the stored entry with the grid and changes it in place, then applies it.
			/// Columns in HiddenColumns are hidden. Unknown visible columns are inserted at their
			/// AbsoluteIndex, capped at the list length; unknown hidden ones are added to
			/// HiddenColumns. Example: stored [A,B] and a visible column C with AbsoluteIndex 5
			/// give [A,B,C].
			/// </summary>
			private void ApplySettings(Table settings)
			{
				GridView.BeginUpdate();
				try
				{
					foreach (var gridColumn in GridView.Columns.OfType<CscGridColumn>())
					{
						if (gridColumn.IsSystemColumn)
						{
							continue;
						}
						if (!gridColumn.IsAllowed && !gridColumn.Visible)
						{
							continue;
						}
						if (settings.HiddenColumns.Any(x => x == gridColumn.Name))
						{
							gridColumn.Visible = false;
							continue;
						}

						var column = settings.Columns.FirstOrDefault(x => x.Id == gridColumn.Name);
						if (column == null)
						{
							if (gridColumn.Visible)
							{
								var index = gridColumn.AbsoluteIndex >= settings.Columns.Count
									? settings.Columns.Count
									: gridColumn.AbsoluteIndex;
								column = new Column { Id = gridColumn.Name, Fixed = gridColumn.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left };
								settings.Columns.Insert(index, column);
							}
							else
							{
								settings.HiddenColumns.Add(gridColumn.Name);
								gridColumn.Visible = false;
							}
							continue;
						}

						// A visible column that cannot be moved is put back at its AbsoluteIndex,
						// so saved settings cannot reorder it.
						if (gridColumn.Visible && !gridColumn.OptionsColumn.AllowMove)
						{
							var oldIndex = settings.Columns.IndexOf(column);
							var newIndex = gridColumn.AbsoluteIndex >= settings.Columns.Count ? settings.Columns.Count : gridColumn.AbsoluteIndex;

							if (newIndex != oldIndex)
							{
								settings.Columns.Move(oldIndex, newIndex);
							}
						}
						if (!column.Fixed)
						{
							gridColumn.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.None;
						}
						continue;
					}

					// Frozen columns must form a prefix: once one column is not fixed, all later
					// ones are unfixed. Example: [A fixed, B not, C fixed] becomes [A fixed, B
					// not, C not].
					for (int index = 1; index < settings.Columns.Count; index++)
					{
						if (!settings.Columns[index - 1].Fixed)
						{
							settings.Columns[index].Fixed = false;
						}
					}

					// Display order becomes the position in the list. A saved width turns AutoFit
					// off so the width is kept.
					for (var index = 0; index < settings.Columns.Count; index++)
					{
						var column = settings.Columns[index];
						var gridColumn = GridView.Columns.OfType<CscGridColumn>().FirstOrDefault(x => x.Name == column.Id);

						if (gridColumn != null)
						{
							if (!gridColumn.IsAllowed && !gridColumn.Visible)
							{
								continue;
							}
							gridColumn.VisibleIndex = index;
							if (gridColumn.OptionsColumn.AllowSize)
							{
								if (column.Width != null)
								{
									gridColumn.Width = column.Width.Value;
									gridColumn.AutoFit = false;
								}
							}
						}
					}

					// Freezing is applied last, after every VisibleIndex has been set.
					foreach (var column in settings.Columns)
					{
						if (column.Fixed)
						{
							var gridColumn = GridView.Columns.OfType<CscGridColumn>().FirstOrDefault(x => x.Name == column.Id);
							if (gridColumn != null)
							{
							gridColumn.Fixed = DevExpress.XtraGrid.Columns.FixedStyle.Left;
							}
						}
					}

				}
				finally
				{
					GridView.EndUpdate();
				}
			}

			/// <summary>
			/// Builds a snapshot in display order, leaving out system and not-allowed columns.
			/// Hidden columns go to HiddenColumns. A width is stored only when the column is not
			/// auto-fit, and null means auto-fit.
			/// </summary>
			private Table GetTableSettings()
			{
				var tableSettings = new Table
				{
					Id = Id
				};

				foreach (var gridColumn in GridView.Columns.OfType<CscGridColumn>().OrderBy(x => x.VisibleIndex))
				{
					if (gridColumn.IsSystemColumn)
					{
						continue;
					}
					if (!gridColumn.IsAllowed)
					{
						continue;
					}
					if (!gridColumn.Visible)
					{
						tableSettings.HiddenColumns.Add(gridColumn.Name);
						continue;
					}
					var column = new Column
					{
						Fixed = gridColumn.Fixed == DevExpress.XtraGrid.Columns.FixedStyle.Left,
						Id = gridColumn.Name,
						Width = gridColumn.AutoFit ? null : (int?)gridColumn.VisibleWidth
					};

					tableSettings.Columns.Add(column);
				}
				return tableSettings;
			}

			/// <summary>
			/// Keeps saved entries for grid columns missing from the new snapshot, such as
			/// not-allowed columns that GetTableSettings skips. Missing hidden ids are appended,
			/// and missing visible ids are inserted at their saved position, capped at the list
			/// length. Example: new [A,B] with saved [A,X,B] gives [A,X,B].
			/// </summary>
			private void Merge(Table settings, Table saved)
			{
				if (saved != null)
				{
					foreach (var hiddenColumnId in saved.HiddenColumns)
					{
						if (!settings.Columns.Any(x => x.Id == hiddenColumnId) && //not already in Columns list
							!settings.HiddenColumns.Any(x => x == hiddenColumnId) && //not already in HiddenColumns list
							!GridView.Columns.All(x => x.Name != hiddenColumnId)) //column with hiddenColumnId to be hidden is present in current datasource
						{
							settings.HiddenColumns.Add(hiddenColumnId);
						}
					}
					for (var j = 0; j < saved.Columns.Count; j++)
					{
						var visibleColumn = saved.Columns[j];
						if (!settings.Columns.Any(x => x.Id == visibleColumn.Id) && //not already in Columns list
							!settings.HiddenColumns.Any(x => x == visibleColumn.Id) && //not already in HiddenColumns list
							!GridView.Columns.All(x => x.Name != visibleColumn.Id)) //column with visibleColumn id is present in current datasource
						{
							settings.Columns.Insert(j >= settings.Columns.Count ? settings.Columns.Count : j, visibleColumn);
						}
					}
				}
			}

		}
	}
}
