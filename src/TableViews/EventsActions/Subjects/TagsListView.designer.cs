using System.ComponentModel;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;
using CentralServer;
using Garvanex.Controls.Grids.CustomGrid;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.TableViews.EventsActions.Tags;
using Csc.Infrastructure.Validation;
using DevExpress.XtraGrid.Views.Grid;
using Garvanex.Shell.Views.TableViews.EventsActions.Events;
using Garvanex.Controls.Grids.Helpers;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Subjects
{
    public partial class TagsListView : CscXtraView
    {
        private readonly GridViewBinder _gridViewBinder;
        private readonly GridViewHandler _gridViewHandler;
        private readonly GridViewShortKeyHandler _gridViewShortKeyhandler;
        private IContainer components = null;
        private CscBorder _commandPanelBorder;
        protected CscTableLayoutPanel _topTable;
        protected CscFlowLayoutPanel _rightActionLayout;
        protected CscFlowLayoutPanel _leftActionLayout;
        private CscSimpleButton _newQuery;
        private CscTableHeaderControl _header;
        private CscGridControl _grid;
        private CscGridView _gridView;

        public TagsListView()
        {
            InitializeComponent();

            _gridViewBinder = new GridViewBinder(_gridView);
            _gridViewShortKeyhandler = new GridViewShortKeyHandler(_gridView);
            _gridView.DefaultUi();

            _gridViewBinder
               .AddResourceColumns<TagsTableItem>(DatabaseType.Reference)
               .AddColumn(c =>
               {
                   return c.NewColumn<TagsTableItem, System.Drawing.Color>(GridColumnType.Color, "Color", 100,
                       x => x.Color, null)
                       .FormatWith(Globals.Formatters.ColorToHtmlStringFormatter)
                       .AllowHtmlDraw()
                       .AlignCellText(DevExpress.Utils.HorzAlignment.Center);
               });

            _gridView.Readonly()
                .MultiSelect()
                .CapitalizeColumnCaptions()
                .ColumnAutoWidth(true);

            _gridViewHandler = new GridViewHandler(_gridView);
            _header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
            ViewModelBinding += Control_ViewModelBinding;
            ViewModelUnbinding += Control_ViewModelUnbinding;
        }

        private void Control_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            ControlBindings.Clear();
            _grid.DataSource = null;
            _gridViewHandler.DataSource = null;
        }

        private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            var vm = (TagsPageViewModel)ViewModel;
            if (vm is null)
            {
                return;
            }
            vm.TagsGridViewModel.Search(e.SearchString);
        }

        private void GridViewModel_Refreshed(object sender, System.EventArgs e)
        {
            _grid.SafeInvoke(() => _grid.RefreshDataSource());   
        }

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Требуемый метод для поддержки конструктора — не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            _commandPanelBorder = new CscBorder();
            _topTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _rightActionLayout = new CscFlowLayoutPanel();
            _leftActionLayout = new CscFlowLayoutPanel();
            _newQuery = new CscSimpleButton();
            _header = new CscTableHeaderControl();
            _grid = new CscGridControl();
            _gridView = new CscGridView();
            _commandPanelBorder.Panel.SuspendLayout();
            _commandPanelBorder.SuspendLayout();
            _topTable.SuspendLayout();
            _leftActionLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_gridView)).BeginInit();
            SuspendLayout();
            // 
            // _commandPanelBorder
            // 
            _commandPanelBorder.Appearance.BackColor = System.Drawing.Color.Transparent;
            _commandPanelBorder.Appearance.Options.UseBackColor = true;
            _commandPanelBorder.AutoSize = true;
            _commandPanelBorder.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _commandPanelBorder.Borders = Garvanex.Controls.UserControls.Borders.Bottom;
            _commandPanelBorder.Dock = System.Windows.Forms.DockStyle.Top;
            _commandPanelBorder.Location = new System.Drawing.Point(0, 51);
            _commandPanelBorder.Name = "_commandPanelBorder";
            // 
            // _commandPanelBorder.Panel
            // 
            _commandPanelBorder.Panel.AutoSize = true;
            _commandPanelBorder.Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _commandPanelBorder.Panel.BackColor = System.Drawing.Color.Transparent;
            _commandPanelBorder.Panel.Controls.Add(this._topTable);
            _commandPanelBorder.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            _commandPanelBorder.Panel.Location = new System.Drawing.Point(0, 0);
            _commandPanelBorder.Panel.Margin = new System.Windows.Forms.Padding(0);
            _commandPanelBorder.Panel.Name = "Panel";
            _commandPanelBorder.Panel.Size = new System.Drawing.Size(815, 50);
            _commandPanelBorder.Panel.TabIndex = 4;
            _commandPanelBorder.Size = new System.Drawing.Size(815, 51);
            _commandPanelBorder.TabIndex = 20;
            // 
            // _topTable
            // 
            _topTable.AutoSize = true;
            _topTable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _topTable.ColumnCount = 3;
            _topTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            _topTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            _topTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            _topTable.Controls.Add(this._rightActionLayout, 2, 0);
            _topTable.Controls.Add(this._leftActionLayout, 0, 0);
            _topTable.Dock = System.Windows.Forms.DockStyle.Top;
            _topTable.Location = new System.Drawing.Point(0, 0);
            _topTable.Margin = new System.Windows.Forms.Padding(0);
            _topTable.MinimumSize = new System.Drawing.Size(190, 0);
            _topTable.Name = "_topTable";
            _topTable.RowCount = 1;
            _topTable.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            _topTable.Size = new System.Drawing.Size(815, 50);
            _topTable.TabIndex = 7;
            // 
            // _rightActionLayout
            // 
            _rightActionLayout.AutoSize = true;
            _rightActionLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _rightActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ResizeOfWidthAndHeight;
            _rightActionLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            _rightActionLayout.Location = new System.Drawing.Point(795, 0);
            _rightActionLayout.Margin = new System.Windows.Forms.Padding(0);
            _rightActionLayout.Name = "_rightActionLayout";
            _rightActionLayout.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            _rightActionLayout.Size = new System.Drawing.Size(20, 50);
            _rightActionLayout.TabIndex = 1;
            _rightActionLayout.WrapContents = false;
            // 
            // _leftActionLayout
            // 
            _leftActionLayout.AutoSize = true;
            _leftActionLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _leftActionLayout.Controls.Add(this._newQuery);
            _leftActionLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ResizeOfWidthAndHeight;
            _leftActionLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            _leftActionLayout.Location = new System.Drawing.Point(0, 0);
            _leftActionLayout.Margin = new System.Windows.Forms.Padding(0);
            _leftActionLayout.Name = "_leftActionLayout";
            _leftActionLayout.Padding = new System.Windows.Forms.Padding(10, 5, 10, 5);
            _leftActionLayout.Size = new System.Drawing.Size(130, 50);
            _leftActionLayout.TabIndex = 0;
            _leftActionLayout.WrapContents = false;
            // 
            // _newQuery
            // 
            _newQuery.AutoSize = true;
            _newQuery.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ResizeOfHeight;
            _newQuery.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            _newQuery.Location = new System.Drawing.Point(15, 10);
            _newQuery.Margin = new System.Windows.Forms.Padding(5);
            _newQuery.MinimumSize = new System.Drawing.Size(100, 30);
            _newQuery.Name = "_newQuery";
            _newQuery.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            _newQuery.Size = new System.Drawing.Size(100, 30);
            _newQuery.TabIndex = 2;
            _newQuery.Text = "New query";            
            //
            // _header
            //
            _header.AutoSize = true;
            _header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _header.Panel
            // 
            _header.ControlPanel.AutoSize = true;
            _header.ControlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _header.ControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            _header.ControlPanel.Location = new System.Drawing.Point(0, 0);
            _header.ControlPanel.Margin = new System.Windows.Forms.Padding(0);
            _header.ControlPanel.MinimumSize = new System.Drawing.Size(10, 0);
            _header.ControlPanel.Name = "Panel";
            _header.ControlPanel.Size = new System.Drawing.Size(10, 30);
            _header.ControlPanel.TabIndex = 17;
            _header.ControlPanel.Visible = false;
            _header.Dock = System.Windows.Forms.DockStyle.Top;
            _header.HeaderOptions.LineVisiblity = true;
            _header.HeaderOptions.Text = "Tags";
            _header.IsButtonPanelVisible = false;
            _header.LineVisiblity = true;
            _header.Location = new System.Drawing.Point(0, 0);
            _header.Margin = new System.Windows.Forms.Padding(0);
            _header.Name = "_header";
            _header.Size = new System.Drawing.Size(815, 51);
            _header.TabIndex = 19;
            _header.Text = "Tags";
            // 
            // _grid
            // 
            _grid.Dock = System.Windows.Forms.DockStyle.Fill;
            _grid.Location = new System.Drawing.Point(0, 102);
            _grid.MainView = _gridView;
            _grid.Name = "_grid";
            _grid.Size = new System.Drawing.Size(815, 274);
            _grid.TabIndex = 21;
            _grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            _gridView});
            // 
            // _gridView
            // 
            _gridView.AllowGroupSelectionWhenNoChildrenSelected = false;
            _gridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _gridView.DrawGroupLines = false;
            _gridView.GridControl = this._grid;
            _gridView.HotTrackBackColor = System.Drawing.Color.Empty;
            _gridView.IsGroupHotTrackEnabled = true;
            _gridView.IsHotTrackEnabled = true;
            _gridView.MinRowHeight = 0;
            _gridView.Name = "_gridView";
            _gridView.NoDataText = null;
            // 
            // TagsListView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(this._grid);
            Controls.Add(this._commandPanelBorder);
            Controls.Add(this._header);
            Name = "TagsListView";
            Size = new System.Drawing.Size(815, 376);
            _commandPanelBorder.Panel.ResumeLayout(false);
            _commandPanelBorder.Panel.PerformLayout();
            _commandPanelBorder.ResumeLayout(false);
            _commandPanelBorder.PerformLayout();
            _topTable.ResumeLayout(false);
            _topTable.PerformLayout();
            _leftActionLayout.ResumeLayout(false);
            _leftActionLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_gridView)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
