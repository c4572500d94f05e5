/*
 * Shows a searchable grid of connections as a dialog, with edit and delete buttons, a create
 * button, a "Keep current user" check box, and Connect and Cancel buttons. The constructor builds
 * the controls and the grid column and hooks the events. QuickConnectionView_ViewModelBinding
 * casts the view model to ConnectionsViewModel and binds its commands to the buttons. It also
 * builds the create button and its popup menu, attaches the items to the grid and restores the
 * selection. Undo steps for that work are registered with ControlBindings as Disposer objects, and
 * ControlBindings.Clear is called on unbinding.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.TableViews;
using Csc.Infrastructure.Tools;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using Resources = Garvanex.Shell.Properties.Resources;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Controls.Editors;
using System.Collections;

namespace Garvanex.Shell.Views.Common.Login
{
    public class QuickConnectionView : CscXtraView, IDialogView
    {
        /// <summary>
        /// Wraps a delegate as an IDisposable so an undo step can be registered wherever a
        /// disposable is expected. The action runs on the first Dispose only.
        /// </summary>
        private class Disposer : IDisposable
        {
            private readonly Action _action;
            private bool _disposed;

            public Disposer(Action action)
            {
                _action = action ?? throw new ArgumentNullException(nameof(action));
            }

            public void Dispose()
            {
                if (_disposed)
                    return;

                // The flag is set before the action runs, so a second Dispose, even one made from
                // inside the action, does nothing. An action that throws is not retried.
                _disposed = true;
                _action();
            }
        }

        private readonly GridViewBinder _gridViewBinder;
        private readonly GridViewHandler _gridViewHandler;

        /// <summary>
        /// Holds the create actions other than the default one. It stays null when there are none,
        /// and then the drop-down handler shows nothing.
        /// </summary>
        private DXPopupMenu _dxCreatePopupMenu;

        protected CscGridControl _grid;
        protected CscGridView _gridView;
        protected CscFlowLayoutPanel _customControlsPanel;
        protected CscTableLayoutPanel _topTable;
        protected CscFlowLayoutPanel _rightActionLayout;
        private CscIconButton _edit;
        private System.ComponentModel.IContainer components;
        protected CscFlowLayoutPanel _leftActionLayout;
        private CscIconButton _delete;
        private CscLine cscLine1;
        private CscViewFooterControl _footer;
        private CscViewHeaderControl _header;
        private CscLine cscLine3;
        protected CscTableLayoutPanel _optionsTable;
        private CscCheckBox _keepCurrentUser;
        protected internal CscFlowLayoutPanel RightCommandPanel;
        protected CscSimpleButton _okButton;
        protected CscSimpleButton _cancelButton;
        protected CscLabel _caption;

        public QuickConnectionView()
        {
            InitializeComponent();
            _gridView.DefaultUi();

            // Both helpers need _gridView, which exists only after InitializeComponent, so they
            // must be created after it.
            _gridViewBinder = new GridViewBinder(_gridView);
            _gridViewHandler = new GridViewHandler(_gridView);
            // One text column draws HtmlDisplayName as HTML, and search matches its plain-text
            // form. The filler column takes up any width left over.
            _gridViewBinder
                .AddColumn(c => c.NewTextColumn<ConnectionGridItem, string>(Resources.TitleColumn_Caption, 200,
                    x => x.HtmlDisplayName).AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection).
                    SearchWith(Globals.Formatters.HtmlToPlainTextFormatter))
                .SetDefaultRowVisibility()
                .AddColumn(c => c.NewFillerColumn(0, "_dummy"));

            _gridView
                .CapitalizeColumnCaptions()
                .SingleSelect()
                .Readonly()
                .ColumnAutoWidth();

            _gridView.RowDoubleClicked += GridRowDoubleClicked;
            _header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;

            ViewModelBinding += QuickConnectionView_ViewModelBinding;
            ViewModelUnbinding += QuickConnectionView_ViewModelUnbinding;
            Load += QuickConnectionView_Load;

        }

        /// <summary>
        /// Assignments through the IView interface are ignored; reads return the base ViewModel.
        /// </summary>
        object IView.ViewModel
        {
            get => ViewModel;
            set { }
        }

        /// <summary>
        /// This is null when the bound view model does not implement IDialogViewModel.
        /// </summary>
        IDialogViewModel IDialogView.DialogViewModel => ViewModel as IDialogViewModel;

        IButtonControl IDialogView.AcceptButton => _okButton;

        IButtonControl IDialogView.CancelButton => _cancelButton;

        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            return _grid.CanPerformKeyDown(e);
        }

        /// <summary>
        /// The key is marked handled after the grid processes it, so it goes no further.
        /// </summary>
        public void PerformOnKeyDown(KeyEventArgs e)
        {
            _grid.PerformKeyDown(e);
            e.Handled = true;
        }

        public void Search(string criteria)
        {
            _header.SearchControl.Text = criteria;
        }

        /// <summary>
        /// Opens the popup just under the button's left edge: a button 30 high places it at (0, 31)
        /// relative to the button.
        /// </summary>
        private void createDropDownButton_ShowDropDownControl(object sender, ShowDropDownControlEventArgs e)
        {
            if (_dxCreatePopupMenu != null)
            {
                var manager = DevExpress.LookAndFeel.UserLookAndFeel.Default;
                var control = (Control)sender;
                var point = new Point(0, control.Height + 1);
                _dxCreatePopupMenu.Show(new SkinMenuManager(manager), control, point);
            }
        }

        /// <summary>
        /// The cast throws if the view model is not a ConnectionsViewModel.
        /// </summary>
        private void GridRowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
        {
            ((ConnectionsViewModel)ViewModel).OkCommand.Execute(null);
        }

        private void InitializeCreatePopupMenu(IEnumerable<UserAction> actions)
        {
            // The list is materialized once because the caller passes a lazy Where, and it is
            // enumerated twice here.
            IList<UserAction> list = actions as IList<UserAction> ?? actions.ToList();
            // With no extra actions, no menu is built.
            if (list.Any())
            {
                _dxCreatePopupMenu = new DXPopupMenu { MenuViewType = MenuViewType.Menu};
                ControlBindings.Register(_dxCreatePopupMenu);

                foreach (var action in list)
                {
                    var item = new DXMenuItem();
                    // Each item runs its action's command, and its caption follows the action's
                    // Text.
                    ControlBindings.AddCommandBinding(item, action);
                    ControlBindings.AddNotifyPropertyChangedBinding(item, x => x.Caption, action, x => x.Text);
                    _dxCreatePopupMenu.Items.Add(item);
                }
            }
        }

        private void QuickConnectionView_Load(object sender, EventArgs e)
        {
            Csc.Infrastructure.Bindings.Helpers.ActivateControl(_header.SearchControl);
        }

        private void QuickConnectionView_ViewModelBinding(object sender, EventArgs e)
        {
            var vm = (ConnectionsViewModel)ViewModel;
            // Multi-select is only ever switched on here, never back off.
            if (vm.IsMultiSelect && !_gridView.OptionsSelection.MultiSelect)
            {
                _gridView.MultiSelect();
            }

            // The selection and Current are captured before the grid gets its data, so they can be
            // reapplied once it is attached.
            var selectable = ViewModel as ISelectItems;
            var selection = selectable?.GetSelectedItems();
            var current = vm.Current;

            
            // A null command hides the matching button instead of leaving it unbound.
            if (vm.DeleteCommand != null)
            {
                ControlBindings.AddCommandBinding(_delete, vm.DeleteCommand);
            }
            else
            {
                _delete.Visible = false;
            }

            if (vm.EditCommand != null)
            {
                ControlBindings.AddCommandBinding(_edit, vm.EditCommand);
            }
            else
            {
                _edit.Visible = false;
            }

            ControlBindings.AddCommandBinding(_okButton, vm.OkCommand);
            ControlBindings.AddCommandBinding(_cancelButton, vm.CancelCommand);

            // From here to bind the drop down button to action to create
            var register = vm.Actions.Where(x => x.ActionType == UserActionType.Create).ToList();
            // The default action is the first one marked IsDefault, else the first create action.
            // With actions A, B (default) and C, the button shows B and the menu lists A and C.
            // With a single action the arrow is hidden.
            if (register.Count > 0)
            {
                var defaultAction =
                    register.FirstOrDefault(x => x.IsDefault) ??
                    register.First();
                var createDropDownButton = new CscDropDownButton
                {
                    Image = Images.icon_16_add,
                    Text = defaultAction.Text,
                    DropDownArrowStyle = register.Count == 1 ? DropDownArrowStyle.Hide : DropDownArrowStyle.SplitButton,
                    CscControlProperties = {ControlStyle = ControlStyleKind.TertiaryButton, UiStyleConrtollerStyle = Style.PrimaryButton},
                    AutoSize = true
                };

                createDropDownButton.ApplyControlStyle();
                createDropDownButton.ScaleToContainer(this);

                ControlBindings.AddBinding(
                    createDropDownButton,
                    x => x.Text,
                    defaultAction,
                    x => x.Text,
                    DataSourceUpdateMode.OnPropertyChanged,
                    false);

                ControlBindings.AddCommandBinding(createDropDownButton, defaultAction, BindingOptions.None);
       
                _leftActionLayout.Controls.Add(createDropDownButton);
                // Registering the removal lets the added button be taken out of the layout with
                // the other bindings.
                ControlBindings.Register(new Disposer(() => _leftActionLayout.Controls.Remove(createDropDownButton)));

                // The comparison uses Equals, so any other action equal to the default is also
                // left out of the menu.
                var rest = register.Where(x => !x.Equals(defaultAction));
                InitializeCreatePopupMenu(rest);
                
                createDropDownButton.ShowDropDownControl += createDropDownButton_ShowDropDownControl;
            }

            // From here to bind the list
            _grid.DataSource = vm.Items;
            _gridViewHandler.DataSource = vm;
            // Detaches the grid from the view model's items when the registered bindings are
            // disposed.
            ControlBindings.Register(new Disposer(() =>
            {
                _gridViewHandler.DataSource = null;
                _grid.DataSource = null;
            }));

            if (current != null)
            {
                vm.Current = current;
            }   
            if (selectable != null)
            {
                // With no saved selection, the selection falls back to Current. If Current is also
                // null, the empty or null selection is passed on unchanged.
                if (selection == null || selection.Count == 0)
                {
                    if (vm.Current != null)
                    {
                        selection = new[] { vm.Current };
                    }
                }
                selectable.SetSelectedItems(selection);
            }

            // The grid is refreshed after the data source, Current and selection are all set.
            _gridViewHandler.UpdateGridView();

            // The check box writes KeepCurrentUser as soon as its value changes.
            ControlBindings.AddBinding(
                _keepCurrentUser.Edit,
                x => x.EditValue,
                vm,
                x => x.KeepCurrentUser,
                DataSourceUpdateMode.OnPropertyChanged,
                false);
        }

        private void QuickConnectionView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }

        private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            // The header's search text goes to the binder, which filters the title column.
            _gridViewBinder.SetSearchString(e.SearchString);
      }

        /// <summary>
        /// Docked controls are laid out from the last one added back to the first. The footer docks
        /// at the bottom, then the header, action bar and line at the top, then the options table
        /// and line at the bottom, and the grid fills what is left. This gives the grid y 102 and
        /// height 277, ending at the line at 379.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuickConnectionView));
            _grid = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
            _gridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
            _customControlsPanel = new CscFlowLayoutPanel();
            _topTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _rightActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            _edit = new Garvanex.Controls.Controls.CscIconButton();
            _delete = new Garvanex.Controls.Controls.CscIconButton();
            _leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            _caption = new Garvanex.Controls.Controls.CscLabel();
            cscLine1 = new Garvanex.Controls.UserControls.CscLine();
            _footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
            RightCommandPanel = new CscFlowLayoutPanel();
            _cancelButton = new Garvanex.Controls.Controls.CscSimpleButton();
            _okButton = new Garvanex.Controls.Controls.CscSimpleButton();
            _header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            cscLine3 = new Garvanex.Controls.UserControls.CscLine();
            _optionsTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _keepCurrentUser = new CscCheckBox();
            ((System.ComponentModel.ISupportInitialize)(_grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_gridView)).BeginInit();
            _topTable.SuspendLayout();
            _rightActionLayout.SuspendLayout();
            _leftActionLayout.SuspendLayout();
            _footer.Panel.SuspendLayout();
            _footer.SuspendLayout();
            RightCommandPanel.SuspendLayout();
            _optionsTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)this._keepCurrentUser.CheckEditProperties).BeginInit();
            this.SuspendLayout();
            // 
            // _grid
            // 
            this._grid.Cursor = System.Windows.Forms.Cursors.Default;
            this._grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grid.Location = new System.Drawing.Point(0, 102);
            this._grid.MainView = this._gridView;
            this._grid.Name = "_grid";
            this._grid.Size = new System.Drawing.Size(664, 277);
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
            _customControlsPanel.CscControlProperties.ControlStyle = ControlStyleKind.FilterSurface;
            _customControlsPanel.Dock = DockStyle.Fill;
            _customControlsPanel.Location = new Point(0, 0);
            _customControlsPanel.Margin = new Padding(0);
            _customControlsPanel.Name = "_customControlsPanel";
            _customControlsPanel.Padding = new Padding(15, 10, 15, 10);
            _customControlsPanel.Size = new Size(414, 60);
            _customControlsPanel.TabIndex = 5;
            // 
            // _topTable
            // 
            _topTable.AutoSize = true;
            _topTable.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _topTable.ColumnCount = 3;
            _topTable.ColumnStyles.Add(new ColumnStyle());
            _topTable.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _topTable.ColumnStyles.Add(new ColumnStyle());
            _topTable.Controls.Add(_rightActionLayout, 2, 0);
            _topTable.Controls.Add(_leftActionLayout, 0, 0);
            _topTable.Dock = DockStyle.Top;
            _topTable.LineColor = Color.Empty;
            _topTable.LineWidth = 0F;
            _topTable.Location = new Point(0, 51);
            _topTable.Margin = new Padding(0);
            _topTable.MinimumSize = new Size(190, 0);
            _topTable.Name = "_topTable";
            _topTable.RowCount = 1;
            _topTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _topTable.Size = new Size(664, 50);
            _topTable.TabIndex = 6;
            // 
            // _rightActionLayout
            // 
            _rightActionLayout.AutoSize = true;
            _rightActionLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _rightActionLayout.Controls.Add(_edit);
            _rightActionLayout.Controls.Add(_delete);
            _rightActionLayout.CscControlProperties.ControlStyle = ControlStyleKind.NavigationSurface;
            _rightActionLayout.Dock = DockStyle.Fill;
            _rightActionLayout.Location = new Point(542, 0);
            _rightActionLayout.Margin = new Padding(0);
            _rightActionLayout.Name = "_rightActionLayout";
            _rightActionLayout.Padding = new Padding(10, 5, 10, 5);
            _rightActionLayout.Size = new Size(122, 50);
            _rightActionLayout.TabIndex = 1;
            _rightActionLayout.WrapContents = false;
            // 
            // _edit
            // 
            _edit.Appearance.DisabledImage = ((Image)(resources.GetObject("_edit.Appearance.DisabledImage")));
            _edit.Appearance.HoverImage = ((Image)(resources.GetObject("_edit.Appearance.HoverImage")));
            _edit.Appearance.Image = ((Image)(resources.GetObject("_edit.Appearance.Image")));
            _edit.Appearance.PressedImage = ((Image)(resources.GetObject("_edit.Appearance.PressedImage")));
            _edit.AutoSizeMode = LabelAutoSizeMode.Vertical;
            _edit.CscControlProperties.ControlStyle = ControlStyleKind.NavigationButton;
            _edit.CscControlProperties.UiStyleConrtollerStyle = Style.NavigationButton;
            _edit.DialogResult = DialogResult.None;
            _edit.Dock = DockStyle.Fill;
            _edit.Image = Images.icon_16_details;
            _edit.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            _edit.Inflate = 0;
            _edit.IsRounded = false;
            _edit.Location = new Point(15, 10);
            _edit.Margin = new Padding(5);
            _edit.MinimumSize = new Size(0, 30);
            _edit.Name = "_edit";
            _edit.Padding = new Padding(10, 0, 10, 0);
            _edit.Size = new Size(41, 30);
            _edit.TabIndex = 0;
            // 
            // _delete
            // 
            _delete.Appearance.DisabledImage = ((Image)(resources.GetObject("_delete.Appearance.DisabledImage")));
            _delete.Appearance.HoverImage = ((Image)(resources.GetObject("_delete.Appearance.HoverImage")));
            _delete.Appearance.Image = ((Image)(resources.GetObject("_delete.Appearance.Image")));
            _delete.Appearance.PressedImage = ((Image)(resources.GetObject("_delete.Appearance.PressedImage")));
            _delete.AutoSizeMode = LabelAutoSizeMode.Vertical;
            _delete.CscControlProperties.ControlStyle = ControlStyleKind.NavigationButton;
            _delete.CscControlProperties.UiStyleConrtollerStyle = Style.NavigationButton;
            _delete.DialogResult = DialogResult.None;
            _delete.Dock = DockStyle.Fill;
            _delete.Image = Images.icon_16_delete;
            _delete.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            _delete.Inflate = 0;
            _delete.IsRounded = false;
            _delete.Location = new Point(66, 10);
            _delete.Margin = new Padding(5);
            _delete.MinimumSize = new Size(0, 30);
            _delete.Name = "_delete";
            _delete.Padding = new Padding(10, 0, 10, 0);
            _delete.Size = new Size(41, 30);
            _delete.TabIndex = 1;
            // 
            // _leftActionLayout
            // 
            _leftActionLayout.AutoSize = true;
            _leftActionLayout.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _leftActionLayout.Controls.Add(_caption);
            _leftActionLayout.CscControlProperties.ControlStyle = ControlStyleKind.NavigationSurface;
            _leftActionLayout.Dock = DockStyle.Fill;
            _leftActionLayout.Location = new Point(0, 0);
            _leftActionLayout.Margin = new Padding(0);
            _leftActionLayout.Name = "_leftActionLayout";
            _leftActionLayout.Padding = new Padding(10, 5, 10, 5);
            _leftActionLayout.Size = new Size(111, 50);
            _leftActionLayout.TabIndex = 0;
            _leftActionLayout.WrapContents = false;
            // 
            // _caption
            // 
            _caption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            _caption.CscControlProperties.ControlStyle = ControlStyleKind.Inverse;
            _caption.CscControlProperties.UiStyleConrtollerStyle = Style.Inverse;
            _caption.Dock = DockStyle.Fill;
            _caption.Location = new Point(15, 10);
            _caption.Margin = new Padding(5);
            _caption.MinimumSize = new Size(0, 30);
            _caption.Name = "_caption";
            _caption.Size = new Size(81, 30);
            _caption.TabIndex = 2;
            _caption.Text = "Connections";
            // 
            // cscLine1
            // 
            cscLine1.AutoSize = true;
            cscLine1.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cscLine1.Dock = DockStyle.Top;
            cscLine1.LineWidth = 1;
            cscLine1.Location = new Point(0, 101);
            cscLine1.Name = "cscLine1";
            cscLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            cscLine1.Size = new Size(664, 1);
            cscLine1.TabIndex = 7;
            // 
            // _footer
            // 
            _footer.AutoSize = true;
            _footer.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _footer.Dock = DockStyle.Bottom;
            _footer.Location = new Point(0, 430);
            _footer.Name = "_footer";

            // 
            // _footer.Panel
            // 
            _footer.Panel.AutoSize = true;
            _footer.Panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _footer.Panel.BackColor = Color.WhiteSmoke;
            _footer.Panel.Controls.Add(RightCommandPanel);
            _footer.Panel.Dock = DockStyle.Top;
            _footer.Panel.Location = new Point(0, 1);
            _footer.Panel.Margin = new Padding(0);
            _footer.Panel.Name = "Panel";
            _footer.Panel.Size = new Size(664, 60);
            _footer.Panel.TabIndex = 1;
            _footer.Size = new Size(664, 61);
            _footer.TabIndex = 8;
            // 
            // RightCommandPanel
            // 
            RightCommandPanel.AutoSize = true;
            RightCommandPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            RightCommandPanel.Controls.Add(_cancelButton);
            RightCommandPanel.Controls.Add(_okButton);
            RightCommandPanel.CscControlProperties.ControlStyle = ControlStyleKind.FilterSurface;
            RightCommandPanel.Dock = DockStyle.Top;
            RightCommandPanel.FlowDirection = FlowDirection.RightToLeft;
            RightCommandPanel.Location = new Point(0, 0);
            RightCommandPanel.Margin = new Padding(0);
            RightCommandPanel.Name = "RightCommandPanel";
            RightCommandPanel.Padding = new Padding(15, 10, 15, 10);
            RightCommandPanel.Size = new Size(664, 60);
            RightCommandPanel.TabIndex = 1;
            RightCommandPanel.WrapContents = false;
            // 
            // _cancelButton
            // 
            _cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            _cancelButton.AutoSize = true;
            _cancelButton.CscControlProperties.ControlStyle = ControlStyleKind.SecondaryButton;
            _cancelButton.CscControlProperties.UiStyleConrtollerStyle = Style.PrimaryButton;
            _cancelButton.Location = new Point(529, 15);
            _cancelButton.Margin = new Padding(5);
            _cancelButton.MinimumSize = new Size(100, 30);
            _cancelButton.Name = "_cancelButton";
            _cancelButton.Padding = new Padding(10, 0, 10, 0);
            _cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            _cancelButton.Size = new Size(100, 30);
            _cancelButton.TabIndex = 1;
            _cancelButton.Text = "Cancel";
            // 
            // _okButton
            // 
            _okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            _okButton.AutoSize = true;
            _okButton.CscControlProperties.ControlStyle = ControlStyleKind.SecondaryButton;
            _okButton.CscControlProperties.UiStyleConrtollerStyle = Style.PrimaryButton;
            _okButton.Location = new Point(419, 15);
            _okButton.Margin = new Padding(5);
            _okButton.MinimumSize = new Size(100, 30);
            _okButton.Name = "_okButton";
            _okButton.Padding = new Padding(10, 0, 10, 0);
            _okButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            _okButton.Size = new Size(100, 30);
            _okButton.TabIndex = 0;
            _okButton.Text = "Connect";
            // 
            // _header
            // 
            _header.AutoSize = true;
            _header.AutoSizeMode = AutoSizeMode.GrowAndShrink;

            // 
            // _header.ControlPanel
            // 
            _header.ControlPanel.AutoSize = true;
            _header.ControlPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _header.ControlPanel.Dock = DockStyle.Fill;
            _header.ControlPanel.Location = new Point(0, 0);
            _header.ControlPanel.Margin = new Padding(0);
            _header.ControlPanel.MinimumSize = new Size(10, 0);
            _header.ControlPanel.Name = "Panel";
            _header.ControlPanel.Size = new Size(10, 30);
            _header.ControlPanel.TabIndex = 17;

            _header.Dock = DockStyle.Top;
            _header.DrawLine = true;
            _header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.ListHeader;
            _header.IsFormHeader = true;
            _header.Location = new Point(0, 0);
            _header.Margin = new Padding(0);
            _header.Name = "_header";
            _header.Size = new Size(664, 51);
            _header.TabIndex = 10;
            _header.Text = "Connections";
            // 
            // cscLine3
            // 
            cscLine3.AutoSize = true;
            cscLine3.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            cscLine3.Dock = DockStyle.Bottom;
            cscLine3.LineWidth = 1;
            cscLine3.Location = new Point(0, 379);
            cscLine3.Name = "cscLine3";
            cscLine3.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            cscLine3.Size = new Size(664, 1);
            cscLine3.TabIndex = 12;
            // 
            // _optionsTable
            // 
            _optionsTable.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _optionsTable.ColumnCount = 1;
            _optionsTable.ColumnStyles.Add(new ColumnStyle());
            _optionsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            _optionsTable.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 20F));
            _optionsTable.Controls.Add(_keepCurrentUser, 0, 0);
            _optionsTable.Dock = DockStyle.Bottom;
            _optionsTable.LineColor = Color.Empty;
            _optionsTable.LineWidth = 0F;
            _optionsTable.Location = new Point(0, 380);
            _optionsTable.Margin = new Padding(0);
            _optionsTable.MinimumSize = new Size(190, 0);
            _optionsTable.Name = "_optionsTable";
            _optionsTable.Padding = new Padding(5);
            _optionsTable.RowCount = 1;
            _optionsTable.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            _optionsTable.Size = new Size(664, 50);
            _optionsTable.TabIndex = 11;
            // 
            // _keepCurrentUser
            // 
            _keepCurrentUser.Appearance.BackColor = System.Drawing.Color.Transparent;
            _keepCurrentUser.Appearance.Options.UseBackColor = true;
            _keepCurrentUser.AutoSize = true;
            _keepCurrentUser.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _keepCurrentUser.Caption = "Keep current user";
            _keepCurrentUser.Checked = false;
            _keepCurrentUser.CheckEditProperties.AutoHeight = false;
            _keepCurrentUser.CheckEditProperties.AutoWidth = true;
            _keepCurrentUser.CheckEditProperties.Caption = "Keep current user";
            _keepCurrentUser.CheckEditProperties.CenterCaption = DevExpress.Utils.DefaultBoolean.True;
            _keepCurrentUser.CheckEditProperties.FullFocusRect = true;
            _keepCurrentUser.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Style1;
            _keepCurrentUser.Description = "Current user and password will be used to connect to the selected server";
            _keepCurrentUser.Dock = DockStyle.Top;
            _keepCurrentUser.IsDescriptionVisible = true;
            _keepCurrentUser.Location = new Point(10, 10);
            _keepCurrentUser.Margin = new Padding(5);
            _keepCurrentUser.Name = "_keepCurrentUser";
            _keepCurrentUser.Size = new Size(644, 30);
            _keepCurrentUser.TabIndex = 0;
            // 
            // QuickConnectionView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grid);
            this.Controls.Add(this.cscLine3);
            this.Controls.Add(this._optionsTable);
            this.Controls.Add(this.cscLine1);
            this.Controls.Add(this._topTable);
            this.Controls.Add(this._header);
            this.Controls.Add(this._footer);
            this.Name = "QuickConnectionView";
            this.Size = new System.Drawing.Size(664, 491);
            ((System.ComponentModel.ISupportInitialize)(_grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_gridView)).EndInit();
            _topTable.ResumeLayout(false);
            _topTable.PerformLayout();
            _rightActionLayout.ResumeLayout(false);
            _rightActionLayout.PerformLayout();
            _leftActionLayout.ResumeLayout(false);
            _leftActionLayout.PerformLayout();
            _footer.Panel.ResumeLayout(false);
            _footer.Panel.PerformLayout();
            _footer.ResumeLayout(false);
            _footer.PerformLayout();
            RightCommandPanel.ResumeLayout(false);
            RightCommandPanel.PerformLayout();
            _optionsTable.ResumeLayout(false);
            _optionsTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)this._keepCurrentUser.CheckEditProperties).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
