/*
 * Shows the copy-devices wizard's new channels as a read-only, multi-select grid of
 * ChannelsGridItem rows. The constructor builds the designer layout, names ChannelsGridViewModel
 * as the view model type and binds each column to an item property through GridViewBinder. While
 * the view is bound, it listens to the model's GridError event and answers it by focusing the
 * grid's first critical error. Key presses handed in from outside go straight to the grid.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.TableViews;
using Csc.Views.Grids;
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid;
using Csc.Data;
// ReSharper disable ConvertToLambdaExpression
namespace Garvanex.Shell.Views.Wizards.CopyDevices.Grids
{
    /// <summary>
    /// This class contains the view for a channel grid in the copy devices wizard
    /// </summary>
    public class ChannelsGridView : TableView, IInputEventPerformer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Initializes a new instance of the <see cref="ChannelsGridView"/> class
        /// </summary>
        public ChannelsGridView()
        {
            // Runs first so the _grid and _gridView appearance and options from resources are in
            // place before the columns and grid settings below are applied.
            InitializeComponent();

            ViewModelType = typeof(ChannelsGridViewModel);

            // Turns off automatic column width so the fixed pixel widths given to each column
            // below are kept instead of being stretched to fit the grid.
            _gridView.ColumnAutoWidth(false);

            // Columns appear in the order they are added: a zero-width filler, a 30-pixel fixed
            // image column that is neither searched nor sorted, then three 200-pixel columns. The
            // recording config column holds an int id but is shown through the resource display
            // name formatter and is given the default string comparer, like the text columns.
            GridViewBinder
                .AddColumn(c => c.NewFillerColumn(0, "_dummy"))
                .AddColumn(c => c.NewColumn<ChannelsGridItem, ImageType>(GridColumnType.Imagetype, width: 30, bindCol: x => x.ImageType)
                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter).AllowHtmlDraw().SetFixedWidth().Search(false).Sort(false))
                .AddColumn(c => c.NewColumn<ChannelsGridItem, string>(Properties.Resources.ChannelsGridView_ChannelNameColumn_Caption, 200,
                        x => x.ChannelName).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<ChannelsGridItem, int>(GridColumnType.Picklist, Properties.Resources.ChannelsGridView_RecordingConfigIdColumn_Caption,
                        200, x => x.RecordingConfigId).AlignText(HorzAlignment.Near, true).FormatWith(Globals.Formatters.ResourceDisplayNameFormatter).CompareWith(UiGlobals.Comparers.DefaultStringComparer))
                .AddColumn(c => c.NewColumn<ChannelsGridItem, string>(Properties.Resources.ChannelsGridView_DeviceNameColumn_Caption, 200,
                    x => x.DeviceName).CompareWith(UiGlobals.Comparers.DefaultStringComparer));

            // Applied only once every column has been added, so the caption capitalizing reaches
            // each caption.
            _gridView.MultiSelect().Readonly().CapitalizeColumnCaptions();
        }

        /// <summary>
        /// Gets the Channels grid view model
        /// </summary>
        public ChannelsGridViewModel ChannelsGridViewModel
        {
            // A plain cast of the base ViewModel: it throws if a model of another type is
            // attached, and gives null while none is.
            get { return (ChannelsGridViewModel)ViewModel; }
        }

        /// <summary>
        /// Enables keyboard key processing
        /// </summary>
        /// <param name="e">The <seealso cref="KeyEventArgs"/> instance containing key data</param>
        public void PerformOnKeyDown(KeyEventArgs e)
        {
            _grid.PerformKeyDown(e);
            // Marks the key as consumed once the grid has processed it, so it is not handled a
            // second time further along.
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

            // Subscribed after the base binding and removed before the base unbinding in
            // UnbindViewModel. Each bind must be matched by one unbind, or handlers stack up and
            // the focus call runs more than once per event.
            ChannelsGridViewModel.GridError += ViewModel_GridError;
        }

        /// <summary>
        /// Unbinds the view from the view model
        /// </summary>
        protected override void UnbindViewModel()
        {
            ChannelsGridViewModel.GridError -= ViewModel_GridError;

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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ChannelsGridView));
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this.SuspendLayout();
            // 
            // _grid
            // 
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
            this._header.HeaderOptions.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Default;
            this._header.HeaderOptions.IsFormHeader = false;
            this._header.HeaderOptions.Text = "New channels";
            this._header.IsButtonPanelVisible = false;
            resources.ApplyResources(this._header, "_header");
            // 
            // ChannelsGridView
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.Name = "ChannelsGridView";
            resources.ApplyResources(this, "$this");
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Component Designer generated code
    }
}
