/*
 * Shows a list of table items as a tree, inside a view that also holds command buttons, filter
 * buttons, a busy overlay and an optional banner. When a view model is bound,
 * TableView_ViewModelBinding wires the tree to the view model's items, filters, actions and
 * events, and builds one button or drop-down per user action. TableView_ViewModelUnbinding undoes
 * that wiring and disposes the generated controls. The nested ColumnManager and SettingsManager
 * share the same tree. SettingsManager writes the column layout (order, visibility, fixed state,
 * widths) into a per-Id entry of TableSettings whenever the tree lays out, and ColumnManager feeds
 * the column-settings dialog. Export and PrintInitialize cooperate through
 * _currentExportParameters, which is set only while an export runs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.Controlling;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Tools;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;
using DevExpress.XtraTreeList;
using Csc.Infrastructure.Ui;
using Garvanex.Shell.Views.MainView;
using Garvanex.Shell.Views.TableViews.Monitoring;
using Csc.Views.Grids;
using Action = System.Action;

namespace Garvanex.Shell.Views.TableViews
{
    /// <summary>
    /// Tree-based table view for items of type T. The binding code reaches the view model only
    /// through TableViewModel, so the view expects its ViewModel to be a
    /// BaseTableViewModel&lt;T&gt;.
    /// </summary>
    public class BaseTreeView<T> : CscXtraView, IInputEventPerformer, IExport, ITableView 
        where T : class, ITableItem
    {
        #region Fields

        /// <summary>
        /// Created once in the constructor and reused. It holds the folder-toggle bindings, which
        /// are filled while the view is visible and cleared while it is hidden.
        /// </summary>
        private readonly ControlBindings _foldersToggleButtonBindings;
        private IView _banner;
        private ColumnManager _columnManager;
        private CscDropDownButtonControl _createDropDownButton;
        /// <summary>
        /// Non-null only between the start and the finally block of Export. This lets
        /// _gridView_PrintInitialize tell a user-driven export apart from other print
        /// initialisations.
        /// </summary>
        private ExportParameters _currentExportParameters;
        private DXPopupMenu _dxCreatePopupMenu;
        private CscLabelCheckButton _foldersToggleButton;
        /// <summary>
        /// Set once columns have been best-fitted with at least one visible node.
        /// TableViewModel_ResetAutoFit clears it so the next list change or end of a busy period
        /// fits again.
        /// </summary>
        private bool _isAutoFit;
        private bool _isBusy;
        /// <summary>
        /// One handler per drop-down built for a group of two or more actions. They are disposed on
        /// unbind.
        /// </summary>
        private readonly List<UserActionGroupHandler> _userActionGroupHandlers = new List<UserActionGroupHandler>();
        private SettingsManager _settingsManager;
        private System.ComponentModel.IContainer components;
        private CscPanel _panel;
        protected CscFlowLayoutPanel _filterFlowLayoutPanel;
        private CscLine _bottomLine;
        private CscTableLayoutPanel _topTable;
        protected CscFlowLayoutPanel _commandFlowLayoutPanel;
        private CscFlowLayoutPanel _rightCommandFlow;
        private CscLine _headerLine;
        private OpaquePanel _opaquePanel;
        private CscProgressPanel _progressPanel;
        private Centerer _progressCenterer;
        protected CscTreeList2 _tree;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Order matters here: InitializeComponent must create _tree and the panels before any
        /// handler below is attached to them.
        /// </summary>
        public BaseTreeView()
        {
            InitializeComponent();

            _tree.DefaultUi();

            GridViewHandler = new TreeListBaseGridViewModelHandler(_tree);

            _tree.MultiSelect().Readonly();
            _filterFlowLayoutPanel.BackColor = UiGlobals.FooterBackColor;

            // Both the view's and the tree's resizes reposition the banner so it keeps covering
            // the rows area.
            Resize += Parent_Resize;
            _tree.Resize += Parent_Resize;
            // Every layout change of the tree saves the column settings. Before the handle exists,
            // _settingsManager is null and the save is skipped.
            _tree.Layout += _gridView_Layout;
            _tree.PrintInitialize += _gridView_PrintInitialize;

            _progressPanel.Caption = Properties.Resources.TableView_Progress_Caption;
            _progressPanel.Description = Properties.Resources.TableView_Progress_Description;

            // All view-model wiring happens in these two handlers rather than here, so the same
            // view can be rebound to another view model.
            ViewModelBinding += TableView_ViewModelBinding;
            ViewModelUnbinding += TableView_ViewModelUnbinding;
            _tree.OptionsPrint.AutoWidth = false;
            _tree.OptionsPrint.UsePrintStyles = false;

            _commandFlowLayoutPanel.VisibleChanged += _commandFlowLayoutPanel_VisibleChanged;
            _rightCommandFlow.VisibleChanged += _rightCommandFlow_VisibleChanged;
            UpdateTopTable();

            Load += BaseTableView_Load;
            _opaquePanel.Visible = false;
            // The overlay is brought to the top of the z-order now but stays hidden. ShowBusy only
            // has to make it visible to cover the whole view.
            _opaquePanel.BringToFront();
            HandleCreated += BaseTableView_HandleCreated;

            _filterFlowLayoutPanel.Paint += _filterFlowLayoutPanel_Paint;
            VisibleChanged += BaseTableView_VisibleChanged;

            // The bindings object is kept for the view's lifetime. Its Count is what
            // BaseTableView_VisibleChanged checks to avoid adding the same two bindings twice.
            _foldersToggleButtonBindings = new ControlBindings(this);
            _tree.KeepFocusedNode = true;
            _tree.OptionsBehavior.AllowExpandOnDblClick = false;

        }
        #endregion Constructors

        #region Properties

        protected TreeListBaseGridViewModelHandler GridViewHandler { get; }

        [DefaultValue(true)]
        public bool AutoHideActions { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Func<IView> BannerDelegate { get; set; }

        /// <summary>
        /// A direct cast, so it throws InvalidCastException if ViewModel is some other type, and
        /// returns null while nothing is bound.
        /// </summary>
        protected BaseTableViewModel<T> TableViewModel => (BaseTableViewModel<T>)ViewModel;

        [UsedImplicitly]
        public bool IsBusy
        {
            get => _isBusy;
            set
            {
                // Repeating the same value does nothing. This keeps ShowNormal, with its auto-fit
                // and enable update, from running on every redundant IsUpdating notification.
                if (_isBusy == value)
                    return;
                _isBusy = value;
                if (value)
                    ShowBusy();
                else ShowNormal();
            }
        }

        private string Id { get; set; }

        private string TableName { get; }

        private TableSettings TableSettings { get; set; }
        #endregion Properties

        #region IExport Member

        /// <summary>
        /// Applies export-only overrides to the tree, exports, and then restores the tree's own
        /// print and selection options in finally, even if the export throws.
        /// </summary>
        public void Export(ExportParameters parameters, System.IO.Stream stream)
        {
            TreeListOptionsPrint optionsPrint = null;
            TreeListOptionsSelection optionsSelection = null;
            // Stored before exporting because the tree raises PrintInitialize during Export, and
            // that handler reads page settings from this field.
            _currentExportParameters = parameters;
            try
            {
                optionsPrint = new TreeListOptionsPrint();
                // Assign copies the option values into a detached object, so the restore in
                // finally brings back the exact pre-export settings.
                optionsPrint.Assign(_tree.OptionsPrint);

                optionsSelection = new TreeListOptionsSelection();
                optionsSelection.Assign(_tree.OptionsSelection);

                // Each override is applied only when the parameter has a value. A null leaves the
                // tree's current setting in place.
                if (_currentExportParameters?.PrintHorzLines is bool printHorzLines)
                {
                    _tree.OptionsPrint.PrintHorzLines = printHorzLines;
                }

                if (_currentExportParameters?.PrintVertLines is bool printVertLines)
                {
                    _tree.OptionsPrint.PrintVertLines = printVertLines;
                }

                // The focused row and cell would otherwise be exported with highlight colours.
                _tree.OptionsSelection.EnableAppearanceFocusedRow = false;
                _tree.OptionsSelection.EnableAppearanceFocusedCell = false;

                _tree.Export(parameters.ExportTarget, stream);
            }
            finally
            {
                _tree.OptionsPrint.Assign(optionsPrint);
                _tree.OptionsSelection.Assign(optionsSelection);
                _currentExportParameters = null;
            }
        }

        #endregion

        #region IInputEventPerformer

        /// <summary>
        /// Handled is set to true whatever the tree did with the key, so the key stops here once it
        /// is forwarded.
        /// </summary>
        public void PerformOnKeyDown(KeyEventArgs e)
        {
            _tree.PerformKeyDown(e);
            e.Handled = true;
        }

        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            return _tree.CanPerformKeyDown(e);
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Stores the values that BaseTableView_HandleCreated copies into the SettingsManager. They
        /// only reach it if this runs before the handle is created. Id also decides whether the
        /// folder toggle is visible at binding time.
        /// </summary>
        public void InitializeSettings(
            string id,
            string name,
            TableSettings settings)
        {
            Id = id;
            Name = name;
            TableSettings = settings;
        }

        public void ApplyTableSettings()
        {
        }

        public void AutoFitColumns()
        {
            _tree.BestFitColumns();
        }

        #endregion

        #region Events

        public event EventHandler<UserActionControlEventArgs> ControlForUserActionCreating;

        #endregion

        #region Event Handlers

        private void _commandFlowLayoutPanel_VisibleChanged(object sender, EventArgs e)
        {
            UpdateTopTable();
        }
        
        private void _filterFlowLayoutPanel_Paint(object sender, PaintEventArgs e)
        {
            // The footer paints nothing until a view model is bound, because TableViewModel is
            // null before then.
            if (!IsBound)
                return;

            var viewModel = TableViewModel;
            int count = viewModel.Items.Count;
            var timeSpan = viewModel.RefreshTime;

            string timeString;
            // Picks the precision by size. For example, 75.4 s gives "75 s", 12.34 s gives "12.3
            // s", 2.456 s gives "2.46 s", 2.5 s gives "2.5 s", and 0.25 s falls through to
            // Milliseconds and gives "250 ms".
            if (timeSpan.TotalSeconds >= 60)
                timeString = $"{timeSpan.TotalSeconds:0} s";
            else if (timeSpan.TotalSeconds >= 10)
                timeString = $"{timeSpan.TotalSeconds:0.0} s";
            else if (timeSpan.TotalSeconds >= 1)
                timeString = $"{timeSpan.TotalSeconds:0.0#} s";
            else
                timeString = $"{timeSpan.Milliseconds} ms";

            string message = $"Load time: {timeString}        Record count: {count}";

            var font = _filterFlowLayoutPanel.Font;
            var rectangle = new Rectangle(0, 0, _filterFlowLayoutPanel.Width, _filterFlowLayoutPanel.Height);
            // Drawn right-aligned across the whole panel, so the text sits to the right of the
            // filter buttons and behind them if they grow wide.
            TextRenderer.DrawText(e.Graphics, message, font, rectangle, UiGlobals.DisabledTextColor, TextFormatFlags.Right);
        }

        private void _grid_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a right click opens the context menu, and only when the view model allows one
            // and actually returns a menu. A null menu is silently ignored.
            if (e.Button != MouseButtons.Right)
                return;
            if (!TableViewModel.CanGetContextPopupMenu())
                return;
            var menu = TableViewModel.GetContextPopupMenu(this);
            if (menu == null)
                return;
            var control = (Control)sender;
            var lookAndFeel = DevExpress.LookAndFeel.UserLookAndFeel.Default;
            ((IDXDropDownControl)menu).Show(new SkinMenuManager(lookAndFeel), control, e.Location);
        }

        private void _gridView_Layout(object sender, EventArgs e)
        {
            // Saving on each layout keeps TableSettings in step with column moves, hides and
            // resizes, not only with changes made through the settings dialog.
            _settingsManager?.SaveSettings();
            UpdateQuickSearchColumn();
        }

        private void _gridView_PrintInitialize(object sender, PrintInitializeEventArgs e)
        {
            // Prints started outside Export keep the tree's own page settings. Only the options
            // set on the current export parameters replace the link's defaults.
            if (_currentExportParameters == null)
                return;
            if (_currentExportParameters?.Landscape is bool landscape)
            {
                e.Link.Landscape = landscape;
            }
            if (_currentExportParameters?.PaperKind is PaperKind paperKind)
            {
                e.Link.PaperKind = paperKind;
            }
            // A value of, for example, 1 squeezes all columns onto one page width in the printed
            // document.
            if (_currentExportParameters?.AutoFitToPagesWidth is int pages)
            {
                e.Link.PrintingSystemBase.Document.AutoFitToPagesWidth = pages;
            }
        }

        private void _rightCommandFlow_VisibleChanged(object sender, EventArgs e)
        {
            UpdateTopTable();
        }

        private void Actions_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            // This recomputes visibility from the action count alone, without the AutoHideActions
            // check used at binding time.
            _commandFlowLayoutPanel.Visible = TableViewModel.Actions.Count > 0;
        }

        private void BaseTableView_HandleCreated(object sender, EventArgs e)
        {
            _tree.CapitalizeColumnCaptions();
            // Both managers are created here, so ShowSettings and settings saves need the handle
            // to exist first. Id and TableSettings are copied at this moment, so later
            // InitializeSettings calls do not reach the manager.
            _settingsManager = new SettingsManager
            {
                Tree = _tree,
                Id = Id,
                TableSettings = TableSettings,
            };
            _columnManager = new ColumnManager
            {
                Tree = _tree
            };

            UpdateQuickSearchColumn();
        }

        private void BaseTableView_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where no settings or view model exist.
            if (this.IsDesignMode())
                return;
            ApplyTableSettings();
        }

        private void BaseTableView_VisibleChanged(object sender, EventArgs e)
        {
            if (_foldersToggleButton != null)
            {
                if (Visible)
                {
                    // Bindings are added only once per visible period. Hiding clears them, so each
                    // time the view becomes visible it binds to the current Globals.MainViewModel
                    // again.
                    if (_foldersToggleButtonBindings.Count == 0)
                    {
                        var mainViewModel = Globals.MainViewModel;
                        // Checked is two-way bound to the main view model's folder-filter flag.
                        // Visible follows IsFolderToggleVisible, which overrides the Id-based
                        // visibility set at creation.
                        _foldersToggleButtonBindings.AddBinding(_foldersToggleButton, x => x.Checked, mainViewModel, x => x.IsFolderFilterOn);
                        _foldersToggleButtonBindings.AddBinding(_foldersToggleButton, x => x.Visible, mainViewModel, x => x.IsFolderToggleVisible);
                    }
                }
                else
                {
                    _foldersToggleButtonBindings.Clear();
                }
            }
        }

        private void CheckUpdateAutoFit()
        {
            // Fits only once per reset, and only when at least one node is visible, because
            // fitting an empty tree would size columns to headers only.
            if (_isAutoFit)
                return;
            if (_tree.VisibleNodesCount <= 0)
                return;

            _tree.BestFitColumns();
            _isAutoFit = true;
        }

        private void createDropDownButton_ShowDropDownControl(object sender, EventArgs e)
        {
            if (_dxCreatePopupMenu != null)
            {
                var lookAndFeel = DevExpress.LookAndFeel.UserLookAndFeel.Default;
                // Opens the menu just under the button's left edge. For a button 24 pixels high,
                // the menu appears at (0, 25) in button coordinates.
                var pt = new Point(0, _createDropDownButton.Height + 1);
                ((IDXDropDownControl)_dxCreatePopupMenu).Show(new SkinMenuManager(lookAndFeel), _createDropDownButton, pt);
            }
        }

        private void DisplayBanner()
        {
            // Shows at most one banner at a time, and only if a factory delegate was supplied.
            if (_banner != null)
                return;
            if (BannerDelegate == null)
                return;
            // The delegate's result must be a Control, because it is cast and added to this view's
            // Controls.
            _banner = BannerDelegate();
            var control = (Control)_banner;
            Controls.Add(control);
            control.BringToFront();
            // Positioned now, and once more through BeginInvoke after the current message
            // finishes, when the tree's row rectangle reflects any pending layout.
            UpdateBanner();
            BeginInvoke(new Action(UpdateBanner));
        }

        private void Filters_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            _filterFlowLayoutPanel.Visible =
            _bottomLine.Visible = TableViewModel.Filters.Count > 0;
        }

        private void NodeDoubleClicked(object sender, NodeEventArgs e)
        {
            var item = _tree.GetDataRecordByNode(e.Node);
            if (item != null)
            {
                OnItemDoubleClick(item);
            }
        }

        private void HideBanner()
        {
            if (_banner == null)
                return;

            // Removes the banner from the view and then disposes it, so a later DisplayBanner
            // calls the delegate for a fresh instance.
            using (var control = (Control)_banner)
            {
                Controls.Remove(control);
            }
            _banner = null;
        }

        private void InitializeCreatePopupMenu(IEnumerable<UserAction> actions)
        {
            // Materialised once because the sequence is read twice, by Any and by foreach. Passing
            // a lazy Where query would otherwise evaluate it twice.
            IList<UserAction> items = actions as IList<UserAction> ?? actions.ToList();
            // With no actions, no menu is built and _dxCreatePopupMenu keeps its previous value.
            // createDropDownButton_ShowDropDownControl checks for null before showing it.
            if (items.Any())
            {
                _dxCreatePopupMenu = new DXPopupMenu();
                ControlBindings.Register(_dxCreatePopupMenu);
                foreach (var action in items)
                {
                    var item = new DXMenuItem();
                    ControlBindings.AddCommandBinding(item, action, action.BindingOption);
                    ControlBindings.AddNotifyPropertyChangedBinding(item, x => x.Caption, action, x => x.Text);
                    _dxCreatePopupMenu.Items.Add(item);
                }
                _dxCreatePopupMenu.MenuViewType = MenuViewType.Menu;
            }
        }

        private void Items_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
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

        private void ShowNormal()
        {
            CheckUpdateAutoFit();
            // Leaving the busy state re-enables the content only when the view model is enabled
            // and not in error. The binding-time assignment checks IsEnabled alone.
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
            // Each subscription here has a matching unsubscription in
            // TableView_ViewModelUnbinding. Adding one without the other would leave the old view
            // model referenced after rebinding.
            _tree.NodeCellStyle += Handle_StatusItem;
            _tree.NodeDoubleClicked += NodeDoubleClicked;
            _tree.MouseClick += _grid_MouseClick;
            TableViewModel.Searching += TableViewModel_Searching;
            TableViewModel.ResetAutoFit += TableViewModel_ResetAutoFit;
            TableViewModel.Items.ListChanged += Items_ListChanged;
            TableViewModel.Filters.CollectionChanged += Filters_CollectionChanged;
            TableViewModel.Actions.CollectionChanged += Actions_CollectionChanged;
            TableViewModel.ExportToCsv += TableViewModel_ExportToCsv;

            // The handler gets the view model before DataSource is set and before PullSelection
            // runs at the end.
            GridViewHandler.ViewModel = TableViewModel;
            // While the view model reports a filtered state, the empty tree shows the "no matches"
            // text. Otherwise NoDataText is null.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(
                _tree,
                x => x.NoDataText,
                TableViewModel,
                x => x.IsFiltered,
                x =>
                    x
                        ? Garvanex.Shell.Properties.Resources.BaseTableView_No_matches_found
                        : null);

            // The tree builds its hierarchy from the items' Id and ParentId properties, as set in
            // InitializeComponent.
            _tree.DataSource = TableViewModel.Items;

            // One check button per filter, in the Filters order. Text, enabled state and
            // visibility follow the filter one-way, while Checked and IsActive are bound both
            // ways.
            foreach (var filter in TableViewModel.Filters)
            {
                var button = new CscCheckButton
                {
                    CscControlProperties =
                    {
                        ControlStyle = ControlStyleKind.Default,
                        UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Control
                    },
                    ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False,
                    AllowFocus = true,
                    AutoSize = true,
                    AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True,
                    AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True
                };
                button.ApplyControlStyle();
                button.ScaleToContainer(this);
                _filterFlowLayoutPanel.Controls.Add(button);
                ControlBindings.AddOneWayBinding(button, x => x.Text, filter, x => x.Text);
                ControlBindings.AddOneWayBinding(button, x => x.Enabled, filter, x => x.IsEnabled);
                ControlBindings.AddOneWayBinding(button, x => x.Visible, filter, x => x.IsVisible);
                ControlBindings.AddBinding(
                    button,
                    x => x.Checked,
                    filter,
                    x => x.IsActive);
            }

            {
                // A single reset button is added after the filter buttons. It starts hidden and is
                // bound to the clear-all command with the Hide option, as the delete and
                // clear-selection buttons are.
                var resetAllFiltersButton = new CscSimpleButton
                {
                    CscControlProperties =
                    {
                        ControlStyle = ControlStyleKind.Default,
                        UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Control
                    },
                    ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False,
                    AllowFocus = true,
                    Image = Images.icon_16_reset,
                    ImageLocation = ImageLocation.TopRight,
                    Visible = false,
                    AutoSize = true
                };
                resetAllFiltersButton.ApplyControlStyle();
                resetAllFiltersButton.ScaleToContainer(this);
                _filterFlowLayoutPanel.Controls.Add(resetAllFiltersButton);
                ControlBindings.AddOneWayBinding(
                    resetAllFiltersButton,
                    x => x.Text,
                    TableViewModel.ClearAllFiltersCommand,
                    x => x.Text);
                ControlBindings.AddCommandBinding(
                    resetAllFiltersButton,
                    TableViewModel.ClearAllFiltersCommand, BindingOptions.DefaultWithHandler | BindingOptions.Hide);
            }

            {
                // Command buttons are added in a fixed sequence: create, edit, grouped and single
                // "Other" actions, navigation, grouped and single folder actions, delete, and
                // clear selection.
                var createUserActions = TableViewModel.Actions.Where(x => x.ActionType == UserActionType.Create).OrderBy(x => x.SortOrder).ToList();
                if (createUserActions.Count > 0)
                {
                    // The default create action is the first one flagged IsDefault, otherwise the
                    // one with the lowest SortOrder. For create actions sorted 1, 2, 3 with none
                    // flagged, action 1 goes on the button and actions 2 and 3 go into the
                    // drop-down menu.
                    UserAction defaultAction = createUserActions.FirstOrDefault(x => x.IsDefault) ?? createUserActions.First();

                    // The drop-down arrow is visible only when more than one create action exists.
                    // A single action gives a plain primary button.
                    _createDropDownButton = new CscDropDownButtonControl
                    {
                        Button =
                        {
                            AllowFocus = true,
                            Image = Images.icon_16_add,
                            Text = defaultAction.Text,
                            CscControlProperties =
                            {
                                UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Control,
                                ControlStyle = ControlStyleKind.Primary
                            }
                        },
                        DropDown =
                        {
                            Visible = createUserActions.Count > 1
                        },
                        CscControlProperties =
                        {
                            ControlStyle = ControlStyleKind.SplitButton
                        }
                    };
                    _createDropDownButton.ApplyControlStyle();
                    _createDropDownButton.ScaleToContainer(this);
                    _commandFlowLayoutPanel.Controls.Add(_createDropDownButton);
                    ControlBindings.AddBinding(_createDropDownButton.Button, x => x.Text, defaultAction, x => x.Text);
                    ControlBindings.AddCommandBinding(_createDropDownButton.Button, defaultAction, BindingOptions.DefaultWithTooltip);
                    // Every create action except the default goes into the popup menu opened by
                    // the arrow.
                    InitializeCreatePopupMenu(createUserActions.Where(x => !Equals(x, defaultAction)));
                    _createDropDownButton.DropDown.Click += createDropDownButton_ShowDropDownControl;
                }

                // SingleOrDefault throws InvalidOperationException if the view model has two Edit
                // actions, so at most one is allowed. The same holds for Delete and ClearSelection
                // below.
                var editUserAction = TableViewModel.Actions.SingleOrDefault(x => x.ActionType == UserActionType.Edit);
                if (editUserAction != null)
                {
                    var editButton = new CscSimpleButton
                    {
                        AllowFocus = true,
                        Visible = true,
                        CscControlProperties =
                        {
                            ControlStyle = ControlStyleKind.Default
                        },
                        AutoSize = true
                    };
                    editButton.ApplyControlStyle();
                    editButton.ScaleToContainer(this);
                    _commandFlowLayoutPanel.Controls.Add(editButton);
                    ControlBindings.AddBinding(editButton, x => x.Text, editUserAction, x => x.Text);
                    ControlBindings.AddCommandBinding(editButton, editUserAction, BindingOptions.DefaultWithTooltip);
                }

                // Within the "Other" actions, any group with two or more members becomes one
                // drop-down button. Every remaining action, whether ungrouped or alone in its
                // group, gets its own control.
                var groupActions = TableViewModel.Actions.Where(x => x.ActionType == UserActionType.Other).OrderBy(x => x.SortOrder).ToList();
                {
                    // Null groups are dropped, so ungrouped actions never form a drop-down. For
                    // example, actions A and B in g1, C with no group and D in g2 give one
                    // drop-down for A and B, plus separate buttons for C and D.
                    var groups = groupActions.Select(x => x.Group).Distinct().ToList().Where(x => x != null).ToList();
                    foreach (var group in groups)
                    {
                        var actions1 = groupActions.Where(x => x.Group == group).ToList();
                        // Grouped actions are removed from the working list so the loop below does
                        // not create a second control for them. Group drop-downs therefore always
                        // come before the single buttons.
                        if (actions1.Count > 1)
                        {
                            var dropDownButton = new CscDropDownButton
                            {
                                AllowFocus = true,
                                Image = null,
                                CscControlProperties =
                                {
                                    UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Control,
                                    ControlStyle = ControlStyleKind.Default
                                },
                                AutoSize = true
                            };
                            dropDownButton.ApplyControlStyle();
                            dropDownButton.ScaleToContainer(this);
                            _commandFlowLayoutPanel.Controls.Add(dropDownButton);
                            var handler = new UserActionGroupHandler(ControlBindings, dropDownButton, actions1);
                            _userActionGroupHandlers.Add(handler);
                            foreach (var action in actions1)
                                groupActions.Remove(action);
                        }
                    }
                    // CreateControlForAction may return null when a subscriber handled the event
                    // without supplying a control. Such actions get no control.
                    foreach (var otherUserAction in groupActions)
                    {
                        Control control = CreateControlForAction(otherUserAction);
                        if (control != null)
                        {
                            control.ScaleToContainer(this);
                            _commandFlowLayoutPanel.Controls.Add(control);
                        }
                    }
                }
                // Navigation actions are not grouped. Each gets its own control in SortOrder.
                foreach (Control control in TableViewModel.Actions.Where(x => x.ActionType == UserActionType.Navigation).OrderBy(x => x.SortOrder).Select(CreateControlForAction).Where(control => control != null))
                {
                    control.ScaleToContainer(this);
                    _commandFlowLayoutPanel.Controls.Add(control);
                }

                // Folder actions follow the same grouping rule as the "Other" actions above.
                var folderActions = TableViewModel.Actions.Where(x => x.ActionType == UserActionType.Folders).OrderBy(x => x.SortOrder).ToList();
                {
                    var groups = folderActions.Select(x => x.Group).Distinct().ToList().Where(x => x != null).ToList();
                    foreach (var group in groups)
                    {
                        var actions1 = folderActions.Where(x => x.Group == group).ToList();
                        if (actions1.Count > 1)
                        {
                            var dropDownButton = new CscDropDownButton
                            {
                                AllowFocus = true,
                                Image = null,
                                CscControlProperties =
                                {
                                    UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Control,
                                    ControlStyle = ControlStyleKind.Default
                                },
                                AutoSize = true
                            };
                            dropDownButton.ApplyControlStyle();
                            dropDownButton.ScaleToContainer(this);
                            _commandFlowLayoutPanel.Controls.Add(dropDownButton);
                            var handler = new UserActionGroupHandler(ControlBindings, dropDownButton, actions1);
                            _userActionGroupHandlers.Add(handler);
                            foreach (var action in actions1)
                                folderActions.Remove(action);
                        }
                    }
                    foreach (var otherUserAction in folderActions)
                    {
                        Control control = CreateControlForAction(otherUserAction);
                        if (control != null)
                        {
                            control.ScaleToContainer(this);
                            _commandFlowLayoutPanel.Controls.Add(control);
                        }
                    }
                }

                var deleteAction = TableViewModel.Actions.SingleOrDefault(x => x.ActionType == UserActionType.Delete);
                if (deleteAction != null)
                {
                    var deleteButton = new CscSimpleButton
                    {
                        AllowFocus = true,
                        Visible = false,
                        Image = Images.icon_16_delete,
                        ImageLocation = ImageLocation.TopLeft,
                        CscControlProperties =
                        {
                            ControlStyle = ControlStyleKind.Default
                        },
                        AutoSize = true
                    };
                    deleteButton.ApplyControlStyle();
                    deleteButton.ScaleToContainer(this);
                    _commandFlowLayoutPanel.Controls.Add(deleteButton);
                    ControlBindings.AddBinding(deleteButton, x => x.Text, deleteAction, x => x.Text);
                    ControlBindings.AddCommandBinding(deleteButton, deleteAction, BindingOptions.DefaultWithHandler | BindingOptions.Hide);
                }

                var clearSelectionAction = TableViewModel.Actions.SingleOrDefault(x => x.ActionType == UserActionType.ClearSelection);
                if (clearSelectionAction != null)
                {
                    var clearSelectionButton = new CscSimpleButton
                    {
                        Image = Images.icon_16_reset,
                        Visible = false,
                        CscControlProperties =
                        {
                            ControlStyle = ControlStyleKind.Default
                        },
                        AutoSize = true
                    };
                    clearSelectionButton.ApplyControlStyle();
                    clearSelectionButton.ScaleToContainer(this);
                    _commandFlowLayoutPanel.Controls.Add(clearSelectionButton);
                    ControlBindings.AddBinding(clearSelectionButton, x => x.Text, clearSelectionAction, x => x.Text);
                    ControlBindings.AddCommandBinding(clearSelectionButton, clearSelectionAction, BindingOptions.DefaultWithHandler | BindingOptions.Hide);
                }

                // The folder toggle is created only when the view model offers an IFolderFilter
                // service. It goes into the right-hand flow, not the command flow.
                if (this.TableViewModel.GetService<IFolderFilter>() != null)
                {
                    // Initially visible only for views with a non-blank Id. Once bound, the main
                    // view model's IsFolderToggleVisible controls visibility.
                    var folderToggleButton = new CscLabelCheckButton
                    {
                        Image = Images.icon_16_folder_tree,
                        Visible = !string.IsNullOrWhiteSpace(Id),
                        CscControlProperties =
                        {
                            ControlStyle = ControlStyleKind.Accept
                        },
                        AutoSize = true,
                        Margin = new Padding(3, 5, 3, 5),
                        Padding = new Padding(5),
                        MinimumSize = new Size(30, 30),
                        IndentBetweenImageAndText = 2,
                        AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Default,
                        ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter
                    };
                    folderToggleButton.Appearance.ImageAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
                    folderToggleButton.ApplyControlStyle();
                    folderToggleButton.ScaleToContainer(this);
                    _rightCommandFlow.Controls.Add(folderToggleButton);
                    _foldersToggleButton = folderToggleButton;
                    // Runs the visibility handler directly so the toggle's bindings exist at once
                    // if the view is already visible, without waiting for a VisibleChanged event.
                    BaseTableView_VisibleChanged(this, EventArgs.Empty);
                }

                _panel.Enabled = TableViewModel.IsEnabled;
                // With AutoHideActions set, the action bar starts hidden even when actions exist.
                _commandFlowLayoutPanel.Visible = !AutoHideActions && TableViewModel.Actions.Count > 0;
                // The right-hand flow shows only if at least one child is visible. At this point
                // its only possible child is the folder toggle.
                _rightCommandFlow.Visible = _rightCommandFlow.Controls.OfType<Control>().Any(x => x.Visible);

                _filterFlowLayoutPanel.Visible =
                _bottomLine.Visible = TableViewModel.Filters.Count > 0;

                // callbacks

                ControlBindings.AddActionPropertyBinding(
                    this,
                    TableViewModel,
                    x => x.IsEnabled,
                    (view, b) =>
                    {
                        // The banner marks the disabled state. It appears when the view model
                        // becomes disabled and is removed when it is enabled again.
                        if (TableViewModel.IsEnabled)
                            HideBanner();
                        else
                            DisplayBanner();
                    });

                // Busy state follows the view model's IsUpdating one-way, through the IsBusy
                // setter and its overlay logic.
                ControlBindings.AddOneWayBinding(
                    this,
                    x => x.IsBusy,
                    TableViewModel,
                    x => x.IsUpdating);

                // Runs last, after DataSource is assigned, so the tree already holds the items
                // when the view model's selection and current item are applied to it.
                GridViewHandler.PullSelection();
                GridViewHandler.PullCurrent();
            }
        }

        /// <summary>
        /// Gives subscribers of ControlForUserActionCreating the first chance to supply the
        /// control. If the event is not marked handled, a default button is created with its text
        /// and command bound to the action.
        /// </summary>
        protected Control CreateControlForAction(UserAction action)
        {
            var e = new UserActionControlEventArgs(action);
            OnControlForUserActionCreating(e);
            // A handled event returns its Control as-is, even if it is null. Callers skip null
            // controls.
            if (e.Handled)
                return e.Control;
            var button = new CscSimpleButton
            {
                AllowFocus = true,
                Visible = true,
                CscControlProperties =
                {
                    ControlStyle = ControlStyleKind.Default
                },
                AutoSize = true
            };
            button.ApplyControlStyle();
            ControlBindings.AddOneWayBinding(button, x => x.Text, action, x => x.Text);
            ControlBindings.AddCommandBinding(button, action, action.BindingOption);
            button.Visible = true;
            return button;
        }

        /// <summary>
        /// Undoes the binding step in reverse spirit. It detaches events, clears the data source,
        /// and disposes every generated button so the next binding starts from empty panels.
        /// </summary>
        private void TableView_ViewModelUnbinding(object sender, EventArgs e)
        {
            _tree.NodeCellStyle -= Handle_StatusItem;
            _tree.MouseClick -= _grid_MouseClick;
            _tree.NodeDoubleClicked -= NodeDoubleClicked;
            TableViewModel.Searching -= TableViewModel_Searching;
            TableViewModel.ResetAutoFit -= TableViewModel_ResetAutoFit;
            TableViewModel.Items.ListChanged -= Items_ListChanged;
            TableViewModel.Filters.CollectionChanged -= Filters_CollectionChanged;
            TableViewModel.Actions.CollectionChanged -= Actions_CollectionChanged;
            TableViewModel.ExportToCsv -= TableViewModel_ExportToCsv;
            _tree.DataSource = null;
            GridViewHandler.ViewModel = null;

            // ToList takes a snapshot because disposing a WinForms control removes it from its
            // parent's Controls, which would change the collection while it is being enumerated.
            foreach (var control in _filterFlowLayoutPanel.Controls.OfType<Control>().ToList())
            {
                control.Dispose();
            }
            foreach (var control in _commandFlowLayoutPanel.Controls.OfType<Control>().ToList())
            {
                control.Dispose();
            }
            if (_createDropDownButton != null)
            {
                _createDropDownButton.DropDown.Click -= createDropDownButton_ShowDropDownControl;
                _createDropDownButton = null;
            }
            // The group handlers are disposed here, and the drop-down buttons they drive were
            // already disposed with the command panel.
            foreach (var handler in _userActionGroupHandlers)
            {
                handler.Dispose();
            }

            // The toggle lives in the right-hand flow, which the loops above do not clear, so it
            // is disposed separately after its bindings are removed.
            if (_foldersToggleButton != null)
            {
                _foldersToggleButtonBindings.Clear();
                _foldersToggleButton.Dispose();
                _foldersToggleButton = null;
            }

            // Removes every binding made through ControlBindings during binding, including the
            // filter, action and IsBusy bindings.
            ControlBindings.Clear();
            HideBanner();
        }
        /// <summary>
        /// Prefers a visible column whose field is "Title". Otherwise it takes the leftmost visible
        /// column whose format is not the image-to-HTML formatter, and returns null when no column
        /// qualifies.
        /// </summary>
        protected virtual DevExpress.XtraTreeList.Columns.TreeListColumn GetQuickSearchColumn()
        {
            DevExpress.XtraTreeList.Columns.TreeListColumn column = _tree.Columns.FirstOrDefault(x => x.Visible && x.FieldName == "Title");
            if (column != null)
                return column;

            foreach (var c in _tree.Columns
                .Where(x => x.Visible)
                .OrderBy(x => x.VisibleIndex))
            {
                // Image columns are skipped because they render icons rather than searchable text.
                if (!(c.Format?.Format is Csc.Infrastructure.Tools.Formatters.ImageTypeToHtmlStringFormatter))
                {
                    return c;
                }
            }

            return null;
        }

        protected void OnControlForUserActionCreating(UserActionControlEventArgs e)
        {
            ControlForUserActionCreating?.Invoke(this, e);
        }

        protected void OnItemDoubleClick(object item)
        {
            TableViewModel.ItemDefaultCommand.Execute(item);
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);
        }

        private void TableViewModel_ExportToCsv(object sender, ExportToCsvEventArgs e)
        {
            // The separator follows the current culture's list separator, for example a comma
            // under en-US. The file is written as UTF-8.
            var options = new CsvExportOptions(
                global::System.Globalization.CultureInfo.CurrentCulture.TextInfo.ListSeparator,
                global::System.Text.Encoding.UTF8);

            _tree.ExportToCsv(e.Path, options);
        }

        /// <summary>
        /// Only clears the flag. The actual fit happens on the next list change or when the busy
        /// state ends with nodes visible.
        /// </summary>
        private void TableViewModel_ResetAutoFit(object sender, EventArgs e)
        {
            _isAutoFit = false;
        }

        private void TableViewModel_Searching(object sender, SearchableEventArgs e)
        {
            _tree.FillSearchingEventArgs(e);
        }

        private void UpdateBanner()
        {
            if (_banner == null)
                return;

            // The row rectangle is relative to the tree, so the tree's Location is added to place
            // the banner in this view's coordinates. Rows at (0,30,1041,500) with the tree at
            // (0,11) give banner bounds (0,41,1041,499).
            var rowsRectangle = _tree.ViewInfo.ViewRects.Rows;
            ((Control)_banner).SetBounds(
                rowsRectangle.X + _tree.Location.X,
                rowsRectangle.Y + _tree.Location.Y,
                rowsRectangle.Width,
                rowsRectangle.Height -1);
        }

        private void UpdateQuickSearchColumn()
        {
        }
        private void UpdateTopTable()
        {
            _topTable.Visible = _commandFlowLayoutPanel.Visible || _rightCommandFlow.Visible;
        }

        #endregion Event Handlers
        /// <summary>
        /// Static, so it depends only on the sender tree and the node. Status colours take
        /// priority: Critical, then Warning, then Disabled, and each returns at once.
        /// </summary>
        public static void Handle_StatusItem(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            var item = ((CscTreeList2)sender).GetDataRecordByNode(e.Node);
            if (item is IStatusItem statusItem)
            {
                if (statusItem.Status == TableItemStatus.Critical)
                {
                    e.Appearance.ForeColor = UiGlobals.CriticalNotificationColor;
                    return;
                }
                else
                {
                    if (statusItem.Status == TableItemStatus.Warning)
                    {
                        e.Appearance.ForeColor = UiGlobals.WarningNotificationColor;
                        return;
                    }
                    else
                    {
                        if (statusItem.Status == TableItemStatus.Disabled)
                        {
                            e.Appearance.ForeColor = UiGlobals.DisabledTextColor;
                            return;
                        }
                    }
                }
            }

            // Reached only when no status colour was applied. An item whose underlying object is
            // disabled gets the disabled text colour, even if its own status is normal.
            if (item is IBaseCsObjectTableItem csObjectItem)
            {
                if (csObjectItem.CsObject is IEnableable
                        {
                            IsEnabled: false
                        } enableable)
                {
                    e.Appearance.ForeColor = UiGlobals.DisabledTextColor;
                }
            }
        }

        /// <summary>
        /// Opens the column dialog prefilled with the current and default columns. Only on success
        /// does it apply the chosen layout and save it, returning whether the dialog succeeded.
        /// </summary>
        public bool ShowSettings()
        {
            var view = new TableSettingsView
            {
                ViewModel =
                {
                    TableName = TableName
                }
            };
            view.ViewModel.SetColumns(_columnManager.GetColumns());
            view.ViewModel.SetDefaultColumns(_columnManager.GetDefaultColumns());

            // On cancel or failure, nothing in the tree or the settings changes.
            var dialogResult = DialogUtils.ShowDialogView(view);
            if (!dialogResult.IsSuccess)
                return false;

            // SetColumns changes the tree inside Begin/EndUpdate, and the explicit save then
            // records the result even if no Layout event follows.
            _columnManager.SetColumns(view.ViewModel.GetColumns());
            _settingsManager.SaveSettings();
            return true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree. Docking is resolved from the last-added child backwards, so in
        /// _panel the filter footer docks to the bottom first, the bottom line sits above it,
        /// _topTable docks to the top and _tree fills the rest. _opaquePanel is added to the view
        /// after _panel and stays behind it until brought to front.
        /// </summary>
        private void InitializeComponent()
        {
            _panel = new CscPanel();
            _progressPanel = new CscProgressPanel();
            _tree = new CscTreeList2();
            _topTable = new CscTableLayoutPanel();
            _headerLine = new CscLine();
            _commandFlowLayoutPanel = new CscFlowLayoutPanel();
            _rightCommandFlow = new CscFlowLayoutPanel();
            _bottomLine = new CscLine();
            _filterFlowLayoutPanel = new CscFlowLayoutPanel();
            _opaquePanel = new OpaquePanel();
            _progressCenterer = new Centerer();
            ((System.ComponentModel.ISupportInitialize)(_panel)).BeginInit();
            _panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_tree)).BeginInit();
            _topTable.SuspendLayout();
            SuspendLayout();
            // _panel
            _panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _panel.ContentImageOffset = new Point(0, 0);
            _panel.Controls.Add(_progressPanel);
            _panel.Controls.Add(_tree);
            _panel.Controls.Add(_topTable);
            _panel.Controls.Add(_bottomLine);
            _panel.Controls.Add(_filterFlowLayoutPanel);
            _panel.Dock = DockStyle.Fill;
            _panel.Location = new Point(0, 0);
            _panel.Margin = new Padding(0);
            _panel.Name = "_panel";
            _panel.Size = new Size(1041, 614);
            _panel.TabIndex = 9;
            // _progressPanel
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
            _progressPanel.LookAndFeel.SkinName = "GARVANEX Default";
            _progressPanel.Name = "_progressPanel";
            _progressPanel.Padding = new Padding(100, 50, 100, 50);
            _progressPanel.Size = new Size(456, 166);
            _progressPanel.TabIndex = 18;
            _progressPanel.Text = "progressPanel1";
            // _tree
            _tree.Appearance.Empty.BackColor = Color.Transparent;
            _tree.Appearance.Empty.Options.UseBackColor = true;
            _tree.Appearance.FocusedRow.BackColor = Color.FromArgb(251, 253, 251);
            _tree.Appearance.FocusedRow.Options.UseBackColor = true;
            _tree.Appearance.HeaderPanel.Font = new Font("Segoe UI", 9F);
            _tree.Appearance.HeaderPanel.ForeColor = Color.Gray;
            _tree.Appearance.HeaderPanel.Options.UseFont = true;
            _tree.Appearance.HeaderPanel.Options.UseForeColor = true;
            _tree.Appearance.HideSelectionRow.BackColor = Color.FromArgb(251, 253, 251);
            _tree.Appearance.HideSelectionRow.Options.UseBackColor = true;
            _tree.Appearance.Row.BackColor = Color.Transparent;
            _tree.Appearance.Row.Font = new Font("Segoe UI", 10.5F);
            _tree.Appearance.Row.Options.UseBackColor = true;
            _tree.Appearance.Row.Options.UseFont = true;
            _tree.Appearance.SelectedRow.BackColor = Color.FromArgb(204, 236, 215);
            _tree.Appearance.SelectedRow.Options.UseBackColor = true;
            _tree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _tree.Dock = DockStyle.Fill;
            _tree.HotTrackBackColor = Color.FromArgb(251, 253, 251);
            _tree.KeyFieldName = "Id";
            _tree.Location = new Point(0, 11);
            _tree.Margin = new Padding(0);
            _tree.Name = "_tree";
            _tree.NoDataText = null;
            _tree.OptionsBehavior.AllowCopyToClipboard = false;
            _tree.OptionsBehavior.AutoPopulateColumns = false;
            _tree.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            _tree.OptionsBehavior.Editable = false;
            _tree.OptionsBehavior.EnableFiltering = true;
            _tree.OptionsBehavior.PopulateServiceColumns = true;
            _tree.OptionsBehavior.ReadOnly = true;
            _tree.OptionsCustomization.AllowBandMoving = false;
            _tree.OptionsCustomization.AllowBandResizing = false;
            _tree.OptionsCustomization.AllowColumnMoving = false;
            _tree.OptionsCustomization.AllowColumnResizing = false;
            _tree.OptionsCustomization.AllowQuickHideColumns = false;
            _tree.OptionsCustomization.ShowBandsInCustomizationForm = false;
            _tree.OptionsFilter.AllowFilterEditor = false;
            _tree.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Extended;
            _tree.OptionsFilter.ShowAllValuesInCheckedFilterPopup = false;
            _tree.OptionsLayout.AddNewColumns = false;
            _tree.OptionsMenu.EnableColumnMenu = false;
            _tree.OptionsMenu.EnableFooterMenu = false;
            _tree.OptionsMenu.ShowAutoFilterRowItem = false;
            _tree.OptionsNavigation.AutoMoveRowFocus = true;
            _tree.OptionsNavigation.UseTabKey = true;
            _tree.OptionsSelection.EnableAppearanceFocusedCell = false;
            _tree.OptionsView.AllowGlyphSkinning = true;
            _tree.OptionsView.AllowHtmlDrawHeaders = true;
            _tree.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            _tree.OptionsView.ShowBandsMode = DevExpress.Utils.DefaultBoolean.False;
            _tree.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            _tree.OptionsView.ShowHorzLines = false;
            _tree.OptionsView.ShowIndicator = false;
            _tree.OptionsView.ShowVertLines = false;
            _tree.ParentFieldName = "ParentId";
            _tree.PreviewFieldName = "Preview";
            _tree.RowHeight = 32;
            _tree.Size = new Size(1041, 582);
            _tree.TabIndex = 19;
            // _topTable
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
            // _headerLine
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
            // _commandFlowLayoutPanel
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
            // _rightCommandFlow
            _rightCommandFlow.AutoSize = true;
            _rightCommandFlow.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _rightCommandFlow.Dock = DockStyle.Fill;
            _rightCommandFlow.Location = new Point(1027, 0);
            _rightCommandFlow.Margin = new Padding(0);
            _rightCommandFlow.Name = "_rightCommandFlow";
            _rightCommandFlow.Padding = new Padding(2, 5, 12, 5);
            _rightCommandFlow.Size = new Size(14, 10);
            _rightCommandFlow.TabIndex = 11;
            // _bottomLine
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
            // _filterFlowLayoutPanel
            _filterFlowLayoutPanel.AutoSize = true;
            _filterFlowLayoutPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _filterFlowLayoutPanel.BackColor = Color.Transparent;
            _filterFlowLayoutPanel.CscControlProperties.ControlStyle = ControlStyleKind.Footer;
            _filterFlowLayoutPanel.Dock = DockStyle.Bottom;
            _filterFlowLayoutPanel.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            _filterFlowLayoutPanel.Location = new Point(0, 594);
            _filterFlowLayoutPanel.Margin = new Padding(0);
            _filterFlowLayoutPanel.Name = "_filterFlowLayoutPanel";
            _filterFlowLayoutPanel.Padding = new Padding(10);
            _filterFlowLayoutPanel.Size = new Size(1041, 20);
            _filterFlowLayoutPanel.TabIndex = 11;
            // _opaquePanel
            _opaquePanel.BackColor = Color.Transparent;
            _opaquePanel.Dock = DockStyle.Fill;
            _opaquePanel.Location = new Point(0, 0);
            _opaquePanel.Margin = new Padding(0);
            _opaquePanel.Name = "_opaquePanel";
            _opaquePanel.Size = new Size(1041, 614);
            _opaquePanel.TabIndex = 17;
            _opaquePanel.Visible = false;
            // _progressCenterer
            _progressCenterer.Control = _progressPanel;
            // BaseTreeView
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_panel);
            Controls.Add(_opaquePanel);
            Margin = new Padding(0);
            Name = "BaseTreeView";
            Size = new Size(1041, 614);
            ((System.ComponentModel.ISupportInitialize)(_panel)).EndInit();
            _panel.ResumeLayout(false);
            _panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_tree)).EndInit();
            _topTable.ResumeLayout(false);
            _topTable.PerformLayout();
            ResumeLayout(false);
        }


        /// <summary>
        /// Converts between the tree's non-system columns and the dialog's TableColumnsGridItem
        /// rows, and keeps a width-free snapshot as defaults.
        /// </summary>
        private class ColumnManager
        {
            /// <summary>
            /// Null until Initialize runs, so GetDefaultColumns and RestoreDefault see null before
            /// that.
            /// </summary>
            private IList<TableColumnsGridItem> _defaulColumns;

            public CscTreeList2 Tree { get; set; }

            public bool IsInitialized { get; private set; }

            public IList<TableColumnsGridItem> GetColumns()
            {
                var result = new List<TableColumnsGridItem>();
                // Skips system columns and columns that are neither allowed nor visible. A column
                // that is not allowed but currently visible is still listed.
                foreach (var gridColumn in Tree.Columns.OfType<CscGridColumn>())
                {
                    if (gridColumn.IsSystemColumn)
                        continue;
                    if (!gridColumn.IsAllowed && !gridColumn.Visible)
                        continue;
                    var item = new TableColumnsGridItem
                    {
                        Id = gridColumn.Name,
                        Title = gridColumn.Caption,
                        Visible = gridColumn.Visible,
                        VisibleIndex = gridColumn.VisibleIndex,
                        Index = gridColumn.AbsoluteIndex,
                        IsFrozen = gridColumn.Fixed == FixedStyle.Left,
                        IsMovable = gridColumn.OptionsColumn.AllowMove,
                        Width = gridColumn.VisibleWidth
                    };
                    result.Add(item);
                }
                return result;
            }

            public IList<TableColumnsGridItem> GetDefaultColumns()
            {
                return _defaulColumns;
            }

            public void Initialize(bool force = false)
            {
                // Takes the default snapshot only once unless force is true. Later calls keep the
                // first snapshot even if the layout has changed since.
                if (IsInitialized && !force)
                    return;
                IsInitialized = true;
                // Widths are cleared in the snapshot, so restoring defaults keeps current widths;
                // SetColumns only writes widths that have a value.
                _defaulColumns = GetColumns();
                foreach (var column in _defaulColumns)
                {
                    column.Width = null;
                }
            }

            public void RestoreDefault()
            {
                SetColumns(_defaulColumns);
            }

            public void SetColumns(IList<TableColumnsGridItem> columns)
            {
                Tree.BeginUpdate();
                try
                {
                    // Every non-system column is first hidden and unfixed. A column left out of
                    // the list therefore ends up hidden rather than keeping its old state.
                    foreach (var gridColumn in Tree.Columns.OfType<CscGridColumn>())
                    {
                        if (gridColumn.IsSystemColumn)
                            continue;
                        gridColumn.Visible = false;
                        gridColumn.Fixed = FixedStyle.None;
                    }
                    // Items whose Id matches no column are ignored. Visibility comes from the
                    // VisibleIndex written here.
                    foreach (var item in columns)
                    {
                        var column = Tree.Columns.OfType<CscGridColumn>().FirstOrDefault(x => x.Name == item.Id);
                        if (column == null)
                            continue;
                        column.VisibleIndex = item.VisibleIndex;
                        column.Fixed = item.IsFrozen ? FixedStyle.Left : FixedStyle.None;
                        // Widths are applied only to resizable columns and only when the item
                        // carries a width.
                        if (column.OptionsColumn.AllowSize
                            && item.Width is int width)
                        {
                            column.Width = width;
                        }
                    }
                }
                finally
                {
                    Tree.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Reads and writes one Table entry in TableSettings, keyed by Id. It reconciles stored
        /// column order, hidden columns, fixed state and widths with the columns the tree actually
        /// has.
        /// </summary>
        private class SettingsManager
        {
            public CscTreeList2 Tree { get; set; }

            public string Id { get; set; }

            public TableSettings TableSettings { get; set; }

            public bool ApplySettings()
            {
                if (string.IsNullOrWhiteSpace(Id))
                    return false;
                if (TableSettings?.Tables == null)
                    return false;
                // Returns false without touching the tree if Id is blank, no tables are stored, or
                // there is no entry, or only a null entry, for this Id.
                int foundIndex = TableSettings.Tables.FindIndex(x => x.Id == Id);
                if (foundIndex < 0)
                    return false;
                var tableOrder = TableSettings.Tables[foundIndex];
                if (tableOrder == null)
                    return false;
                ApplySettings(tableOrder);
                return true;
            }

            public void SaveSettings()
            {
                if (string.IsNullOrWhiteSpace(Id))
                    return;
                if (TableSettings == null)
                    return;

                // The snapshot is taken from the tree first. Columns it leaves out are then
                // carried over from the stored entry by Merge.
                var currentTableOrder = GetTableSettings();
                try
                {
                    if (TableSettings.Tables == null)
                        TableSettings.Tables = new List<Table>();
                    // A missing stored entry gives null, which Merge treats as nothing to carry
                    // over.
                    var savedTableOrder = TableSettings.Tables.FirstOrDefault(x => x.Id == Id);
                    Merge(currentTableOrder, savedTableOrder);
                }
                catch
                {
                    currentTableOrder = null;
                }
                // Replaces the first entry with this Id, or adds one when there is none, so each
                // Id keeps a single entry.
                TableSettings.Tables.AddOrReplaceFirst(x => x.Id == Id, currentTableOrder);
            }

            /// <summary>
            /// Reconciles the stored entry with the tree and then applies it in three passes: it
            /// fixes membership and order, sets VisibleIndex and width, and then re-fixes columns.
            /// The stored Table is edited in place along the way.
            /// </summary>
            private void ApplySettings(Table settings)
            {
                Tree.BeginUpdate();
                try
                {
                    foreach (var gridColumn in Tree.Columns.OfType<CscGridColumn>())
                    {
                        if (gridColumn.IsSystemColumn)
                            continue;

                        if (!gridColumn.IsAllowed && !gridColumn.Visible)
                            continue;

                        // A name listed as hidden hides the column regardless of any entry it also
                        // has in Columns.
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
                                // A visible column unknown to the settings is inserted at its
                                // AbsoluteIndex, clamped to the list end. With 3 stored columns
                                // and AbsoluteIndex 5, it is appended at index 3.
                                int index = gridColumn.AbsoluteIndex >= settings.Columns.Count ? settings.Columns.Count : gridColumn.AbsoluteIndex;
                                column = new Column
                                {
                                    Id = gridColumn.Name,
                                    Fixed = gridColumn.Fixed == FixedStyle.Left
                                };
                                settings.Columns.Insert(index, column);
                                continue;
                            }
                            // An unknown invisible column is recorded as hidden, so later saves
                            // keep it hidden.
                            settings.HiddenColumns.Add(gridColumn.Name);
                            gridColumn.Visible = false;
                        }
                        else
                        {
                            // Columns the user may not move are pulled back to their AbsoluteIndex
                            // position in the stored order, clamped the same way, so saved
                            // settings cannot relocate them.
                            if (gridColumn.Visible && !gridColumn.OptionsColumn.AllowMove)
                            {
                                int currentIndex = settings.Columns.IndexOf(column);
                                int newIndex = gridColumn.AbsoluteIndex >= settings.Columns.Count ? settings.Columns.Count : gridColumn.AbsoluteIndex;
                                if (newIndex != currentIndex)
                                {
                                    settings.Columns.Move(currentIndex, newIndex);
                                }
                            }
                            if (!column.Fixed)
                            {
                                gridColumn.Fixed = FixedStyle.None;
                            }
                        }
                    }

                    // fix Fixed properties:

                    for (int i = 1; i < settings.Columns.Count; i++)
                    {
                        // Fixed columns must form a leading run. Once a column is not fixed, all
                        // after it are unfixed, so flags true, false, true become true, false,
                        // false.
                        if (!settings.Columns[i - 1].Fixed)
                            settings.Columns[i].Fixed = false;
                    }

                    // The list position becomes VisibleIndex. A stored width turns AutoFit off for
                    // that column, so the width sticks.
                    for (int i = 0; i < settings.Columns.Count; i++)
                    {
                        var column = settings.Columns[i];
                        var gridColumn = Tree.Columns.OfType<CscGridColumn>().FirstOrDefault(x => x.Name == column.Id);
                        if (gridColumn == null)
                            continue;
                        if (!gridColumn.IsAllowed && !gridColumn.Visible)
                            continue;

                        gridColumn.VisibleIndex = i;

                        if (gridColumn.OptionsColumn.AllowSize
                            && column.Width is int width)
                        {
                            gridColumn.Width = width;
                            gridColumn.AutoFit = false;
                        }
                    }

                    // Fixing runs last, after all visible indices are set, so the fixed run keeps
                    // the stored order.
                    foreach (var column in settings.Columns)
                    {
                        if (!column.Fixed)
                            continue;
                        var gridColumn = Tree.Columns.OfType<CscGridColumn>().FirstOrDefault(x => x.Name == column.Id);
                        if (gridColumn == null)
                            continue;

                        gridColumn.Fixed = FixedStyle.Left;
                    }
                }
                finally
                {
                    Tree.EndUpdate();
                }
            }

            private Table GetTableSettings()
            {
                var result = new Table
                {
                    Id = Id,
                };
                // Walks columns in visible order, so the stored Columns list is the left-to-right
                // order. Hidden columns have negative indices and are listed first among
                // HiddenColumns.
                foreach (var gridColumn in Tree.Columns.OfType<CscGridColumn>().OrderBy(x => x.VisibleIndex))
                {
                    if (gridColumn.IsSystemColumn)
                        continue;
                    // All not-allowed columns are left out here, visible or not. Merge can then
                    // restore their stored entries.
                    if (!gridColumn.IsAllowed)
                        continue;
                    if (!gridColumn.Visible)
                    {
                        result.HiddenColumns.Add(gridColumn.Name);
                        continue;
                    }
                    // Width is stored only for columns with AutoFit off, so auto-fitted columns
                    // fit again after a restore.
                    var column = new Column
                    {
                        Fixed = gridColumn.Fixed == FixedStyle.Left,
                        Id = gridColumn.Name,
                        Width = gridColumn.AutoFit ? new int?() : gridColumn.VisibleWidth
                    };
                    result.Columns.Add(column);
                }
                return result;
            }

            /// <summary>
            /// Adds back stored entries that the fresh snapshot omits, but only for names the tree
            /// still has, which means system or not-allowed columns. Names of columns that no
            /// longer exist are dropped.
            /// </summary>
            private void Merge(Table settings, Table saved)
            {
                if (saved != null)
                {
                    foreach (string hiddenColumnId in saved.HiddenColumns)
                    {
                        // The last condition is true when at least one tree column has this name.
                        if (!settings.Columns.Any(x => x.Id == hiddenColumnId)
                            && !settings.HiddenColumns.Any(x => x == hiddenColumnId)
                            && !Tree.Columns.All(x => x.Name != hiddenColumnId))
                        {
                            settings.HiddenColumns.Add(hiddenColumnId);
                        }
                    }

                    for (int i = 0; i < saved.Columns.Count; i++)
                    {
                        var visibleColumn = saved.Columns[i];
                        if (!settings.Columns.Any(x => x.Id == visibleColumn.Id)
                            && !settings.HiddenColumns.Any(x => x == visibleColumn.Id)
                            && !Tree.Columns.All(x => x.Name != visibleColumn.Id))
                        {
                            // Carried-over visible entries keep their stored position, clamped to
                            // the list end. Saved [A, X, B] with current [A, B] gives [A, X, B].
                            settings.Columns.Insert(i >= settings.Columns.Count ? settings.Columns.Count : i, visibleColumn);
                        }
                    }
                }
            }
        }

    }
}
