/*
 * Shows mapping rules in a read-only, single-select grid with a create button and a delete button.
 * The constructor lays out the controls and declares one column per rule field. Nothing is bound
 * until a view model arrives. Binding hands the MappingsTableViewModel to the grid handler, wires
 * both buttons to its commands and points the grid at its item list. Unbinding undoes these steps
 * in the same order.
 */
namespace Garvanex.Shell.Views.DetailViews.DataSourceProfile
{
    using System;
    using System.ComponentModel;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using CentralServer;
    using Controls;
    using Controls.Controls;
    using Controls.Grids.CustomGrid;
    using Controls.Grids.Helpers;
    using Controls.Layouts;
    using DevExpress.XtraGrid.Views.Base;
    using static Globals;

    public class MappingsTableView : CscXtraView
    {
        private readonly GridViewBinder _gridViewBinder;

        private readonly GridViewHandler _gridViewHandler;

        private IContainer components;

        protected CscGridControl _grid;

        protected CscGridView _gridView;

        protected CscTableLayoutPanel _topTable;

        protected CscFlowLayoutPanel _rightActionLayout;

        protected CscIconButton _delete;

        protected CscFlowLayoutPanel _leftActionLayout;

        protected CscLabel _caption;

        protected Garvanex.Controls.UserControls.CscLine cscLine1;

        private Garvanex.Controls.UserControls.CscLine cscLine2;

        protected CscSimpleButton _create;

        public MappingsTableView()
        {
            // Must run first, because the designer method creates _gridView and _grid, which every
            // later line uses.
            InitializeComponent();
            _gridView.DefaultUi();


            _gridViewBinder = new GridViewBinder(_gridView);
            // Each column reads through MappingsTableItem.RuleEditor. Type and the two flags are
            // shown through formatters rather than as raw enum or bool values.
            _gridViewBinder
                .AddColumn(c => c.NewFillerColumn(0, "_dummy"))
                .AddColumn(c => c.NewTextColumn<MappingsTableItem, PosConfigRuleFlags>("Type", 200, x => x.RuleEditor.Type).FormatWith(Formatters.EnumDisplayNameFormatter))
                .AddColumn(c => c.NewTextColumn<MappingsTableItem, string>("Name", 200, x => x.RuleEditor.Name))
                .AddColumn(c => c.NewTextColumn<MappingsTableItem, string>("Text", 300, x => x.RuleEditor.Text))
                .AddColumn(c => c.NewTextColumn<MappingsTableItem, bool>("Regular expression", 100, x => x.RuleEditor.IsRegExp).FormatWith(Formatters.YesNoFormatter))
                .AddColumn(c => c.NewTextColumn<MappingsTableItem, bool>("Case sensitive", 100, x => x.RuleEditor.IsCaseSensitive).FormatWith(Formatters.YesNoFormatter))
                .AddColumn(c => c.NewTextColumn<MappingsTableItem, string>("Database Field", 200, x => x.RuleEditor.DatabaseFieldTitle));

            _gridView.SingleSelect().Readonly().CapitalizeColumnCaptions();

            // Clearing sorting and forbidding it keeps rows in the order of the view model's Items
            // list.
            _gridView.ClearSorting();
            _gridView.OptionsCustomization.AllowSort = false;

            _gridViewHandler = new GridViewHandler(_gridView);

            // The view model arrives later, so all data and command wiring waits for these events
            // rather than the constructor.
            ViewModelBinding += MappingsTableView_ViewModelBinding;
            ViewModelUnbinding += MappingsTableView_ViewModelUnbinding;
        }

        private void MappingsTableView_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws if a view model of another type is bound.
            MappingsTableViewModel vm = (MappingsTableViewModel)ViewModel;
            _gridViewHandler.DataSource = vm;
            ControlBindings.AddCommandBinding(_create, vm.CreateCommand);
            ControlBindings.AddCommandBinding(_delete, vm.DeleteCommand);

            _grid.DataSource = vm.Items;
            // Runs after the data source is set, so the widths fit the loaded rows.
            _gridView.BestFitColumns();
        }

        private void MappingsTableView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Detaches the handler and the grid before the command bindings are cleared, the
            // reverse of the binding order.
            _gridViewHandler.DataSource = null;
            _grid.DataSource = null;
            ControlBindings.Clear();
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout: a top table with the create button and caption on the left and
        /// the delete button on the right, two divider lines, and the grid that fills the rest.
        /// Sizes and texts come from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MappingsTableView));
            this._grid = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
            this._gridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
            this._topTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._rightActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._delete = new Garvanex.Controls.Controls.CscIconButton();
            this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._create = new Garvanex.Controls.Controls.CscSimpleButton();
            this._caption = new Garvanex.Controls.Controls.CscLabel();
            this.cscLine1 = new Garvanex.Controls.UserControls.CscLine();
            this.cscLine2 = new Garvanex.Controls.UserControls.CscLine();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this._topTable.SuspendLayout();
            this._rightActionLayout.SuspendLayout();
            this._leftActionLayout.SuspendLayout();
            this.SuspendLayout();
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
            // _topTable
            // 
            resources.ApplyResources(this._topTable, "_topTable");
            this._topTable.Controls.Add(this._rightActionLayout, 2, 0);
            this._topTable.Controls.Add(this._leftActionLayout, 0, 0);
            this._topTable.Name = "_topTable";
            // 
            // _rightActionLayout
            // 
            resources.ApplyResources(this._rightActionLayout, "_rightActionLayout");
            this._rightActionLayout.Controls.Add(this._delete);
            this._rightActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Layout;
            this._rightActionLayout.Name = "_rightActionLayout";
            // 
            // _delete
            // 
            this._delete.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.DisabledImage")));
            this._delete.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.HoverImage")));
            this._delete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.Image")));
            this._delete.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.PressedImage")));
            resources.ApplyResources(this._delete, "_delete");
            this._delete.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._delete.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Black;
            this._delete.DialogResult = System.Windows.Forms.DialogResult.None;
            this._delete.Image = global::Garvanex.Shell.Images.icon_16_delete;
            this._delete.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._delete.Inflate = 0;
            this._delete.IsRounded = false;
            this._delete.Name = "_delete";
            // 
            // _leftActionLayout
            // 
            resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
            this._leftActionLayout.Controls.Add(this._create);
            this._leftActionLayout.Controls.Add(this._caption);
            this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Layout;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // _create
            // 
            resources.ApplyResources(this._create, "_create");
            this._create.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._create.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.BlackLink;
            this._create.Image = global::Garvanex.Shell.Images.icon_16_add;
            this._create.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleLeft;
            this._create.Name = "_create";
            // 
            // _caption
            // 
            resources.ApplyResources(this._caption, "_caption");
            this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
            this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Black;
            this._caption.Name = "_caption";
            // 
            // cscLine1
            // 
            resources.ApplyResources(this.cscLine1, "cscLine1");
            this.cscLine1.LineWidth = 1;
            this.cscLine1.Name = "cscLine1";
            this.cscLine1.Orientation = Garvanex.Controls.Editors.Orientation.HorizontalOrientation;
            // 
            // cscLine2
            // 
            resources.ApplyResources(this.cscLine2, "cscLine2");
            this.cscLine2.LineWidth = 1;
            this.cscLine2.Name = "cscLine2";
            this.cscLine2.Orientation = Garvanex.Controls.Editors.Orientation.VerticalOrientation;
            // 
            // MappingsTableView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._grid);
            this.Controls.Add(this.cscLine2);
            this.Controls.Add(this.cscLine1);
            this.Controls.Add(this._topTable);
            this.Name = "MappingsTableView";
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
