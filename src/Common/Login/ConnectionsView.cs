/*
 * Shows a list of connection items in a dialog and lets the user pick one or more. It wires edit,
 * delete, OK, cancel and create controls to commands on the view model. The constructor only
 * builds the layout and the grid column. The view model is read in the Load handler, so it must be
 * set before the control loads. Load binds the commands and data, then restores the current item
 * and the selection. Key presses and search text are passed through to the grid and the binder.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.Shapes;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.TableViews;
using DevExpress.LookAndFeel;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace Garvanex.Shell.Views.Common.Login
{
    public class ConnectionsView : DialogControlBase, IDialogView, ISearchable, IInputEventPerformer
    {
        #region Fields

        /// <summary>
        /// Defines the grid columns and applies the search string as a filter.
        /// </summary>
        protected readonly GridViewBinder GridViewBinder;
        /// <summary>
        /// Receives the view model as its data source in BindViewModel and is refreshed at the end
        /// of Load.
        /// </summary>
        protected readonly GridViewHandler GridViewHandler;
        /// <summary>
        /// Stays null unless there are at least two create actions. The drop-down handler checks
        /// for null before showing it.
        /// </summary>
        private DXPopupMenu _dxCreatePopupMenu;
        protected CscGridControl _grid;
        protected CscGridView _gridView;

        protected CscFlowLayoutPanel _customControlsPanel;
        protected CscTableLayoutPanel _topTable;
        protected CscFlowLayoutPanel _rightActionLayout;
        private CscIconButton _edit;
        private IContainer components;
        protected CscFlowLayoutPanel _leftActionLayout;
        protected CscLabel _caption;
        private CscIconButton _delete;
        private CscLine garvanexLine1;

        #endregion Fields

        #region Constructors

        public ConnectionsView()
        {
            InitializeComponent();
            _gridView.DefaultUi();
            _okButton.Text = Resources.GridSelectorViewBase_OkButtonText;
            _cancelButton.Text = Resources.GridSelectorViewBase_CancelButtonText;

            GridViewBinder = new GridViewBinder(_gridView);
            GridViewHandler = new GridViewHandler(_gridView);

            // The title column draws the item's HTML display name and can show images from the
            // 16-pixel image store inside that markup.
            GridViewBinder.AddColumn(c => c.NewTextColumn<ConnectionGridItem, string>(Resources.TitleColumn_Caption, 200, x => x.HtmlDisplayName)
                .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection))
                .SetDefaultRowVisibility()
                .AddColumn(c => c.NewFillerColumn(fieldName: "_dummy"));
            _gridView.CapitalizeColumnCaptions().SingleSelect().Readonly()
                .ColumnAutoWidth(true);
            // A double-click runs the same OkCommand that the OK button is bound to.
            _gridView.RowDoubleClicked += GridRowDoubleClicked;
            // Binding waits for Load because ViewModel is assigned after construction.
            Load += GridSelectorViewBase_Load;
        }

        #endregion Constructors

        #region Properties

        [UsedImplicitly]
        [Category("Appearance")]
        [DefaultValue("")]
        public string TableCaption
        {
            get { return _caption.Text; }
            set { _caption.Text = value; }
        }

        public ConnectionsViewModel ViewModel { get; set; }

        /// <summary>
        /// Assignments through the untyped interface are ignored, so callers must set the typed
        /// ViewModel property.
        /// </summary>
        object IView.ViewModel
        {
            get { return ViewModel; }
            set { }
        }

        IDialogViewModel IDialogView.DialogViewModel
        {
            get { return ViewModel; }
        }

        IButtonControl IDialogView.AcceptButton
        {
            get { return _okButton; }
        }

        IButtonControl IDialogView.CancelButton
        {
            get { return _cancelButton; }
        }

        #endregion Properties

        #region Public methods

        /// <summary>
        /// Marks the key as handled whether or not the grid acted on it. Callers can ask
        /// CanPerformOnKeyDown first.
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

        public void Search(string criteria)
        {
            GridViewBinder.SetSearchString(criteria);
        }

        #endregion Public methods

        private void BindViewModel()
        {
            ConnectionsViewModel vm = ViewModel;

            // Delete and Edit are optional: a null command hides the button. OK and Cancel are
            // bound unconditionally, so those two commands must not be null.
            if (vm.DeleteCommand != null)
                ControlBindings.AddCommandBinding(_delete, vm.DeleteCommand, BindingOptions.ApplyStyle);
            else
                _delete.Visible = false;

            if (vm.EditCommand != null)
                ControlBindings.AddCommandBinding(_edit, vm.EditCommand, BindingOptions.ApplyStyle);
            else
                _edit.Visible = false;

            ControlBindings.AddCommandBinding(_okButton, vm.OkCommand, BindingOptions.ApplyStyle);
            ControlBindings.AddCommandBinding(_cancelButton, vm.CancelCommand, BindingOptions.ApplyStyle);

            List<UserAction> availableCreateActions =
                ViewModel.Actions.Where(x => x.ActionType == UserActionType.Create).ToList();

            if (availableCreateActions.Count > 0)
            {
                // The default is the first action flagged IsDefault, otherwise the first create
                // action. For example, with create actions A, B (default) and C, the button shows
                // B and the popup menu lists A and C. With only A, the arrow is hidden and no menu
                // is built.
                UserAction defaultAction = availableCreateActions.FirstOrDefault(x => x.IsDefault) ??
                                           availableCreateActions.First();
                CscDropDownButton createDropDownButton = new CscDropDownButton()
                {
                    Image = Images.icon_16_add,
                    Text = defaultAction.Text,
                    DropDownArrowStyle = availableCreateActions.Count == 1 ?
                                             DropDownArrowStyle.Hide : DropDownArrowStyle.Show,
                    CscControlProperties =
                    {
                        ControlStyle = ControlStyleKind.SimpleButtonUi, UiStyleConrtollerStyle = Style.FramelessDropDownButtonUi
                    },
                    AutoSize = true
                };

                createDropDownButton.ApplyControlStyle();
                createDropDownButton.ScaleToContainer(this);

                // Keeps the button text in step with later changes to the default action's Text.
                ControlBindings.AddBinding(createDropDownButton, x => x.Text, defaultAction, x => x.Text);
                ControlBindings.AddCommandBinding(createDropDownButton, defaultAction, BindingOptions.None);
                _customControlsPanel.Controls.Add(createDropDownButton);

                // Every create action except the default goes into the popup menu.
                InitializeCreatePopupMenu(availableCreateActions.Where(x => !Equals(x, defaultAction)));
                createDropDownButton.ShowDropDownControl += createDropDownButton_ShowDropDownControl;
            }

            _grid.DataSource = vm.Items;
            GridViewHandler.DataSource = vm;
        }

        /// <summary>
        /// Opens the popup menu one pixel below the button's bottom edge. For a 30-pixel-high
        /// button, the menu appears at y = 31 relative to the button.
        /// </summary>
        private void createDropDownButton_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e)
        {
            if (_dxCreatePopupMenu != null)
            {
                UserLookAndFeel uiIface = UserLookAndFeel.Default;
                Control dropDownButton = (Control)sender;
                var location = new System.Drawing.Point(0, dropDownButton.Height + 1);
                ((IDXDropDownControl)_dxCreatePopupMenu).Show(new SkinMenuManager(uiIface), dropDownButton, location);
            }
        }

        private void GridRowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
        {
            ViewModel.OkCommand.Execute(null);
        }


        /// <summary>
        /// The order of steps matters here. Current and the selected items are read before
        /// BindViewModel and written back after it. This keeps whatever binding the grid and
        /// handler does from replacing the item that was current before Load.
        /// </summary>
        private void GridSelectorViewBase_Load(object sender, EventArgs e)
        {
            // This can switch multi-select on but never turns it off.
            if (ViewModel.IsMultiSelect && !_gridView.OptionsSelection.MultiSelect)
            {
                _gridView.MultiSelect();
            }

            ISelectItems selectItems = ViewModel as ISelectItems;
            var selectedItemList = selectItems?.GetSelectedItems();

            ConnectionGridItem current = ViewModel.Current;
            BindViewModel();
            if (current != null)
                ViewModel.Current = current;

            if (selectItems != null)
            {
                // When nothing was selected but a current item exists, that item becomes the only
                // selection. If neither exists, the original null or empty list is passed through
                // unchanged.
                if (selectedItemList == null || selectedItemList.Count == 0)
                    if (ViewModel.Current != null)
                        selectedItemList = new[] { ViewModel.Current };

                selectItems.SetSelectedItems(selectedItemList);
            }
            GridViewHandler.UpdateGridView();
        }

        #region Private methods

        private void InitializeCreatePopupMenu(IEnumerable<UserAction> actions)
        {
            // Materializes a lazy sequence once, so that Any and foreach do not enumerate the
            // filter twice.
            IList<UserAction> availableActions = actions as IList<UserAction> ?? actions.ToList();
            if (availableActions.Any())
            {
                _dxCreatePopupMenu = new DXPopupMenu() { MenuViewType = MenuViewType.Menu };
                ControlBindings.Register(_dxCreatePopupMenu);
                foreach (var action in availableActions)
                {
                    DXMenuItem subMenuItem = new DXMenuItem();

                    // Each menu item runs its action as a command, and its caption follows the
                    // action's Text through property-change notification.
                    ControlBindings.AddCommandBinding(subMenuItem, action, BindingOptions.ApplyStyle);
                    ControlBindings.AddNotifyPropertyChangedBinding(subMenuItem, x => x.Caption, action, x => x.Text);
                    _dxCreatePopupMenu.Items.Add(subMenuItem);
                }
            }
        }

        #endregion


        /// <summary>
        /// Lays out a three-column top bar: the caption on the left, a stretching middle column,
        /// and the edit and delete buttons on the right. Below it come a one-pixel separator line
        /// and the grid filling the rest of the panel. The create controls go into the left command
        /// panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConnectionsView));
            this._grid = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
            this._gridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
            this._customControlsPanel = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._topTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._rightActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._edit = new Garvanex.Controls.Controls.CscIconButton();
            this._delete = new Garvanex.Controls.Controls.CscIconButton();
            this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.CscLabel();
            this.garvanexLine1 = new Garvanex.Controls.UserControls.CscLine();
            this.Panel.SuspendLayout();
            this.LeftCommandPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this._topTable.SuspendLayout();
            this._rightActionLayout.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // Panel
            // 
            this.Panel.Controls.Add(this.garvanexLine1);
            this.Panel.Controls.Add(this._grid);
            this.Panel.Controls.Add(this._topTable);
            this.Panel.Size = new System.Drawing.Size(664, 430);
            // 
            // LeftCommandPanel
            // 
            this.LeftCommandPanel.Controls.Add(this._customControlsPanel);
            this.LeftCommandPanel.Size = new System.Drawing.Size(414, 60);
            // 
            // _grid
            // 
            this._grid.Cursor = System.Windows.Forms.Cursors.Default;
            this._grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grid.Location = new System.Drawing.Point(0, 50);
            this._grid.MainView = this._gridView;
            this._grid.Name = "_grid";
            this._grid.Size = new System.Drawing.Size(664, 380);
            this._grid.TabIndex = 0;
            this._grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this._gridView});
            // 
            // _gridView
            // 
            this._gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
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
            // _customControlsPanel
            // 
            this._customControlsPanel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LayoutPanelUi;
            this._customControlsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._customControlsPanel.Location = new System.Drawing.Point(0, 0);
            this._customControlsPanel.Margin = new System.Windows.Forms.Padding(0);
            this._customControlsPanel.Name = "_customControlsPanel";
            this._customControlsPanel.Padding = new System.Windows.Forms.Padding(15, 10, 15, 10);
            this._customControlsPanel.Size = new System.Drawing.Size(414, 60);
            this._customControlsPanel.TabIndex = 5;
            // 
            // _topTable
            // 
            this._topTable.AutoSize = true;
            this._topTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._topTable.ColumnCount = 3;
            this._topTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._topTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._topTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._topTable.Controls.Add(this._rightActionLayout, 2, 0);
            this._topTable.Controls.Add(this._leftActionLayout, 0, 0);
            this._topTable.Dock = System.Windows.Forms.DockStyle.Top;
            this._topTable.LineColor = System.Drawing.Color.Empty;
            this._topTable.LineWidth = 0F;
            this._topTable.Location = new System.Drawing.Point(0, 0);
            this._topTable.Margin = new System.Windows.Forms.Padding(0);
            this._topTable.MinimumSize = new System.Drawing.Size(190, 0);
            this._topTable.Name = "_topTable";
            this._topTable.RowCount = 1;
            this._topTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._topTable.Size = new System.Drawing.Size(664, 50);
            this._topTable.TabIndex = 6;
            // 
            // _rightActionLayout
            // 
            this._rightActionLayout.AutoSize = true;
            this._rightActionLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._rightActionLayout.Controls.Add(this._edit);
            this._rightActionLayout.Controls.Add(this._delete);
            this._rightActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FlowLayoutPanelUi;
            this._rightActionLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rightActionLayout.Location = new System.Drawing.Point(542, 0);
            this._rightActionLayout.Margin = new System.Windows.Forms.Padding(0);
            this._rightActionLayout.Name = "_rightActionLayout";
            this._rightActionLayout.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this._rightActionLayout.Size = new System.Drawing.Size(122, 50);
            this._rightActionLayout.TabIndex = 1;
            this._rightActionLayout.WrapContents = false;
            // 
            // _edit
            // 
            this._edit.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_edit.Appearance.DisabledImage")));
            this._edit.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_edit.Appearance.HoverImage")));
            this._edit.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_edit.Appearance.Image")));
            this._edit.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_edit.Appearance.PressedImage")));
            this._edit.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._edit.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.IconButtonUi;
            this._edit.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FramelessButtonUi;
            this._edit.DialogResult = System.Windows.Forms.DialogResult.None;
            this._edit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._edit.Image = global::Garvanex.Shell.Images.icon_16_details;
            this._edit.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._edit.Inflate = 0;
            this._edit.IsRounded = false;
            this._edit.Location = new System.Drawing.Point(15, 10);
            this._edit.Margin = new System.Windows.Forms.Padding(5);
            this._edit.MinimumSize = new System.Drawing.Size(0, 30);
            this._edit.Name = "_edit";
            this._edit.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._edit.Size = new System.Drawing.Size(41, 30);
            this._edit.TabIndex = 0;
            // 
            // _delete
            // 
            this._delete.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.DisabledImage")));
            this._delete.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.HoverImage")));
            this._delete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.Image")));
            this._delete.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.PressedImage")));
            this._delete.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._delete.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.IconButtonUi;
            this._delete.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FramelessButtonUi;
            this._delete.DialogResult = System.Windows.Forms.DialogResult.None;
            this._delete.Dock = System.Windows.Forms.DockStyle.Fill;
            this._delete.Image = global::Garvanex.Shell.Images.icon_16_delete;
            this._delete.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._delete.Inflate = 0;
            this._delete.IsRounded = false;
            this._delete.Location = new System.Drawing.Point(66, 10);
            this._delete.Margin = new System.Windows.Forms.Padding(5);
            this._delete.MinimumSize = new System.Drawing.Size(0, 30);
            this._delete.Name = "_delete";
            this._delete.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._delete.Size = new System.Drawing.Size(41, 30);
            this._delete.TabIndex = 1;
            // 
            // _leftActionLayout
            // 
            this._leftActionLayout.AutoSize = true;
            this._leftActionLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._leftActionLayout.Controls.Add(this._caption);
            this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FlowLayoutPanelUi;
            this._leftActionLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._leftActionLayout.Location = new System.Drawing.Point(0, 0);
            this._leftActionLayout.Margin = new System.Windows.Forms.Padding(0);
            this._leftActionLayout.Name = "_leftActionLayout";
            this._leftActionLayout.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this._leftActionLayout.Size = new System.Drawing.Size(111, 50);
            this._leftActionLayout.TabIndex = 0;
            this._leftActionLayout.WrapContents = false;
            // 
            // _caption
            // 
            this._caption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ContextCaptionUi;
            this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LabelTextProximaRegularShallow;
            this._caption.Dock = System.Windows.Forms.DockStyle.Fill;
            this._caption.Location = new System.Drawing.Point(15, 10);
            this._caption.Margin = new System.Windows.Forms.Padding(5);
            this._caption.MinimumSize = new System.Drawing.Size(0, 30);
            this._caption.Name = "_caption";
            this._caption.Size = new System.Drawing.Size(81, 30);
            this._caption.TabIndex = 1;
            this._caption.Text = "Connections";
            // 
            // garvanexLine1
            // 
            this.garvanexLine1.AutoSize = true;
            this.garvanexLine1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.garvanexLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.garvanexLine1.LineWidth = 1;
            this.garvanexLine1.Location = new System.Drawing.Point(0, 50);
            this.garvanexLine1.Name = "garvanexLine1";
            this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            this.garvanexLine1.Size = new System.Drawing.Size(664, 1);
            this.garvanexLine1.TabIndex = 7;
            // 
            // ConnectionsView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ConnectionsView";
            this.Size = new System.Drawing.Size(664, 491);
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.LeftCommandPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this._topTable.ResumeLayout(false);
            this._topTable.PerformLayout();
            this._rightActionLayout.ResumeLayout(false);
            this._rightActionLayout.PerformLayout();
            this._leftActionLayout.ResumeLayout(false);
            this._leftActionLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
