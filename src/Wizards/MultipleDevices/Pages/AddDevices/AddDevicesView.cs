/*
 * WinForms control that lists device models in a read-only, single-select grid and adds a chosen
 * amount of devices of the selected model. The constructor builds the grid columns and hooks the
 * row events. Binding to the view model waits until OnLoad, so the view model must be passed to
 * the second constructor before the control loads. Moving the focus to a row pushes that row's
 * model into ViewModel.SelectedModel. A row double-click, or the add button through its command
 * binding, runs ViewModel.AddCommand. Key presses and search text are forwarded to the grid.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Windows.Forms;

using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Grids.CustomGrid;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;

#endregion

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.AddDevices
{
    /// <summary>
    /// Provides view for adding devices.
    /// </summary>
    public partial class AddDevicesView : CscXtraUserControl, IView, ISearchable, IInputEventPerformer
    {
        #region Construction

        /// <summary>
        /// Initializes new instance of the <see cref="AddDevicesView"/> class.
        /// </summary>
        public AddDevicesView()
        {
            InitializeComponent();

            _gridView.DefaultUi();

            // The binder maps DeviceModelWrapper's Vendor, Title and ChannelCount to columns. The
            // two text columns sort by display text with the shared default string comparer.
            _gridViewBinder = new GridViewBinder(_gridView);

            _gridViewBinder
                .AddColumn(c => c.NewColumn<DeviceModelWrapper, string>(
                        Resources.AddDevicesView_VendorColumn_Caption,
                        100,
                        x => x.Vendor)
                    .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewColumn<DeviceModelWrapper, string>(
                        Resources.AddDevicesView_TitleColumn_Caption,
                        200,
                        x => x.Title)
                    .CompareWith(Garvanex.Controls.UiGlobals.Comparers.DefaultStringComparer, DevExpress.XtraGrid.ColumnSortMode.DisplayText))
                .AddColumn(c => c.NewColumn<DeviceModelWrapper, int>(
                        Resources.AddDevicesView_ChannelCountColumn_Caption,
                        100,
                        x => x.ChannelCount))
                .SetDefaultRowVisibility();

            // Read-only single selection means at most one focused row feeds SelectedModel, and
            // cells cannot be edited in place.
            _gridView
                .ColumnAutoWidth(true)
                .Readonly()
                .SingleSelect()
                .CapitalizeColumnCaptions();

            // Both handlers read ViewModel, so they rely on it having been set before a row is
            // focused or double-clicked.
            _gridView.RowDoubleClicked += GridViewManagerRowDoubleClicked;
            _gridView.FocusedRowChanged += _gridView_FocusedRowChanged;
        }

        /// <summary>
        /// Initializes new instance of the <see cref="AddDevicesView"/> class.
        /// </summary>
        /// <param name="viewModel">ViewModel.</param>
        public AddDevicesView(AddDevicesViewModel viewModel)
            : this()
        {
            ViewModel = viewModel;
        }

        #endregion

        #region IView

        /// <inheritdoc />
        public AddDevicesViewModel ViewModel { get; private set; }

        #endregion

        #region IInputEventPerformer

        /// <inheritdoc />
        public void PerformOnKeyDown(KeyEventArgs e)
        {
            // Marking the key as handled after forwarding it stops further processing of the same
            // key. Callers are expected to check CanPerformOnKeyDown first.
            _grid.PerformKeyDown(e);

            e.Handled = true;
        }

        /// <inheritdoc />
        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            return _grid.CanPerformKeyDown(e);
        }

        #endregion
        #region ISearchable

        /// <inheritdoc />
        public void Search(string criteria)
        {
            // The criteria string goes unchanged to the grid binder.
            _gridViewBinder.SetSearchString(criteria);
        }

        #endregion

        #region Private methods

        private void GridViewManagerRowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
        {
            // A double-click adds devices for the current selection, just as the add button does.
            ViewModel.AddCommand.Execute(1);
        }

        private void _gridView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            var gridView = (DevExpress.XtraGrid.Views.Grid.GridView)sender;
            // When the focus lands on no data row, GetRow can return null. SelectedModel then
            // becomes null: ModelName keeps its last value, but the add command can no longer
            // execute.
            int focusedRowHandle = e.FocusedRowHandle;
            var deviceModel = (DeviceModelWrapper)gridView.GetRow(focusedRowHandle);
            this.ViewModel.SelectedModel = deviceModel;
        }

        /// <summary>
        /// The explicit IView setter ignores its value, so the view model can only be supplied
        /// through the constructor.
        /// </summary>
        object IView.ViewModel
        {
            get
            {
                return ViewModel;
            }
            set
            {
                // Do nothing.
            }
        }

        #endregion

        #region Overriden methods

        /// <inheritdoc />
        protected override void OnLoad(EventArgs e)
        {
            // In the designer no view model exists, so both the base load handling and the binding
            // are skipped.
            if (DesignMode)
            {
                return;
            }

            base.OnLoad(e);

            BindViewModel();
        }

        /// <summary>
        /// This runs once, from OnLoad, and needs a non-null ViewModel.
        /// </summary>
        private void BindViewModel()
        {
            // The button takes its caption from the command's name. The text box binds to
            // ModelName and the spin edit to Amount. The grid is then filled from the model list.
            ControlBindings.AddCommandBinding(_addButton, ViewModel.AddCommand, BindingOptions.UseCommandName);
            ControlBindings.AddBinding(_deviceDetailedTextbox.TextEdit, x => x.Text, ViewModel, x => x.ModelName);
            ControlBindings.AddBinding(_amount, x => x.EditValue, ViewModel, x => x.Amount);
            _grid.DataSource = ViewModel.Models;
        }

        #endregion

        /// <summary>
        /// Disposes control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is created only by designer-generated code and is disposed
            // here along with the control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddDevicesView));
            this._addWrapper = new Garvanex.Controls.UserControls.CscWrapper();
            this._addButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._amountDetailedTextbox = new Garvanex.Controls.UserControls.CscWrapper();
            this._amount = new Garvanex.Controls.Controls.CscSpinEdit();
            this._grid = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
            this._gridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
            this._commandTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._deviceDetailedTextbox = new Garvanex.Controls.UserControls.CscTextBox();
            this._line1 = new Garvanex.Controls.UserControls.CscLine();
            this._addWrapper.Panel.SuspendLayout();
            this._addWrapper.SuspendLayout();
            this._amountDetailedTextbox.Panel.SuspendLayout();
            this._amountDetailedTextbox.SuspendLayout();
            this._amount.Properties.BeginInit();
            this._grid.BeginInit();
            this._gridView.BeginInit();
            this._commandTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _addWrapper
            // 
            resources.ApplyResources(this._addWrapper, "_addWrapper");
            this._addWrapper.IsDescriptionVisible = false;
            this._addWrapper.Name = "_addWrapper";
            // 
            // _addWrapper.Panel
            // 
            resources.ApplyResources(this._addWrapper.Panel, "_addWrapper.Panel");
            this._addWrapper.Panel.Controls.Add(this._addButton);
            this._addWrapper.Panel.Name = "Panel";
            // 
            // _addButton
            // 
            resources.ApplyResources(this._addButton, "_addButton");
            this._addButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._addButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ZeroPaddingAndBorder;
            this._addButton.Image = global::Garvanex.Shell.Images.icon_16_add;
            this._addButton.Name = "_addButton";
            this._addButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _amountDetailedTextbox
            // 
            resources.ApplyResources(this._amountDetailedTextbox, "_amountDetailedTextbox");
            this._amountDetailedTextbox.IsDescriptionVisible = false;
            this._amountDetailedTextbox.Name = "_amountDetailedTextbox";
            // 
            // _amountDetailedTextbox.Panel
            // 
            resources.ApplyResources(this._amountDetailedTextbox.Panel, "_amountDetailedTextbox.Panel");
            this._amountDetailedTextbox.Panel.Controls.Add(this._amount);
            this._amountDetailedTextbox.Panel.Name = "Panel";
            // 
            // _amount
            // 
            this._amount.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommonLabel;
            this._amount.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LeftAndTopMargin;
            resources.ApplyResources(this._amount, "_amount");
            this._amount.Name = "_amount";
            this._amount.Properties.AutoHeight = ((bool)(resources.GetObject("_amount.Properties.AutoHeight")));
            this._amount.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_amount.Properties.Buttons"))))});
            this._amount.Properties.EditValueChangedFiringMode = DevExpress.XtraEditors.Controls.EditValueChangedFiringMode.Default;
            this._amount.Properties.IsFloatValue = false;
            this._amount.Properties.Mask.EditMask = resources.GetString("_amount.Properties.Mask.EditMask");
            this._amount.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_amount.Properties.Mask.MaskType")));
            this._amount.Properties.MaxLength = 4;
            this._amount.Properties.MaxValue = new decimal(new int[] {
            9999,
            0,
            0,
            0});
            this._amount.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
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
            this._gridView.GridControl = this._grid;
            this._gridView.HotTrackBackColor = System.Drawing.Color.Empty;
            this._gridView.IsGroupHotTrackEnabled = true;
            this._gridView.IsHotTrackEnabled = true;
            this._gridView.MinRowHeight = 0;
            this._gridView.Name = "_gridView";
            // 
            // _commandTableLayout
            // 
            resources.ApplyResources(this._commandTableLayout, "_commandTableLayout");
            this._commandTableLayout.Controls.Add(this._addWrapper, 2, 0);
            this._commandTableLayout.Controls.Add(this._deviceDetailedTextbox, 0, 0);
            this._commandTableLayout.Controls.Add(this._amountDetailedTextbox, 1, 0);
            this._commandTableLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LowerPanelLabel;
            this._commandTableLayout.Name = "_commandTableLayout";
            // 
            // _deviceDetailedTextbox
            // 
            resources.ApplyResources(this._deviceDetailedTextbox, "_deviceDetailedTextbox");
            this._deviceDetailedTextbox.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._deviceDetailedTextbox.IsDescriptionVisible = false;
            this._deviceDetailedTextbox.Name = "_deviceDetailedTextbox";
            // 
            // _line1
            // 
            resources.ApplyResources(this._line1, "_line1");
            this._line1.LineWidth = 1;
            this._line1.Name = "_line1";
            this._line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // AddDevicesView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._line1);
            this.Controls.Add(this._grid);
            this.Controls.Add(this._commandTableLayout);
            this.Name = "AddDevicesView";
            this._addWrapper.Panel.ResumeLayout(false);
            this._addWrapper.Panel.PerformLayout();
            this._addWrapper.ResumeLayout(false);
            this._addWrapper.PerformLayout();
            this._amountDetailedTextbox.Panel.ResumeLayout(false);
            this._amountDetailedTextbox.ResumeLayout(false);
            this._amountDetailedTextbox.PerformLayout();
            this._amount.Properties.EndInit();
            this._grid.EndInit();
            this._gridView.EndInit();
            this._commandTableLayout.ResumeLayout(false);
            this._commandTableLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        #region Fields

        /// <summary>
        /// Describes a binder that works with grid view.
        /// </summary>
        private readonly GridViewBinder _gridViewBinder;

        private System.ComponentModel.IContainer components;
        private Garvanex.Controls.Grids.CustomGrid.CscGridControl _grid;
        private Garvanex.Controls.Grids.CustomGrid.CscGridView _gridView;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _commandTableLayout;
        private Garvanex.Controls.UserControls.CscTextBox _deviceDetailedTextbox;
        private Garvanex.Controls.Controls.CscSimpleButton _addButton;
        private Garvanex.Controls.UserControls.CscWrapper _addWrapper;
        private Garvanex.Controls.UserControls.CscLine _line1;
        private Garvanex.Controls.UserControls.CscWrapper _amountDetailedTextbox;
        private Garvanex.Controls.Controls.CscSpinEdit _amount;

        #endregion
    }
}
