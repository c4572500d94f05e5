/*
 * Lists the wizard's users in a read-only, multi-select grid, with create and delete buttons above
 * it. The constructor builds the grid columns once through GridViewBinder and wraps the grid view
 * in a GridViewHandler. BindViewModel then connects both to the UserTableViewModel. Row visibility
 * is decided per data-source row index by the view model's GetIsItemVisible, the handler's data
 * source becomes the view model, and the view model's Searching event is answered from the grid.
 * UnbindViewModel undoes each of these steps, and it also clears the grid control's own data
 * source and the control bindings.
 */
namespace Garvanex.Shell.Views.Wizards.InitialSetup.Users {
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Linq.Expressions;
    using System.Windows.Forms;
    using Garvanex.Controls.Controls;
    using Garvanex.Controls.Grids.CustomGrid;
    using Garvanex.Controls.Grids.Helpers;
    using Garvanex.Controls.Layouts;
    using Csc.Infrastructure.Bindings;
    using Garvanex.Shell.Properties;
    using Csc.Data;

    public class UserTableView : CscXtraView {
        public UserTableView() {
            InitializeComponent();

            _gridView.DefaultUi();

            // Column order: a hidden filler column first, then a fixed-width image column that is
            // left out of search and sort, then the title, full name, enabled and email columns.
            // The enabled flag is shown through YesNoFormatter rather than as a raw Boolean.
            GridViewBinder = new GridViewBinder(_gridView)
                // [ Hidden columns ]
                .AddColumn(c => c.NewFillerColumn(0, "_dummy"))

                // [ Default columns ]
                .AddColumn(c => c.NewColumn<UserTableItem, ImageType>(GridColumnType.Image, null, 30, x => x.ImageType)
                    .FormatWith(Globals.Formatters.ImageTypeToHtmlStringFormatter)
                    .AllowHtmlDraw(Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection)
                    .SetFixedWidth()
                    .Search(false)
                    .Sort(false))
                .AddColumn(c => c.NewColumn<UserTableItem, String>(Resources.UserTableView_TitleColumn_Caption, 200, x => x.Title))
                .AddColumn(c => c.NewColumn<UserTableItem, String>(Resources.UserTableView_FullNameColumn_Caption, 200, x => x.FullName))
                .AddColumn(c => c.NewColumn<UserTableItem, Boolean>(GridColumnType.Boolean, Resources.UserTableView_IsEnabledColumn_Caption, 50, x => x.IsEnabled).AlignText(DevExpress.Utils.HorzAlignment.Near, true).FormatWith(Globals.Formatters.YesNoFormatter))
                .AddColumn(c => c.NewColumn<UserTableItem, String>(Resources.UserTableView_EmailColumn_Caption, 100, x => x.Email));

            // The grid allows selecting several rows but no editing, and its column captions are
            // capitalized.
            _gridView
                .MultiSelect()
                .RestrictSelection()
                .Readonly()
                .CapitalizeColumnCaptions();
            
            // The handler has no data source until BindViewModel runs.
            GridViewHandler = new GridViewHandler(_gridView);
        }


        #region Properties

        public UserTableViewModel UserTableViewModel => (UserTableViewModel) ViewModel;
        /// <summary>
        /// Exposes the create button typed as SimpleButton, so outside code can attach to it
        /// without reaching the protected field.
        /// </summary>
        public DevExpress.XtraEditors.SimpleButton CreateButton => _create;

        #endregion



        /// <summary>
        /// Lets the grid fill the search arguments, so the view model's search runs against what
        /// the grid currently holds.
        /// </summary>
        private void UserTableViewModel_Searching(object sender, SearchableEventArgs e) {
            _gridView.FillSearchableEventArgs(e);
        }

        protected override void BindViewModel() {
            // The view model's method is called for each data-source row index to decide whether
            // that row is shown.
            GridViewBinder.SetRowVisibilityByDataSourceRowIndex(UserTableViewModel.GetIsItemVisible);
            GridViewHandler.DataSource = UserTableViewModel;
            UserTableViewModel.Searching += UserTableViewModel_Searching;
        }

        protected override void UnbindViewModel() {
            // Resets the row visibility that was set in BindViewModel, so this binder stops
            // calling into the view model that is being unbound.
            GridViewBinder.ResetVisibility();
            GridViewHandler.DataSource = null;
            _grid.DataSource = null;

            // Leaving this subscription in place would keep this view referenced by the view
            // model, and it would still answer the view model's searches after unbinding.
            UserTableViewModel.Searching -= UserTableViewModel_Searching;

            ControlBindings.Clear();
        }

#region Container

        /// <summary>
        /// Both are created once in the constructor and reused across every bind and unbind cycle.
        /// </summary>
        protected readonly GridViewHandler GridViewHandler;
        protected readonly GridViewBinder GridViewBinder;

#endregion
#region Components Designer Generated Code

        private System.ComponentModel.IContainer components = null;

        #region Fields

        protected CscGridControl _grid;
        protected CscGridView _gridView;
        protected CscTableLayoutPanel _topTable;
        protected CscFlowLayoutPanel _rightActionLayout;
        protected CscIconButton _delete;
        protected CscFlowLayoutPanel _leftActionLayout;
        protected CscSimpleButton _create;
        protected CscLabel _caption;
        protected Controls.UserControls.CscLine _line1;

        #endregion

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// The grid and its view are wrapped in BeginInit and EndInit, and every layout panel stays
        /// suspended until its children are added. The delete button goes into the right toolbar in
        /// table column 2, and the create button and caption go into the left toolbar in column 0.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserTableView));
            _grid = new CscGridControl();
            _gridView = new CscGridView();
            _topTable = new CscTableLayoutPanel();
            _rightActionLayout = new CscFlowLayoutPanel();
            _delete = new CscIconButton();
            _leftActionLayout = new CscFlowLayoutPanel();
            _create = new CscSimpleButton();
            _caption = new CscLabel();
            _line1 = new Controls.UserControls.CscLine();
            ((ISupportInitialize)(_grid)).BeginInit();
            ((ISupportInitialize)(_gridView)).BeginInit();
            _topTable.SuspendLayout();
            _rightActionLayout.SuspendLayout();
            _leftActionLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grid
            // 
            this._grid.Cursor = Cursors.Default;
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
            this._rightActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ToolbarLayoutPanel;
            this._rightActionLayout.Name = "_rightActionLayout";
            // 
            // _delete
            // 
            this._delete.Appearance.DisabledImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.DisabledImage")));
            this._delete.Appearance.HoverImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.HoverImage")));
            this._delete.Appearance.Image = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.Image")));
            this._delete.Appearance.PressedImage = ((System.Drawing.Image)(resources.GetObject("_delete.Appearance.PressedImage")));
            this._delete.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.RoundedImageButton;
            this._delete.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.RoundedImageButton_DarkPink;
            this._delete.DialogResult = DialogResult.None;
            this._delete.Image = global::Garvanex.Shell.Images.icon_16_delete;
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
            this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ToolbarLayoutPanel;
            this._leftActionLayout.Name = "_leftActionLayout";
            // 
            // _create
            // 
            resources.ApplyResources(this._create, "_create");
            this._create.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.RoundedImageButton;
            this._create.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.RoundedImageButton_DarkGreen;
            this._create.Image = global::Garvanex.Shell.Images.icon_16_add;
            this._create.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this._create.Name = "_create";
            // 
            // _caption
            // 
            this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormCaption18;
            this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FormCaption;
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
            // UserTableView
            // 
            this.Controls.Add(this._grid);
            this.Controls.Add(this._line1);
            this.Controls.Add(this._topTable);
            this.Name = "UserTableView";
            resources.ApplyResources(this, "$this");
            ((ISupportInitialize)(_grid)).EndInit();
            ((ISupportInitialize)(_gridView)).EndInit();
            _topTable.ResumeLayout(false);
            _topTable.PerformLayout();
            _rightActionLayout.ResumeLayout(false);
            _rightActionLayout.PerformLayout();
            _leftActionLayout.ResumeLayout(false);
            _leftActionLayout.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

#endregion
    }
}
