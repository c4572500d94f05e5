/*
 * Shows the view model's Items in a read-only grid inside a dialog so the user can pick an entry
 * and confirm with OK or Cancel. The constructor lays out the controls and sets up a binder and a
 * handler over the same grid view. Everything that reads ViewModel waits until Load, so ViewModel
 * must be assigned before the control loads. Load saves the current item and any selected items,
 * binds commands and data, then puts those values back. Key presses and search text go straight to
 * the grid and the binder.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Grids.CustomGrid;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Ui;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>
    /// Базовая форма для окна выбора.
    /// </summary>
    public class GridSelectorViewBase : DialogControlBase, IDialogView, ISearchable, IInputEventPerformer
    {
        /// <summary>
        /// View Model.
        /// </summary>
        public GridSelectorViewModelBase ViewModel { get; set; }

        /// <inheritdoc />
        object IView.ViewModel
        {
            get => ViewModel;
            // Assignments through IView are dropped; only the typed ViewModel property sets the
            // model.
            set { }
        }

        /// <inheritdoc />
        IDialogViewModel IDialogView.DialogViewModel => ViewModel;

        /// <inheritdoc />
        IButtonControl IDialogView.AcceptButton => _okButton;

        /// <inheritdoc />
        IButtonControl IDialogView.CancelButton => _cancelButton;

        [UsedImplicitly]
        [Category("Appearance")]
        [DefaultValue("")]
        public string TableCaption
        {
            // Reads and writes the header label's text directly, so the caption can be set in the
            // designer.
            get => _caption.Text;
            set => _caption.Text = value;
        }

        public GridSelectorViewBase()
        {
            InitializeComponent();

            _gridView.DefaultUi();

            _okButton.Text = Resources.GridSelectorViewBase_OkButtonText;
            _cancelButton.Text = Resources.GridSelectorViewBase_CancelButtonText;

            // Both wrap the same view; derived constructors run after this one and add their
            // columns through GridViewBinder.
            GridViewBinder = new GridViewBinder(_gridView);
            GridViewHandler = new GridViewHandler(_gridView);

            // The filler column goes in here, before any columns that derived constructors add.
            GridViewBinder
                .SetDefaultRowVisibility()
                .AddColumn(c => c.NewFillerColumn());

            _gridView
                .SingleSelect()
                .Readonly()
                .ColumnAutoWidth();

            // Double-clicking a row accepts the dialog through the same OkCommand as the OK
            // button.
            _gridView.RowDoubleClicked += GridRowDoubleClicked;

            Load += GridSelectorViewBase_Load;
        }

        /// <inheritdoc />
        public void PerformOnKeyDown(KeyEventArgs e)
        {
            _grid.PerformKeyDown(e);
            // The key is marked handled after forwarding, so the dialog does not process it a
            // second time.
            e.Handled = true;
        }

        /// <inheritdoc />
        public bool CanPerformOnKeyDown(KeyEventArgs e) => _grid.CanPerformKeyDown(e);

        /// <inheritdoc />
        public void Search(string criteria) => GridViewBinder.SetSearchString(criteria);

        private void BindViewModel()
        {
            // Edit and Delete are bound only when the view model supplies the command; otherwise
            // the button is hidden, so a null command is never bound.
            if (ViewModel.DeleteCommand != null)
            {
                ControlBindings.AddCommandBinding(_delete, ViewModel.DeleteCommand, BindingOptions.OneWay);
            }
            else
            {
                _delete.Visible = false;
            }

            if (ViewModel.EditCommand != null)
            {
                ControlBindings.AddCommandBinding(_edit, ViewModel.EditCommand, BindingOptions.OneWay);
            }
            else
            {
                _edit.Visible = false;
            }

            ControlBindings.AddCommandBinding(_okButton, ViewModel.OkCommand, BindingOptions.OneWay);
            ControlBindings.AddCommandBinding(_cancelButton, ViewModel.CancelCommand, BindingOptions.OneWay);

            // The grid shows Items, while the handler gets the whole view model rather than the
            // list.
            _grid.DataSource = ViewModel.Items;
            GridViewHandler.DataSource = ViewModel;
        }

        private void GridRowDoubleClicked(object sender, RowDoubleClickedEventArgs e)
        {
            ViewModel.OkCommand.Execute(null);
        }

        private void GridSelectorViewBase_Load(object sender, EventArgs e)
        {
            // Skips binding in the designer, where the code below would need a ViewModel.
            if (this.IsDesignMode())
            {
                return;
            }

            // Если модель настоит на выборе нескольких элементов, то нужно обеспечить множественный выбор
            if (ViewModel.IsMultiSelect && !_gridView.OptionsSelection.MultiSelect)
            {
                // Switches to multi-select only when the model asks for it and the view is not
                // already in that mode.
                _gridView.MultiSelect();
            }

            // Selection and Current are read before BindViewModel, because binding can change
            // them.
            var selectable = ViewModel as ISelectItems;
            var selectedItems = selectable?.GetSelectedItems();
            var old = ViewModel.Current;

            BindViewModel();

            // При биндинге почему-то сбрасывается текущий элемент. Восстановим выбранный ранее
            if (old != null)
            {
                ViewModel.Current = old;
            }

            // Если нам вернулось пустое множество элементов, то мы сделаем из текущего - наше множество
            if (selectable != null)
            {
                // Example: if the selection comes back empty and Current is item A, the selection
                // becomes [A]; if Current is null, the empty or null set is passed on unchanged.
                if ((selectedItems == null || selectedItems.Count == 0) && ViewModel.Current != null)
                {
                    selectedItems = new[] { ViewModel.Current };
                }

                selectable.SetSelectedItems(selectedItems);
            }

            // The grid is refreshed last, after the current item and the selection are both in
            // place.
            GridViewHandler.UpdateGridView();
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GridSelectorViewBase));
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
            this.Panel.Size = new System.Drawing.Size(657, 436);
            // 
            // LeftCommandPanel
            // 
            this.LeftCommandPanel.Controls.Add(this._customControlsPanel);
            this.LeftCommandPanel.Size = new System.Drawing.Size(407, 60);
            // 
            // _grid
            // 
            this._grid.Cursor = System.Windows.Forms.Cursors.Default;
            this._grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this._grid.Location = new System.Drawing.Point(0, 50);
            this._grid.MainView = this._gridView;
            this._grid.Name = "_grid";
            this._grid.Size = new System.Drawing.Size(657, 386);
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
            this._gridView.MinRowHeight = 0;
            this._gridView.Name = "_gridView";
            this._gridView.NoDataText = null;
            this._gridView.QuickSearchGridColumn = null;
            // 
            // _customControlsPanel
            // 
            this._customControlsPanel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormPanelActions;
            this._customControlsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._customControlsPanel.Location = new System.Drawing.Point(0, 0);
            this._customControlsPanel.Margin = new System.Windows.Forms.Padding(0);
            this._customControlsPanel.Name = "_customControlsPanel";
            this._customControlsPanel.Padding = new System.Windows.Forms.Padding(15, 10, 15, 10);
            this._customControlsPanel.Size = new System.Drawing.Size(407, 60);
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
            this._topTable.Location = new System.Drawing.Point(0, 0);
            this._topTable.Margin = new System.Windows.Forms.Padding(0);
            this._topTable.MinimumSize = new System.Drawing.Size(190, 0);
            this._topTable.Name = "_topTable";
            this._topTable.RowCount = 1;
            this._topTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._topTable.Size = new System.Drawing.Size(657, 50);
            this._topTable.TabIndex = 6;
            // 
            // _rightActionLayout
            // 
            this._rightActionLayout.AutoSize = true;
            this._rightActionLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._rightActionLayout.Controls.Add(this._edit);
            this._rightActionLayout.Controls.Add(this._delete);
            this._rightActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormSubPanelHeader;
            this._rightActionLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._rightActionLayout.Location = new System.Drawing.Point(535, 0);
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
            this._edit.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormIconButtonHeader;
            this._edit.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexToolBar;
            this._edit.DialogResult = System.Windows.Forms.DialogResult.None;
            this._edit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._edit.Image = Images.icon_16_details;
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
            this._delete.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormIconButtonHeader;
            this._delete.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.GarvanexToolBar;
            this._delete.DialogResult = System.Windows.Forms.DialogResult.None;
            this._delete.Dock = System.Windows.Forms.DockStyle.Fill;
            this._delete.Image = Images.icon_16_delete;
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
            this._leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormSubPanelHeader;
            this._leftActionLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._leftActionLayout.Location = new System.Drawing.Point(0, 0);
            this._leftActionLayout.Margin = new System.Windows.Forms.Padding(0);
            this._leftActionLayout.Name = "_leftActionLayout";
            this._leftActionLayout.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            this._leftActionLayout.Size = new System.Drawing.Size(129, 50);
            this._leftActionLayout.TabIndex = 0;
            this._leftActionLayout.WrapContents = false;
            // 
            // _caption
            // 
            this._caption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormText;
            this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.SystemProcessTextBoldDark;
            this._caption.Dock = System.Windows.Forms.DockStyle.Fill;
            this._caption.Location = new System.Drawing.Point(15, 10);
            this._caption.Margin = new System.Windows.Forms.Padding(5);
            this._caption.MinimumSize = new System.Drawing.Size(0, 30);
            this._caption.Name = "_caption";
            this._caption.Size = new System.Drawing.Size(99, 30);
            this._caption.TabIndex = 1;
            this._caption.Text = "[_caption.Text]";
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
            this.garvanexLine1.Size = new System.Drawing.Size(657, 1);
            this.garvanexLine1.TabIndex = 7;
            // 
            // GridSelectorViewBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "GridSelectorViewBase";
            this.Size = new System.Drawing.Size(657, 497);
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

        #endregion

        /// <summary>
        /// Protected so derived views can add columns and handle grid behavior through the same
        /// binder and handler.
        /// </summary>
        protected readonly GridViewBinder GridViewBinder;
        protected readonly GridViewHandler GridViewHandler;
        protected CscGridControl _grid;
        protected CscGridView _gridView;
        protected CscFlowLayoutPanel _customControlsPanel;
        protected CscTableLayoutPanel _topTable;
        protected CscFlowLayoutPanel _rightActionLayout;
        private Garvanex.Controls.Controls.CscIconButton _edit;
        private System.ComponentModel.IContainer components;
        protected CscFlowLayoutPanel _leftActionLayout;
        protected Garvanex.Controls.Controls.CscLabel _caption;
        private Garvanex.Controls.Controls.CscIconButton _delete;
        private Garvanex.Controls.UserControls.CscLine garvanexLine1;
    }
}
