/*
 * Lets the user choose an exclusion grid's row and column counts and edit that grid on a panel
 * that also renders the view model's video source. BindViewModel fills the two count lookups and
 * binds them both ways to the view model. It also wires OK, Cancel and Apply to the wrapper's
 * commands, then builds the controller on _grid and the video host manager around it. A count
 * change from the view model resizes the controller, and a controller edit marks the view model
 * changed. UnbindViewModel detaches the view-model handlers and disposes the manager and
 * controller, so it relies on BindViewModel having run first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.D2D;
using Csc.D2D.ExclusionGrid;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers.Rendering;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using static Garvanex.Controls.Helpers.LookupHelpers;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    public class MotionExclusionGridView : CscXtraView, IDialogView
    {
        /// <summary>
        /// Created in BindViewModel as a MotionExclusionGridManager, fed by the aspect and motion
        /// check boxes, and disposed in UnbindViewModel.
        /// </summary>
        private VideoHostManager _videoHostManager;
        /// <summary>
        /// Takes its UI events from the _grid panel and holds the grid data. It is null until
        /// BindViewModel runs.
        /// </summary>
        private ExclusionGridController _controller;

        private IContainer components;
        private CscViewHeaderControl _header;
        private CscViewFooterControl cscViewFooterControl1;
        protected internal CscTableLayoutPanel _bottomTableLayout;
        protected CscFlowLayoutPanel RightCommandPanel;
        protected CscSimpleButton _ok;
        protected CscSimpleButton _cancel;
        protected internal Panel _commandPanel;
        protected internal Panel LeftCommandPanel;
        private CscTableLayoutPanel _table;
        private CscWrapper _size;
        private CscTableLayoutPanel _gridSizeTable;
        private CscLookupEdit _columnsLookupEdit;
        private CscLookupEdit _rowsLookupEdit;
        private CscLabel _xLabel;
        private CscCheckEdit _motion;
        private CscCheckEdit _aspect;
        protected CscSimpleButton _apply;
        private Panel _grid;

        /// <summary>
        /// Both check boxes are set here, before BindViewModel attaches their CheckedChanged
        /// handlers, so setting them reaches no handler while _videoHostManager is still null.
        /// </summary>
        public MotionExclusionGridView()
        {
            InitializeComponent();
            ViewModelType = typeof(MotionExclusionGridWrappedViewModel);
            _rowsLookupEdit.Properties.FormatForLookupEntry();
            _columnsLookupEdit.Properties.FormatForLookupEntry();
            _aspect.Checked = true;
            _motion.Checked = true;
        }

        /// <summary>
        /// Casts ViewModel on every access, so it is only usable once a
        /// MotionExclusionGridWrappedViewModel has been assigned.
        /// </summary>
        public MotionExclusionGridViewModel MotionExclusionGridViewModel
        { get { return ((MotionExclusionGridWrappedViewModel)ViewModel).ViewModel; } }

        protected override void BindViewModel()
        {
            new RepositoryItemLookUpEditManager(_rowsLookupEdit.Properties).BindLookupEditSource(MotionExclusionGridViewModel.RowLookup);
            _rowsLookupEdit.Properties.UpdateRowCount(10);
            new RepositoryItemLookUpEditManager(_columnsLookupEdit.Properties).BindLookupEditSource(MotionExclusionGridViewModel.ColumnLookup);
            _columnsLookupEdit.Properties.UpdateRowCount(10);

            // OnPropertyChanged writes RowCount as soon as a value is picked, which raises
            // PropertyChanged and resizes the grid at once rather than on focus loss.
            ControlBindings.AddBinding(_rowsLookupEdit, x => x.EditValue, MotionExclusionGridViewModel, x => x.RowCount, updateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_columnsLookupEdit, x => x.EditValue, MotionExclusionGridViewModel, x => x.ColumnCount, updateMode: System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged);

            // Refills of either lookup reapply the same row-count setting used above.
            MotionExclusionGridViewModel.RowLookup.ListChanged += RowLookup_ListChanged;
            MotionExclusionGridViewModel.ColumnLookup.ListChanged += ColumnLookup_ListChanged;

            ControlBindings.AddCommandBinding(_ok, ((MotionExclusionGridWrappedViewModel)ViewModel).OkCommand);
            ControlBindings.AddCommandBinding(_cancel, ((MotionExclusionGridWrappedViewModel)ViewModel).CancelCommand);
            ControlBindings.AddCommandBinding(_apply, ((MotionExclusionGridWrappedViewModel)ViewModel).ApplyCommand);

            // The controller is created first because the manager's constructor takes it.
            _controller = new ExclusionGridController(new WfUiEventSource(_grid));
            _videoHostManager = new MotionExclusionGridManager(_grid, MotionExclusionGridViewModel.VideoSource, _controller);
            _videoHostManager.Initialize();

            MotionExclusionGridViewModel.PropertyChanged += MotionExclusionGridViewModel_PropertyChanged;
            // Pushes the initial check-box states into the new manager. Later toggles arrive
            // through the CheckedChanged handlers attached below.
            _videoHostManager.MaintainAspectRatio = _aspect.Checked;
            _videoHostManager.ViewPortSource.MotionDrawing = _motion.Checked;

            // DataUpdated is subscribed only after SetData, so anything raised while loading the
            // initial data does not reach SetIsChanged.
            _controller.SetData(MotionExclusionGridViewModel.ExclusionGridData);
            _controller.DataUpdated += ExclusionGridController_DataUpdated;

            _motion.CheckedChanged += _motion_CheckedChanged;
            _aspect.CheckedChanged += _aspect_CheckedChanged;

            // Both options are hidden when the video source has no channel. VideoSource itself
            // must not be null here.
            _motion.Visible = MotionExclusionGridViewModel.VideoSource.Channel != null;
            _aspect.Visible = MotionExclusionGridViewModel.VideoSource.Channel != null;

            // Moves keyboard focus onto the grid panel whenever it is clicked.
            _grid.Click += _grid_Click;
        }

        private void ExclusionGridController_DataUpdated(object sender, EventArgs e)
        {
            // Any edit marks the dialog changed. SetIsChanged ignores calls once the flag is
            // already set.
            MotionExclusionGridViewModel.SetIsChanged(true);
        }

        private void _grid_Click(object sender, EventArgs e)
        {
            _grid.Focus();
        }

        private void _aspect_CheckedChanged(object sender, EventArgs e)
        {
            _videoHostManager.MaintainAspectRatio = _aspect.Checked;
        }

        private void _motion_CheckedChanged(object sender, EventArgs e)
        {
            _videoHostManager.ViewPortSource.MotionDrawing = _motion.Checked;
        }

        /// <summary>
        /// Both branches pass columns first, then rows. For example, picking 8 rows while 16
        /// columns are set calls Resize(16, 8). Other property names are ignored.
        /// </summary>
        private void MotionExclusionGridViewModel_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "RowCount")
            {
                _controller.Resize(MotionExclusionGridViewModel.ColumnCount, MotionExclusionGridViewModel.RowCount);
            }
            else if (e.PropertyName == "ColumnCount")
            {
                _controller.Resize(MotionExclusionGridViewModel.ColumnCount, MotionExclusionGridViewModel.RowCount);
            }
        }

        /// <summary>
        /// Handlers come off before disposal so that late view-model events cannot reach the
        /// disposed controller.
        /// </summary>
        protected override void UnbindViewModel()
        {
            MotionExclusionGridViewModel.RowLookup.ListChanged -= RowLookup_ListChanged;
            MotionExclusionGridViewModel.ColumnLookup.ListChanged -= ColumnLookup_ListChanged;
            MotionExclusionGridViewModel.PropertyChanged -= MotionExclusionGridViewModel_PropertyChanged;
            _videoHostManager.Dispose();
            _controller.Dispose();
        }

        private void ColumnLookup_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            _columnsLookupEdit.Properties.UpdateRowCount(10);
        }

        private void RowLookup_ListChanged(object sender, System.ComponentModel.ListChangedEventArgs e)
        {
            _rowsLookupEdit.Properties.UpdateRowCount(10);
        }

        #region IDialogView Members

        /// <summary>
        /// The explicit interface members expose the wrapper as the dialog view model and offer no
        /// accept or cancel button.
        /// </summary>
        IDialogViewModel IDialogView.DialogViewModel { get { return (IDialogViewModel)ViewModel; } }

        System.Windows.Forms.IButtonControl IDialogView.AcceptButton
        {
            get { return null; }
        }

        System.Windows.Forms.IButtonControl IDialogView.CancelButton
        {
            get { return null; }
        }

        #endregion

        /// <summary>
        /// Only disposes the designer container. The manager and controller are disposed in
        /// UnbindViewModel.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// In _table, the size picker fills row 0 and the grid panel fills row 1, both spanning two
        /// columns. The aspect and motion boxes share row 2. The footer holds Apply, OK and Cancel,
        /// with text and placement taken from resources.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MotionExclusionGridView));
            _size = new CscWrapper();
            _gridSizeTable = new CscTableLayoutPanel();
            _columnsLookupEdit = new CscLookupEdit();
            _rowsLookupEdit = new CscLookupEdit();
            _xLabel = new CscLabel();
            cscViewFooterControl1 = new CscViewFooterControl();
            _bottomTableLayout = new CscTableLayoutPanel();
            RightCommandPanel = new CscFlowLayoutPanel();
            _apply = new CscSimpleButton();
            _ok = new CscSimpleButton();
            _cancel = new CscSimpleButton();
            _commandPanel = new Panel();
            LeftCommandPanel = new Panel();
            _table = new CscTableLayoutPanel();
            _motion = new CscCheckEdit();
            _aspect = new CscCheckEdit();
            _grid = new Panel();
            _header = new CscViewHeaderControl();
            _size.Panel.SuspendLayout();
            _size.SuspendLayout();
            _gridSizeTable.SuspendLayout();
            ((ISupportInitialize)_columnsLookupEdit.Properties).BeginInit();
            ((ISupportInitialize)_rowsLookupEdit.Properties).BeginInit();
            cscViewFooterControl1.Panel.SuspendLayout();
            cscViewFooterControl1.SuspendLayout();
            _bottomTableLayout.SuspendLayout();
            RightCommandPanel.SuspendLayout();
            _commandPanel.SuspendLayout();
            _table.SuspendLayout();
            ((ISupportInitialize)_motion.Properties).BeginInit();
            ((ISupportInitialize)_aspect.Properties).BeginInit();
            SuspendLayout();
            //
            // _size
            //
            resources.ApplyResources(_size, "_size");
            _table.SetColumnSpan(_size, 2);
            _size.Name = "_size";
            //
            // _size.Panel
            //
            resources.ApplyResources(_size.Panel, "_size.Panel");
            _size.Panel.Controls.Add(_gridSizeTable);
            _size.Panel.Name = "Panel";
            //
            // _gridSizeTable
            //
            resources.ApplyResources(_gridSizeTable, "_gridSizeTable");
            _gridSizeTable.Controls.Add(_columnsLookupEdit, 2, 0);
            _gridSizeTable.Controls.Add(_rowsLookupEdit, 0, 0);
            _gridSizeTable.Controls.Add(_xLabel, 1, 0);
            _gridSizeTable.Name = "_gridSizeTable";
            //
            // _columnsLookupEdit
            //
            _columnsLookupEdit.CscControlProperties.ControlStyle = ControlStyleKind.Editor;
            _columnsLookupEdit.CscControlProperties.UiStyleConrtollerStyle = Style.LookupEdit;
            resources.ApplyResources(_columnsLookupEdit, "_columnsLookupEdit");
            _columnsLookupEdit.Name = "_columnsLookupEdit";
            _columnsLookupEdit.Properties.AutoHeight = (bool)resources.GetObject("_columnsLookupEdit.Properties.AutoHeight");
            _columnsLookupEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("_columnsLookupEdit.Properties.Buttons"))});
            //
            // _rowsLookupEdit
            //
            _rowsLookupEdit.CscControlProperties.ControlStyle = ControlStyleKind.Editor;
            _rowsLookupEdit.CscControlProperties.UiStyleConrtollerStyle = Style.LookupEdit;
            resources.ApplyResources(_rowsLookupEdit, "_rowsLookupEdit");
            _rowsLookupEdit.Name = "_rowsLookupEdit";
            _rowsLookupEdit.Properties.AutoHeight = (bool)resources.GetObject("_rowsLookupEdit.Properties.AutoHeight");
            _rowsLookupEdit.Properties.Buttons.AddRange(new EditorButton[] {
                new EditorButton((ButtonPredefines)resources.GetObject("_rowsLookupEdit.Properties.Buttons"))});
            //
            // _xLabel
            //
            _xLabel.CscControlProperties.ControlStyle = ControlStyleKind.Editor;
            _xLabel.CscControlProperties.UiStyleConrtollerStyle = Style.Label;
            resources.ApplyResources(_xLabel, "_xLabel");
            _xLabel.Name = "_xLabel";
            //
            // cscViewFooterControl1
            //
            resources.ApplyResources(cscViewFooterControl1, "cscViewFooterControl1");
            cscViewFooterControl1.Name = "cscViewFooterControl1";
            //
            // cscViewFooterControl1.Panel
            //
            resources.ApplyResources(cscViewFooterControl1.Panel, "cscViewFooterControl1.Panel");
            cscViewFooterControl1.Panel.BackColor = Color.WhiteSmoke;
            cscViewFooterControl1.Panel.Controls.Add(_bottomTableLayout);
            cscViewFooterControl1.Panel.Name = "Panel";
            //
            // _bottomTableLayout
            //
            resources.ApplyResources(_bottomTableLayout, "_bottomTableLayout");
            _bottomTableLayout.BackColor = Color.Transparent;
            _bottomTableLayout.Controls.Add(RightCommandPanel, 1, 1);
            _bottomTableLayout.Controls.Add(_commandPanel, 0, 1);
            _bottomTableLayout.Name = "_bottomTableLayout";
            //
            // RightCommandPanel
            //
            resources.ApplyResources(RightCommandPanel, "RightCommandPanel");
            RightCommandPanel.Controls.Add(_apply);
            RightCommandPanel.Controls.Add(_ok);
            RightCommandPanel.Controls.Add(_cancel);
            RightCommandPanel.CscControlProperties.ControlStyle = ControlStyleKind.CommandPanel;
            RightCommandPanel.Name = "RightCommandPanel";
            //
            // _apply
            //
            resources.ApplyResources(_apply, "_apply");
            _apply.CscControlProperties.ControlStyle = ControlStyleKind.CommandButton;
            _apply.CscControlProperties.UiStyleConrtollerStyle = Style.Button;
            _apply.Name = "_apply";
            _apply.ShowFocusRectangle = DefaultBoolean.True;
            //
            // _ok
            //
            resources.ApplyResources(_ok, "_ok");
            _ok.CscControlProperties.ControlStyle = ControlStyleKind.CommandButton;
            _ok.CscControlProperties.UiStyleConrtollerStyle = Style.Button;
            _ok.Name = "_ok";
            _ok.ShowFocusRectangle = DefaultBoolean.True;
            //
            // _cancel
            //
            resources.ApplyResources(_cancel, "_cancel");
            _cancel.CscControlProperties.ControlStyle = ControlStyleKind.CommandButton;
            _cancel.CscControlProperties.UiStyleConrtollerStyle = Style.Button;
            _cancel.Name = "_cancel";
            _cancel.ShowFocusRectangle = DefaultBoolean.True;
            //
            // _commandPanel
            //
            resources.ApplyResources(_commandPanel, "_commandPanel");
            _commandPanel.Controls.Add(LeftCommandPanel);
            _commandPanel.Name = "_commandPanel";
            //
            // LeftCommandPanel
            //
            resources.ApplyResources(LeftCommandPanel, "LeftCommandPanel");
            LeftCommandPanel.BackColor = Color.Transparent;
            LeftCommandPanel.Name = "LeftCommandPanel";
            //
            // _table
            //
            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(_motion, 1, 2);
            _table.Controls.Add(_size, 0, 0);
            _table.Controls.Add(_aspect, 0, 2);
            _table.Controls.Add(_grid, 0, 1);
            _table.Name = "_table";
            //
            // _motion
            //
            _motion.CscControlProperties.ControlStyle = ControlStyleKind.Editor;
            resources.ApplyResources(_motion, "_motion");
            _motion.Name = "_motion";
            _motion.Properties.AutoWidth = true;
            _motion.Properties.Caption = resources.GetString("_motion.Properties.Caption");
            //
            // _aspect
            //
            _aspect.CscControlProperties.ControlStyle = ControlStyleKind.Editor;
            resources.ApplyResources(_aspect, "_aspect");
            _aspect.Name = "_aspect";
            _aspect.Properties.AutoWidth = true;
            _aspect.Properties.Caption = resources.GetString("_aspect.Properties.Caption");
            //
            // _grid
            //
            _table.SetColumnSpan(_grid, 2);
            resources.ApplyResources(_grid, "_grid");
            _grid.Name = "_grid";
            //
            // _header
            //
            resources.ApplyResources(_header, "_header");
            resources.ApplyResources(_header.ControlPanel, "_header.Panel");
            _header.ControlPanel.Name = "Panel";
            _header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.Dialog;
            _header.IsFormHeader = true;
            _header.Name = "_header";
            //
            // MotionExclusionGridView
            //
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_table);
            Controls.Add(cscViewFooterControl1);
            Controls.Add(_header);
            Name = "MotionExclusionGridView";
            _size.Panel.ResumeLayout(false);
            _size.Panel.PerformLayout();
            _size.ResumeLayout(false);
            _size.PerformLayout();
            _gridSizeTable.ResumeLayout(false);
            _gridSizeTable.PerformLayout();
            ((ISupportInitialize)_columnsLookupEdit.Properties).EndInit();
            ((ISupportInitialize)_rowsLookupEdit.Properties).EndInit();
            cscViewFooterControl1.Panel.ResumeLayout(false);
            cscViewFooterControl1.Panel.PerformLayout();
            cscViewFooterControl1.ResumeLayout(false);
            cscViewFooterControl1.PerformLayout();
            _bottomTableLayout.ResumeLayout(false);
            _bottomTableLayout.PerformLayout();
            RightCommandPanel.ResumeLayout(false);
            RightCommandPanel.PerformLayout();
            _commandPanel.ResumeLayout(false);
            _commandPanel.PerformLayout();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((ISupportInitialize)_motion.Properties).EndInit();
            ((ISupportInitialize)_aspect.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
