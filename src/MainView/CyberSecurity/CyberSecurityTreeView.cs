/*
 * Shows security checks as a checkable tree and keeps each node's checkbox in step with the
 * IsSelected flag of its CyberSecurityTreeItem. When the view model is bound, its
 * CyberSecurityItems become the tree's data source and the report button is bound to
 * ShowReportCommand. Node creation, node reloads and checkbox changes copy selection in either
 * direction between nodes and items. Each change then refreshes the header text, which shows a
 * selected/total count.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using DevExpress.XtraTreeList;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Nodes;

namespace Garvanex.Shell.Views.MainView.CyberSecurity
{
    public class CyberSecurityTreeView : Controls.Controls.CscXtraView
    {
        private System.ComponentModel.IContainer components;
        private CscTreeList2 _tree;
        private CscTreeListColumn _text;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _repositoryItemTextEdit;
        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private CscTreeListColumn _condition;
        private CscTreeListColumn _problemCount;
        private Garvanex.Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit _issuesRepositoryEdit;
        private CscSimpleButton _report;

        public CyberSecurityTreeView()
        {
            InitializeComponent();

            ViewModelBinding += CyberSecurityTreeView_ViewModelBinding;
            ViewModelUnbinding += CyberSecurityTreeView_ViewModelUnbinding;

            _tree.AutoExpand = true;
            _tree.NodeCreated += _tree_NodeCreated;
            _tree.NodeChanged += _tree_NodeChanged;
            _tree.NodesReloaded += _tree_NodesReloaded;

            Ui.AllowHtmlDraw(_issuesRepositoryEdit, Garvanex.Controls.UiGlobals.ImageStore16.ImageCollection);
        }

        /// <summary>
        /// Only check-state changes on nodes whose item has a non-null Item are written back; root
        /// rows are skipped, but the header is refreshed for every change type.
        /// </summary>
        private void _tree_NodeChanged(object sender, NodeChangedEventArgs e)
        {
            var providerAdapterSettingsTreeItem = ((CyberSecurityTreeItem)e.Node.TreeList.GetDataRecordByNode(e.Node));
            if (e.ChangeType == DevExpress.XtraTreeList.NodeChangeTypeEnum.CheckedState &&
                providerAdapterSettingsTreeItem.Item != null)
            {
                providerAdapterSettingsTreeItem.IsSelected = e.Node.Checked;
            }

            UpdateControls();
        }

        private void _tree_NodeCreated(object sender, CscTreeList2.NodeCreatedEventArgs e)
        {
            // New nodes take their initial check mark from the item's IsSelected.
            var item = ((CyberSecurityTreeItem) e.Node.TreeList.GetDataRecordByNode(e.Node));
            e.Node.Checked = item.IsSelected;
        }

        private void _tree_NodesReloaded(object sender, EventArgs e)
        {
            // Nothing is resynced while the tree reports IsDataReset.
            if (_tree.IsDataReset)
                return;

            var nodeList = _tree.GetNodeList();
            foreach (var node in nodeList)
            {
                // Check state is reapplied with the tree's recursive-checking option, which the
                // designer sets to true.
                var cyberSecurityTreeItem = ((CyberSecurityTreeItem)node.TreeList.GetDataRecordByNode(node));

                // not select root nodes
                if (cyberSecurityTreeItem.Item != null)
                    _tree.SetNodeCheckState(node,
                        cyberSecurityTreeItem.IsSelected ? CheckState.Checked : CheckState.Unchecked,
                        _tree.OptionsBehavior.AllowRecursiveNodeChecking);
            }

            UpdateControls();
        }

        private void UpdateControls()
        {
            var vm = (CyberSecurityTreeViewModel) ViewModel;
            if (vm == null)
                return;

            // The total counts only items with a non-null Item, so root rows are excluded. If
            // Selected is null, the selected part is left blank. For example, 3 of 7 checks
            // selected gives the suffix "(3/7)", drawn in a smaller font after the escaped title.
            var cnt = vm.CyberSecurityItems.Count(x => x.Item != null);
            var selectedCount = vm.Selected?.Length;

            _header.Text = DxHtmlTools.EscapeHtmlTags(Garvanex.Shell.Properties.Resources.CyberSecurityTreeView_Security_checks) +
                DxHtmlTools.Size(DxHtmlTools.EscapeHtmlTags(string.Format(string.Format("({0}/{1})",
                    selectedCount, cnt))), -4, DxHtmlTools.SizeKind.Pt70);
        }

        private void CyberSecurityTreeView_ViewModelBinding(object sender, EventArgs e)
        {
            var vm = (CyberSecurityTreeViewModel) ViewModel;

            _header.AllowHtmlString = true;

            // Assigning the data source builds the nodes, which raises NodeCreated for each one.
            _tree.DataSource = vm.CyberSecurityItems;

            ControlBindings.AddCommandBinding(_report, vm, x => x.ShowReportCommand);

            UpdateControls();
        }

        private void CyberSecurityTreeView_ViewModelUnbinding(object sender, EventArgs e)
        {
            var vm = (CyberSecurityTreeViewModel) ViewModel;

            // The tree is detached from the view model's item list before the view model goes
            // away.
            _tree.DataSource = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Id and ParentId link the items into the hierarchy. Checkboxes, including the one in the
        /// header, are shown while cell editing stays disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._tree = new Garvanex.Controls.Grids.CustomTreeList.CscTreeList2();
            this._text = new Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
            this._repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this._condition = new Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
            this._problemCount = new Garvanex.Controls.Grids.CustomTreeList.CscTreeListColumn();
            this._issuesRepositoryEdit = new Garvanex.Controls.Editors.GlyphSkinnedTextEdit.RepositoryItemGlyphSkinnedTextEdit();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._report = new Garvanex.Controls.Controls.CscSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._tree)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._repositoryItemTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._issuesRepositoryEdit)).BeginInit();
            this._header.ControlPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tree
            // 
            this._tree.Appearance.Empty.BackColor = System.Drawing.Color.Transparent;
            this._tree.Appearance.Empty.Options.UseBackColor = true;
            this._tree.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
            this._tree.Appearance.FocusedRow.Options.UseBackColor = true;
            this._tree.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._tree.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Gray;
            this._tree.Appearance.HeaderPanel.Options.UseFont = true;
            this._tree.Appearance.HeaderPanel.Options.UseForeColor = true;
            this._tree.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
            this._tree.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this._tree.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
            this._tree.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this._tree.Appearance.Row.Options.UseBackColor = true;
            this._tree.Appearance.Row.Options.UseFont = true;
            this._tree.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(236)))), ((int)(((byte)(215)))));
            this._tree.Appearance.SelectedRow.Options.UseBackColor = true;
            this._tree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._tree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this._text,
            this._condition,
            this._problemCount});
            this._tree.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tree.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
            this._tree.IsHotTrackEnabled = true;
            this._tree.KeyFieldName = "Id";
            this._tree.Location = new System.Drawing.Point(0, 51);
            this._tree.Margin = new System.Windows.Forms.Padding(0);
            this._tree.Name = "_tree";
            this._tree.OptionsBehavior.AllowCopyToClipboard = false;
            this._tree.OptionsBehavior.AllowRecursiveNodeChecking = true;
            this._tree.OptionsBehavior.AutoPopulateColumns = false;
            this._tree.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
            this._tree.OptionsBehavior.Editable = false;
            this._tree.OptionsBehavior.PopulateServiceColumns = true;
            this._tree.OptionsBehavior.ReadOnly = true;
            this._tree.OptionsCustomization.AllowBandMoving = false;
            this._tree.OptionsCustomization.AllowColumnMoving = false;
            this._tree.OptionsCustomization.AllowQuickHideColumns = false;
            this._tree.OptionsCustomization.ShowBandsInCustomizationForm = false;
            this._tree.OptionsFilter.AllowFilterEditor = false;
            this._tree.OptionsFilter.FilterMode = DevExpress.XtraTreeList.FilterMode.Smart;
            this._tree.OptionsFilter.ShowAllValuesInCheckedFilterPopup = false;
            this._tree.OptionsLayout.AddNewColumns = false;
            this._tree.OptionsMenu.EnableColumnMenu = false;
            this._tree.OptionsMenu.EnableFooterMenu = false;
            this._tree.OptionsMenu.ShowAutoFilterRowItem = false;
            this._tree.OptionsNavigation.AutoMoveRowFocus = true;
            this._tree.OptionsNavigation.UseTabKey = true;
            this._tree.OptionsSelection.EnableAppearanceFocusedCell = false;
            this._tree.OptionsView.AllowGlyphSkinning = true;
            this._tree.OptionsView.AllowHtmlDrawHeaders = true;
            this._tree.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
            this._tree.OptionsView.ShowBandsMode = DevExpress.Utils.DefaultBoolean.False;
            this._tree.OptionsView.ShowCheckBoxes = true;
            this._tree.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
            this._tree.OptionsView.ShowHorzLines = false;
            this._tree.OptionsView.ShowIndicator = false;
            this._tree.OptionsView.ShowVertLines = false;
            this._tree.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this._tree.ParentFieldName = "ParentId";
            this._tree.PreviewFieldName = "Preview";
            this._tree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this._repositoryItemTextEdit,
            this._issuesRepositoryEdit});
            this._tree.RowHeight = 32;
            this._tree.ShowCheckboxInHeader = true;
            this._tree.Size = new System.Drawing.Size(765, 369);
            this._tree.TabIndex = 4;
            // 
            // _text
            // 
            this._text.AppearanceHeader.Options.UseTextOptions = true;
            this._text.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._text.Caption = "CHECK";
            this._text.ColumnEdit = this._repositoryItemTextEdit;
            this._text.FieldName = "Text";
            this._text.MinWidth = 32;
            this._text.Name = "_text";
            this._text.Visible = true;
            this._text.VisibleIndex = 0;
            this._text.Width = 266;
            // 
            // _repositoryItemTextEdit
            // 
            this._repositoryItemTextEdit.AutoHeight = false;
            this._repositoryItemTextEdit.Name = "_repositoryItemTextEdit";
            // 
            // _condition
            // 
            this._condition.Caption = " RECOMMENDED SETTING";
            this._condition.FieldName = "Condition";
            this._condition.Name = "_condition";
            this._condition.OptionsFilter.AllowAutoFilter = false;
            this._condition.OptionsFilter.AllowFilter = false;
            this._condition.Visible = true;
            this._condition.VisibleIndex = 1;
            this._condition.Width = 355;
            // 
            // _problemCount
            // 
            this._problemCount.Caption = "ISSUES";
            this._problemCount.ColumnEdit = this._issuesRepositoryEdit;
            this._problemCount.FieldName = "Issues";
            this._problemCount.Name = "_problemCount";
            this._problemCount.OptionsFilter.AllowAutoFilter = false;
            this._problemCount.OptionsFilter.AllowFilter = false;
            this._problemCount.Visible = true;
            this._problemCount.VisibleIndex = 2;
            this._problemCount.Width = 144;
            // 
            // _issuesRepositoryEdit
            // 
            this._issuesRepositoryEdit.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._issuesRepositoryEdit.AllowHtmlDraw = DevExpress.Utils.DefaultBoolean.True;
            this._issuesRepositoryEdit.AutoHeight = false;
            this._issuesRepositoryEdit.IsInstantUpdate = false;
            this._issuesRepositoryEdit.Name = "_issuesRepositoryEdit";
            // 
            // _header
            // 
            this._header.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._header.AllowHtmlString = true;
            this._header.AutoSize = true;
            this._header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _header.Panel
            // 
            this._header.ControlPanel.AutoSize = true;
            this._header.ControlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._header.ControlPanel.BackColor = System.Drawing.Color.Transparent;
            this._header.ControlPanel.Controls.Add(this._report);
            this._header.ControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._header.ControlPanel.Location = new System.Drawing.Point(0, 0);
            this._header.ControlPanel.Margin = new System.Windows.Forms.Padding(0);
            this._header.ControlPanel.MinimumSize = new System.Drawing.Size(10, 0);
            this._header.ControlPanel.Name = "Panel";
            this._header.ControlPanel.Size = new System.Drawing.Size(143, 30);
            this._header.ControlPanel.TabIndex = 17;
            this._header.Dock = System.Windows.Forms.DockStyle.Top;
            this._header.DrawLine = true;
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Small;
            this._header.IsFormHeader = false;
            this._header.Location = new System.Drawing.Point(0, 0);
            this._header.Margin = new System.Windows.Forms.Padding(0);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(765, 51);
            this._header.TabIndex = 3;
            this._header.Text = "Security checks";
            // 
            // _report
            // 
            this._report.AutoSize = true;
            this._report.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LinkButton;
            this._report.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.LinkButton;
            this._report.Dock = System.Windows.Forms.DockStyle.Right;
            this._report.Location = new System.Drawing.Point(0, 0);
            this._report.Margin = new System.Windows.Forms.Padding(0);
            this._report.MinimumSize = new System.Drawing.Size(0, 30);
            this._report.Name = "_report";
            this._report.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._report.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._report.Size = new System.Drawing.Size(143, 30);
            this._report.TabIndex = 21;
            this._report.Text = "Show active issues";
            // 
            // CyberSecurityTreeView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tree);
            this.Controls.Add(this._header);
            this.Name = "CyberSecurityTreeView";
            this.Size = new System.Drawing.Size(765, 420);
            ((System.ComponentModel.ISupportInitialize)(this._tree)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._repositoryItemTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._issuesRepositoryEdit)).EndInit();
            this._header.ControlPanel.ResumeLayout(false);
            this._header.ControlPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
