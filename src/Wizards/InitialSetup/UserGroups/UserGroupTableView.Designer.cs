namespace Garvanex.Shell.Views.Wizards.InitialSetup.UserGroups
{
    using System.Windows.Forms;
    using Csc.Infrastructure.Bindings;
    using Csc.Data;

    public partial class UserGroupTableView : Garvanex.Controls.Controls.CscXtraView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserGroupTableView));
            this._grid = new Garvanex.Controls.Grids.CustomGrid.CscGridControl();
            this._gridView = new Garvanex.Controls.Grids.CustomGrid.CscGridView();
            this._topTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._rightActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._delete = new Garvanex.Controls.Controls.CscIconButton();
            this._leftActionLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._create = new Garvanex.Controls.Controls.CscSimpleButton();
            this._caption = new Garvanex.Controls.Controls.CscLabel();
            this._line1 = new Garvanex.Controls.UserControls.CscLine();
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
            this._rightActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscFlowLayoutPanelTransparent;
            this._rightActionLayout.Name = "_rightActionLayout";
            // 
            // _delete
            // 
            this._delete.Image = global::Garvanex.Shell.Images.icon_16_delete;
            this._delete.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscImageButtonTransparentWithHoverEffectWithImage;
            this._delete.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CscImageButtonWithImage;
            this._delete.DialogResult = System.Windows.Forms.DialogResult.None;
            this._delete.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._delete.Inflate = 0;
            this._delete.IsRounded = false;
            resources.ApplyResources(this._delete, "_delete");
            this._delete.Name = "_delete";
            // 
            // _leftActionLayout
            // 
            resources.ApplyResources(this._leftActionLayout, "_leftActionLayout");
            this._leftActionLayout.Controls.Add(this._create);
            this._leftActionLayout.Controls.Add(this._caption);
            this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscFlowLayoutPanelTransparent;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // _create
            // 
            resources.ApplyResources(this._create, "_create");
            this._create.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscImageButtonTransparentWithHoverEffectWithImage;
            this._create.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Circle;
            this._create.Image = global::Garvanex.Shell.Images.icon_16_add;
            this._create.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this._create.Name = "_create";
            // 
            // _caption
            // 
            this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscGridTitlLabel;
            this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GridTitle;
            resources.ApplyResources(this._caption, "_caption");
            this._caption.Name = "_caption";
            // 
            // _line1
            // 
            resources.ApplyResources(this._line1, "_line1");
            this._line1.LineWidth = 1;
            this._line1.Name = "_line1";
            this._line1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // UserGroupTableView
            // 
            this.Controls.Add(this._grid);
            this.Controls.Add(this._line1);
            this.Controls.Add(this._topTable);
            this.Name = "UserGroupTableView";
            resources.ApplyResources(this, "$this");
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

        #endregion

        protected readonly Controls.Grids.Helpers.GridViewHandler GridViewHandler;
        protected readonly Controls.Grids.Helpers.GridViewBinder GridViewBinder;

        protected Controls.Grids.CustomGrid.CscGridControl _grid;
        protected Controls.Grids.CustomGrid.CscGridView _gridView;

        protected Controls.Layouts.CscTableLayoutPanel _topTable;
        protected Controls.Layouts.CscFlowLayoutPanel _rightActionLayout;
        protected Controls.Controls.CscIconButton _delete;
        protected Controls.Layouts.CscFlowLayoutPanel _leftActionLayout;
        protected Controls.Controls.CscSimpleButton _create;
        protected Controls.Controls.CscLabel _caption;
        protected Controls.UserControls.CscLine _line1;

        public UserGroupTableView()
        {
            InitializeComponent();
            _gridView.DefaultUi();

            GridViewBinder = new Controls.Grids.Helpers.GridViewBinder(_gridView);
            GridViewBinder
                .AddColumn(c => c.NewFillerColumn(0, "_dummy"))
                .AddColumn(c => c.NewColumn<UserGroupTableItem, ImageType>(Garvanex.Controls.Grids.Helpers.GridColumnType.Image, null, 30, x => x.ImageType, null)
                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                    .AllowHtmlDraw(Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection)
                    .SetFixedWidth()
                    .Search(false)
                    .Sort(false))
                .AddColumn(c => c.NewColumn<UserGroupTableItem, string>(Shell.Properties.Resources.UserGroupTableView_TitleColumn_Caption, 200, x => x.Title));

            _gridView
                .MultiSelect()
                .RestrictSelection()
                .Readonly()
                .CapitalizeColumnCaptions();
            GridViewHandler = new Controls.Grids.Helpers.GridViewHandler(_gridView);
        }

        public UserGroupTableViewModel UserGroupTableViewModel => (UserGroupTableViewModel)ViewModel;

        public DevExpress.XtraEditors.SimpleButton CreateButton => _create;

        private void UserGroupTableViewModel_Searching(object sender, SearchableEventArgs e)
        {
            _gridView.FillSearchableEventArgs(e);
        }

        protected override void BindViewModel()
        {
            GridViewBinder.SetRowVisibilityByDataSourceRowIndex(UserGroupTableViewModel.GetIsItemVisible);
            GridViewHandler.DataSource = UserGroupTableViewModel;
            UserGroupTableViewModel.Searching += UserGroupTableViewModel_Searching;
        }

        protected override void UnbindViewModel()
        {
            GridViewBinder.ResetVisibility();
            GridViewHandler.DataSource = null;
            _grid.DataSource = null;

            UserGroupTableViewModel.Searching -= UserGroupTableViewModel_Searching;   

            ControlBindings.Clear();
        }
    }
}
