/*
 * Shows a device's channels in a read-only, single-select grid with a row of action buttons above
 * it. The constructor builds the controls and grid columns and registers
 * DeviceChannelsPageViewModel as the view model type. BindViewModel then connects the buttons to
 * the view model's commands and fills the grid from its Items. UnbindViewModel clears those
 * connections and data sources, so the two methods are meant to be called as a pair around each
 * view model. Each row is a DeviceChannelsListItem, and the grid columns read the index, image
 * type and title from it.
 */
using System;
using System.ComponentModel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    /// <summary>
    /// The view binding of the Device Channels page.
    /// </summary>
    public class DeviceChannelsPageView : CscXtraView
    {
        #region Fields

        protected readonly GridViewBinder GridViewBinder;
        protected readonly GridViewHandler GridViewHandler;

        private IContainer components;
        private CscGridControl _grid;
        private CscGridView _gridView;
        private CscLine _line;
        private CscFlowLayoutPanel _leftActionLayout;
        private CscLabel _caption;
        private CscSimpleButton _detach;
        private CscSimpleButton _attach;
        private CscSimpleButton _default;
        private CscSimpleButton _create;
        private CscSimpleButton _add;
        private CscSimpleButton _queryChannelCount;
        private CscSimpleButton _synchronizeNames;

        #endregion

        #region Ctors

        public DeviceChannelsPageView()
        {
            InitializeComponent();

            // Applies the shared default grid styling before the columns are added, so the
            // settings made below take precedence over it.
            _gridView.DefaultUi();

            ViewModelType = typeof(DeviceChannelsPageViewModel);

            GridViewBinder = new GridViewBinder(_gridView);
            // Four columns in this order: a zero-width filler at position 0, a 40-pixel index
            // column, a fixed 30-pixel image column drawn from the 16-pixel image store as HTML
            // with search and sort turned off, and a 200-pixel title column. The row filter reads
            // IsVisible, which is always true for these items, so every row is shown.
            GridViewBinder
                .AddColumn(c => c.NewFillerColumn(0, "_dummy") // prevents last column expanding
                )
                .AddColumn(c => c.NewColumn<DeviceChannelsListItem, int>(null, 40, x => x.Index)
                                 .FormatWith(Globals.Formatters.DisplayIndexFormatter)
                )
                .AddColumn(c => c.NewColumn<DeviceChannelsListItem, ImageType>(GridColumnType.Image, null, 30, x => x.ImageType)
                                 .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                                 .AllowHtmlDraw(UiGlobals.ImageStore16.ImageCollection)
                                 .SetFixedWidth()
                                 .Search(false)
                                 .Sort(false)
                )
                .AddColumn(c => c.NewColumn<DeviceChannelsListItem, string>(Resources.DeviceChannelsPageView_TitleColumn_Caption, 200, x => x.Title)
                )
                .SetRowVisibility(x => ((DeviceChannelsListItem) x).IsVisible);

            _gridView.SingleSelect()
                     .Readonly()
                     .CapitalizeColumnCaptions();

            // Remove (useless) sorting
            _gridView.ClearSorting();
            // Clearing the current sort keeps the rows in the order of Items. Turning AllowSort
            // off stops the user from applying a new sort through column headers.
            _gridView.OptionsCustomization.AllowSort = false;
            // Created after the grid is configured. BindViewModel later sets its data source to
            // the view model.
            GridViewHandler = new GridViewHandler(_gridView);
        }

        #endregion

        #region Properties

        /// <summary>
        /// Casts the base ViewModel. This only works when it holds the DeviceChannelsPageViewModel
        /// type set in the constructor.
        /// </summary>
        private DeviceChannelsPageViewModel DeviceChannelsPageViewModel
        {
            get { return (DeviceChannelsPageViewModel) ViewModel; }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Every command button uses the same target options. The command-to-control direction is
        /// OneWayToTarget for all of them except _synchronizeNames, which passes OneWayToSource.
        /// </summary>
        protected override void BindViewModel()
        {
            var buttonsBindingOptions = BindingOptions.InitialValueIsTarget | BindingOptions.OneWay;
            var viewModel = DeviceChannelsPageViewModel;
            GridViewHandler.DataSource = DeviceChannelsPageViewModel;

            ControlBindings.AddCommandBinding(_attach, viewModel, x => x.AttachCommand, buttonsBindingOptions, BindingOptions.OneWayToTarget);
            ControlBindings.AddCommandBinding(_detach, viewModel, x => x.DetachCommand, buttonsBindingOptions, BindingOptions.OneWayToTarget);
            ControlBindings.AddCommandBinding(_create, viewModel, x => x.CreateCommand, buttonsBindingOptions, BindingOptions.OneWayToTarget);
            ControlBindings.AddCommandBinding(_default, viewModel, x => x.ResetCommand, buttonsBindingOptions, BindingOptions.OneWayToTarget);
            ControlBindings.AddCommandBinding(_synchronizeNames, viewModel, x => x.SynchronizeNamesCommand, buttonsBindingOptions, BindingOptions.OneWayToSource);
            ControlBindings.AddCommandBinding(_queryChannelCount, viewModel, x => x.RefreshChannelsCommand, buttonsBindingOptions, BindingOptions.OneWayToTarget);
            // Create and query-channel-count are shown only while the view model allows the
            // channel count to change. The other buttons stay visible.
            ControlBindings.AddNotifyPropertyChangedBinding(_create, x => x.Visible, viewModel, x => x.IsChannelCountChangeAllowed);
            ControlBindings.AddNotifyPropertyChangedBinding(_queryChannelCount, x => x.Visible, viewModel, x => x.IsChannelCountChangeAllowed);
            // The add button is built and laid out in InitializeComponent but is always hidden
            // once a view model is bound.
            _add.Visible = false;
            // The grid is bound last, after the handler and the command bindings are in place.
            _grid.DataSource = DeviceChannelsPageViewModel.Items;
        }

        protected override void UnbindViewModel()
        {
            // Releases the handler and the grid source before clearing the bindings, so neither
            // keeps a reference to the old view model or its Items.
            GridViewHandler.DataSource = null;
            _grid.DataSource = null;
            ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the component container only on an explicit dispose, not when called from a
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates all controls, then sets their properties between BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout so that layout and grid initialization run once at the end.
        /// Sizes and texts come from the view's resource file through ApplyResources.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            var resources = new ComponentResourceManager(typeof(DeviceChannelsPageView));
            _gridView = new CscGridView();
            _grid = new CscGridControl();
            _line = new CscLine();
            _leftActionLayout = new CscFlowLayoutPanel();
            _caption = new CscLabel();
            _detach = new CscSimpleButton();
            _attach = new CscSimpleButton();
            _create = new CscSimpleButton();
            _add = new CscSimpleButton();
            _default = new CscSimpleButton();
            _synchronizeNames = new CscSimpleButton();
            _queryChannelCount = new CscSimpleButton();
            ((ISupportInitialize) _gridView).BeginInit();
            ((ISupportInitialize) _grid).BeginInit();
            _leftActionLayout.SuspendLayout();
            SuspendLayout();
            //
            // _gridView
            //
            _gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            _gridView.BorderStyle = BorderStyles.NoBorder;
            _gridView.DrawGroupLines = false;
            _gridView.GridControl = _grid;
            _gridView.HotTrackBackColor = System.Drawing.Color.Empty;
            _gridView.IsGroupHotTrackEnabled = true;
            _gridView.IsHotTrackEnabled = true;
            _gridView.MinRowHeight = 0;
            _gridView.Name = "_gridView";
            _gridView.NoDataText = null;
            //
            // _grid
            //
            _grid.Cursor = System.Windows.Forms.Cursors.Default;
            resources.ApplyResources(_grid, "_grid");
            _grid.MainView = _gridView;
            _grid.Name = "_grid";
            _grid.ViewCollection.AddRange(new BaseView[] { _gridView });
            //
            // _line
            //
            resources.ApplyResources(_line, "_line");
            _line.LineWidth = 1;
            _line.Name = "_line";
            _line.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            //
            // _leftActionLayout
            //
            resources.ApplyResources(_leftActionLayout, "_leftActionLayout");
            _leftActionLayout.Controls.Add(_caption);
            _leftActionLayout.Controls.Add(_detach);
            _leftActionLayout.Controls.Add(_attach);
            _leftActionLayout.Controls.Add(_create);
            _leftActionLayout.Controls.Add(_add);
            _leftActionLayout.Controls.Add(_default);
            _leftActionLayout.Controls.Add(_synchronizeNames);
            _leftActionLayout.Controls.Add(_queryChannelCount);
            _leftActionLayout.CscControlProperties.ControlStyle = ControlStyleKind.ActionLayout;
            _leftActionLayout.Name = "_leftActionLayout";
            //
            // _caption
            //
            _caption.AutoEllipsis = true;
            _caption.CscControlProperties.ControlStyle = ControlStyleKind.PageCaption;
            _caption.CscControlProperties.UiStyleConrtollerStyle = Style.PageCaption;
            resources.ApplyResources(_caption, "_caption");
            _caption.Name = "_caption";
            //
            // _detach
            //
            resources.ApplyResources(_detach, "_detach");
            _detach.CscControlProperties.ControlStyle = ControlStyleKind.ActionButton;
            _detach.CscControlProperties.UiStyleConrtollerStyle = Style.ActionButton;
            _detach.Name = "_detach";
            //
            // _attach
            //
            resources.ApplyResources(_attach, "_attach");
            _attach.CscControlProperties.ControlStyle = ControlStyleKind.ActionButton;
            _attach.CscControlProperties.UiStyleConrtollerStyle = Style.ActionButton;
            _attach.Name = "_attach";
            //
            // _create
            //
            resources.ApplyResources(_create, "_create");
            _create.CscControlProperties.ControlStyle = ControlStyleKind.ActionButton;
            _create.CscControlProperties.UiStyleConrtollerStyle = Style.ActionButton;
            _create.Name = "_create";
            //
            // _add
            //
            resources.ApplyResources(_add, "_add");
            _add.CscControlProperties.ControlStyle = ControlStyleKind.ActionButton;
            _add.CscControlProperties.UiStyleConrtollerStyle = Style.ActionButton;
            _add.Name = "_add";
            //
            // _default
            //
            resources.ApplyResources(_default, "_default");
            _default.CscControlProperties.ControlStyle = ControlStyleKind.ActionButton;
            _default.CscControlProperties.UiStyleConrtollerStyle = Style.ActionButton;
            _default.Name = "_default";
            //
            // _synchronizeNames
            //
            resources.ApplyResources(_synchronizeNames, "_synchronizeNames");
            _synchronizeNames.CscControlProperties.ControlStyle = ControlStyleKind.ActionButton;
            _synchronizeNames.CscControlProperties.UiStyleConrtollerStyle = Style.ActionButton;
            _synchronizeNames.Name = "_synchronizeNames";
            //
            // _queryChannelCount
            //
            resources.ApplyResources(_queryChannelCount, "_queryChannelCount");
            _queryChannelCount.CscControlProperties.ControlStyle = ControlStyleKind.ActionButton;
            _queryChannelCount.CscControlProperties.UiStyleConrtollerStyle = Style.ActionButton;
            _queryChannelCount.Name = "_queryChannelCount";
            //
            // DeviceChannelsPageView
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_grid);
            Controls.Add(_line);
            Controls.Add(_leftActionLayout);
            Name = "DeviceChannelsPageView";
            ((ISupportInitialize) _gridView).EndInit();
            ((ISupportInitialize) _grid).EndInit();
            _leftActionLayout.ResumeLayout(false);
            _leftActionLayout.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
