/*
 * Shows the copy-devices wizard's new devices as a read-only, multi-select grid of DevicesGridItem
 * rows, with add and delete icon buttons in the header. The constructor lays out the designer
 * controls, names DevicesGridViewModel as the view model type and binds nine columns to item
 * properties through GridViewBinder. BindViewModel hooks the model's GridError event, which
 * focuses the first critical error, and ties the delete button to the model's DeleteCommand. Key
 * presses passed in from outside are forwarded to the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.TableViews;
using Csc.Views.Grids;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using Csc.Data;
// ReSharper disable ConvertToLambdaExpression
namespace Garvanex.Shell.Views.Wizards.CopyDevices.Grids
{
    /// <summary>
    /// This class contains the view of a device grid in the copy devices wizard.
    /// </summary>
    public class DevicesGridView : TableView, IInputEventPerformer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Flow panel placed inside the header's control panel. It holds _add and then _delete, in
        /// that order.
        /// </summary>
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _buttonFlowPanel;
        /// <summary>
        /// Once bound, it takes its text and tooltip from the view model's DeleteCommand.
        /// </summary>
        private CscIconButton _delete;
        private CscIconButton _add;

        /// <summary>
        /// Initializes a new instance of the <see cref="DevicesGridView"/> class
        /// </summary>
        public DevicesGridView()
        {
            // Runs first so the designer's grid, header and button setup exists before the columns
            // and grid settings below are applied.
            InitializeComponent();

            ViewModelType = typeof(DevicesGridViewModel);

            // Keeps the pixel widths given below rather than letting the grid stretch the columns
            // to fit.
            _gridView.ColumnAutoWidth(false);

            // Columns in order: a 30-pixel fixed image column, device name and model title at 200,
            // host at 100, port at 40, username at 100, channel count at 100, server at 200, then
            // a 50-pixel filler last. Host is compared with the natural string comparer, while the
            // other text columns use the default one. Port is shown through PortFormatter, channel
            // count is left out of search, and the int server id is shown by resource display
            // name.
            GridViewBinder
                .AddColumn(c => c.NewColumn<DevicesGridItem, ImageType>(GridColumnType.Imagetype, width: 30, bindCol: x => x.ImageType)
                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter).AllowHtmlDraw().SetFixedWidth().Search(false).Sort(false))
                .AddColumn(c => c.NewColumn<DevicesGridItem, string>(Properties.Resources.DevicesGridView_DeviceNameColumn_Caption, 200, x => x.DeviceName).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<DevicesGridItem, string>(Properties.Resources.DevicesGridView_ModelDisplayTitleColumn_Caption, width: 200, bindCol: x => x.ModelDisplayTitle).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<DevicesGridItem, string>(Properties.Resources.DevicesGridView_HostColumn_Caption, 100, x => x.Host).CompareWith(UiGlobals.Comparers.NaturalStringComparer))
                .AddColumn(c => c.NewColumn<DevicesGridItem, int>(Properties.Resources.DevicesGridView_PortColumn_Caption, 40, x => x.Port).FormatWith(Globals.Formatters.PortFormatter))
                .AddColumn(c => c.NewColumn<DevicesGridItem, string>(Properties.Resources.DevicesGridView_UsernameColumn_Caption, 100, x => x.Username).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<DevicesGridItem, int>(Properties.Resources.DevicesGridView_ChannelCountColumn_Caption, 100, x => x.ChannelCount).Search(false))
                .AddColumn(c => c.NewColumn<DevicesGridItem, int>(GridColumnType.Picklist, Properties.Resources.DevicesGridView_ServerIdColumn_Caption, 200, x => x.ServerId).AlignText(HorzAlignment.Near, true).FormatWith(Globals.Formatters.ResourceDisplayNameFormatter).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewFillerColumn(50, "_dummy"));

            // These are the same chained settings as the channels grid, in a different order,
            // applied only after all columns exist.
            _gridView.Readonly().MultiSelect().CapitalizeColumnCaptions();
        }

        /// <summary>
        /// Gets the Devices grid view model
        /// </summary>
        public DevicesGridViewModel DevicesGridViewModel
        {
            // A plain cast of the base ViewModel: it throws if a model of another type is
            // attached, and gives null while none is.
            get { return (DevicesGridViewModel)ViewModel; }
        }

        /// <summary>
        /// Enables keyboard key processing
        /// </summary>
        /// <param name="e">The <seealso cref="KeyEventArgs"/> instance containing key data</param>
        public void PerformOnKeyDown(KeyEventArgs e)
        {
            _grid.PerformKeyDown(e);
            // Marks the key as consumed after the grid has processed it, so it is not handled
            // again further along.
            e.Handled = true;
        }

        /// <summary>
        /// Queries if <see cref="PerformOnKeyDown"/> shall be performed or not.
        /// </summary>
        /// <param name="e">The <seealso cref="KeyEventArgs"/> instance containing key data</param>
        public bool CanPerformOnKeyDown(KeyEventArgs e)
        {
            // Lets the caller ask the grid first, so that PerformOnKeyDown is only called for keys
            // the grid accepts.
            return _grid.CanPerformKeyDown(e);
        }

        /// <summary>
        /// Binds the view to the view model
        /// </summary>
        protected override void BindViewModel()
        {
            base.BindViewModel();

            // Subscribed after the base binding and removed before the base unbinding. Keep the
            // pair balanced so the handler runs once per error event.
            DevicesGridViewModel.GridError += ViewModel_GridError;

            // Reads DeleteCommand through DevicesGridViewModel, so it sits after the base call.
            // The UseText and UseToolTipText flags let the command supply the button's text and
            // tooltip.
            ControlBindings.AddCommandBinding(_delete, DevicesGridViewModel.DeleteCommand, BindingOptions.UseText | BindingOptions.UseToolTipText);
        }

        /// <summary>
        /// Unbinds the view from the view model
        /// </summary>
        protected override void UnbindViewModel()
        {
            DevicesGridViewModel.GridError -= ViewModel_GridError;

            base.UnbindViewModel();
        }

        /// <summary>
        /// Handles the GridError event of the ViewModel control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data</param>
        private void ViewModel_GridError(object sender, EventArgs e)
        {
            // Moves focus to the first grid error of type Critical.
            _gridView.FocusOnFirstError(ErrorType.Critical);
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">True if managed resources should be disposed; otherwise, false</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit Dispose, not from a
            // finalizer; base.Dispose runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        // ReSharper disable once FunctionComplexityOverflow
        private void InitializeComponent()
        {
            this._buttonFlowPanel = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._add = new CscIconButton();
            this._delete = new CscIconButton();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this._header.ControlPanel.SuspendLayout();
            this._buttonFlowPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grid
            // 
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DevicesGridView));
            this._grid.EmbeddedNavigator.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("_grid.EmbeddedNavigator.Margin")));
            resources.ApplyResources(this._grid, "_grid");
            // 
            // _gridView
            // 
            this._gridView.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("_gridView.Appearance.FocusedRow.BackColor")));
            this._gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this._gridView.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("_gridView.Appearance.HeaderPanel.Font")));
            this._gridView.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("_gridView.Appearance.HeaderPanel.ForeColor")));
            this._gridView.Appearance.HeaderPanel.Options.UseFont = true;
            this._gridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this._gridView.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("_gridView.Appearance.HideSelectionRow.BackColor")));
            this._gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this._gridView.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("_gridView.Appearance.Row.Font")));
            this._gridView.Appearance.Row.Options.UseFont = true;
            this._gridView.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("_gridView.Appearance.SelectedRow.BackColor")));
            this._gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this._gridView.OptionsBehavior.Editable = false;
            this._gridView.OptionsBehavior.ReadOnly = true;
            this._gridView.OptionsCustomization.AllowColumnMoving = false;
            this._gridView.OptionsCustomization.AllowFilter = false;
            this._gridView.OptionsCustomization.AllowGroup = false;
            this._gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this._gridView.OptionsDetail.EnableMasterViewMode = false;
            this._gridView.OptionsFilter.AllowFilterEditor = false;
            this._gridView.OptionsFind.AllowFindPanel = false;
            this._gridView.OptionsMenu.EnableFooterMenu = false;
            this._gridView.OptionsMenu.EnableGroupPanelMenu = false;
            this._gridView.OptionsMenu.ShowSplitItem = false;
            this._gridView.OptionsNavigation.UseTabKey = false;
            this._gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this._gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this._gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this._gridView.OptionsView.ShowGroupPanel = false;
            this._gridView.OptionsView.ShowHorizontalLines = DefaultBoolean.False;
            this._gridView.OptionsView.ShowIndicator = false;
            this._gridView.OptionsView.ShowVerticalLines = DefaultBoolean.False;
            // 
            // _header
            // 
            this._header.ControlPanel.Controls.Add(this._buttonFlowPanel);
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.HeaderOptions.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Default;
            this._header.HeaderOptions.IsFormHeader = false;
            this._header.HeaderOptions.Text = "New devices";
            resources.ApplyResources(this._header, "_header");
            // 
            // _buttonFlowPanel
            // 
            resources.ApplyResources(this._buttonFlowPanel, "_buttonFlowPanel");
            this._buttonFlowPanel.Controls.Add(this._add);
            this._buttonFlowPanel.Controls.Add(this._delete);
            this._buttonFlowPanel.Name = "_buttonFlowPanel";
            // 
            // _add
            // 
            this._add.Appearance.DisabledImage = (System.Drawing.Image)resources.GetObject("_add.Appearance.DisabledImage");
            this._add.Appearance.HoverImage = (System.Drawing.Image)resources.GetObject("_add.Appearance.HoverImage");
            this._add.Appearance.Image = (System.Drawing.Image)resources.GetObject("_add.Appearance.Image");
            this._add.Appearance.PressedImage = (System.Drawing.Image)resources.GetObject("_add.Appearance.PressedImage");
            this._add.DialogResult = System.Windows.Forms.DialogResult.None;
            this._add.Image = global::Garvanex.Shell.Images.icon_16_add;
            this._add.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._add.Inflate = 0;
            this._add.IsRounded = false;
            resources.ApplyResources(this._add, "_add");
            this._add.Name = "_add";
            // 
            // _delete
            // 
            this._delete.Appearance.DisabledImage = (System.Drawing.Image)resources.GetObject("_delete.Appearance.DisabledImage");
            this._delete.Appearance.HoverImage = (System.Drawing.Image)resources.GetObject("_delete.Appearance.HoverImage");
            this._delete.Appearance.Image = (System.Drawing.Image)resources.GetObject("_delete.Appearance.Image");
            this._delete.Appearance.PressedImage = (System.Drawing.Image)resources.GetObject("_delete.Appearance.PressedImage");
            this._delete.DialogResult = System.Windows.Forms.DialogResult.None;
            this._delete.Image = global::Garvanex.Shell.Images.icon_16_delete;
            this._delete.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._delete.Inflate = 0;
            this._delete.IsRounded = false;
            resources.ApplyResources(this._delete, "_delete");
            this._delete.Name = "_delete";
            // 
            // DevicesGridView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.Name = "DevicesGridView";
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this._header.ControlPanel.ResumeLayout(false);
            this._header.ControlPanel.PerformLayout();
            this._buttonFlowPanel.ResumeLayout(false);
            this._buttonFlowPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Component Designer generated code
    }
}
