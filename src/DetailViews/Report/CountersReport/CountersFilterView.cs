/*
 * Shows counters from the parent report view model as a checkable tree and keeps each counter's
 * IsSelected in step with its node's check box. Binding to the view model sets the tree's data
 * source, and each node created takes its initial check from IsSelected. A check change on a node
 * is written back to its record and then calls the report's Update. The select-all and clear
 * buttons set the check state of the nodes, and those changes go through the same handler.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Resources;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;

namespace Garvanex.Shell.Views.DetailViews.Report.CountersReport;

public class CountersFilterView : CscXtraView
{
    private IContainer components;

    public CountersFilterView()
    {
        InitializeComponent();
        _tree.NodeChanged += GarvanexTreeList_NodeChanged;
        _tree.ShowCheckboxInHeader = true;
        _tree.AutoRestoreNodesState = Garvanex.Controls.Grids.CustomTreeList.AutoRestoreNodesState.OnPropertyChaged |
                                      Garvanex.Controls.Grids.CustomTreeList.AutoRestoreNodesState.OnFilteredColumnChaged |
                                      Garvanex.Controls.Grids.CustomTreeList.AutoRestoreNodesState.OnSortingChanged;
        _tree.NodeCreated += _tree_NodeCreated;
        ViewModelBinding += FilterEventsPageView_ViewModelBinding;
        ViewModelUnbinding += FilterEventsPageView_ViewModelUnbinding;
        // SortIndex 0 makes the Name column the primary sort of the tree.
        _text.SortIndex = 0;
    }

    private void _tree_NodeCreated(object sender, Controls.Grids.CustomTreeList.CscTreeList2.NodeCreatedEventArgs e)
    {
        // The cast assumes every data record is a Counter.
        var item = (Counter)e.Node.TreeList.GetDataRecordByNode(e.Node);
        e.Node.Checked = item.IsSelected;
    }

    private void _clear_Click(object sender, EventArgs e)
    {
        // Each node whose check state changes is handled by GarvanexTreeList_NodeChanged, so the
        // report can be updated once per node.
        foreach (TreeListNode node in _tree.GetNodeList()) node.CheckState = CheckState.Unchecked;
    }

    private void _selectAll_Click(object sender, EventArgs e)
    {
        foreach (TreeListNode node in _tree.GetNodeList()) node.CheckState = CheckState.Checked;
    }


    private void GarvanexTreeList_NodeChanged(object sender, NodeChangedEventArgs e)
    {
        // Changes are ignored while unbound, since ViewModel is needed for the cast below.
        if (!IsBound) return;
        if (!e.ChangeType.HasFlag(NodeChangeTypeEnum.CheckedState)) return;
        var item = (Counter)e.Node.TreeList.GetDataRecordByNode(e.Node);
        item.IsSelected = e.Node.Checked;
        ((ReportViewModel)((GarvanexPageViewModel)ViewModel).ParentViewModel).Update();
    }

    #region ViewModel

    private void FilterEventsPageView_ViewModelBinding(object sender, EventArgs e)
    {
        var vm = (ReportViewModel)((GarvanexPageViewModel)ViewModel).ParentViewModel;

        // KeyFieldName "Id" and ParentFieldName "ParentId" turn this flat list into the tree
        // hierarchy.
        _tree.DataSource = vm.Counters;
    }

    private void FilterEventsPageView_ViewModelUnbinding(object sender, EventArgs e)
    {
        // Clearing the source drops the tree's reference to the view model's list on unbinding.
        _tree.DataSource = null;
    }

    #endregion

    #region UI

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null) components.Dispose();
        base.Dispose(disposing);
    }

#pragma warning disable CS0169
    private Controls.UserControls.CscViewHeaderControl _header;
    private Controls.UserControls.CscViewFooterControl _footer;
    private Controls.Layouts.CscFlowLayoutPanel _flow;
    private CscSimpleButton _clear;
    private CscSimpleButton _selectAll;
    private Controls.Grids.CustomTreeList.CscTreeList2 _tree;
    private Controls.Grids.CustomTreeList.CscTreeListColumn _text;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit _repositoryItemTextEdit;
#pragma warning restore CS0169

    private void InitializeComponent()
    {
        var resources = new System.ComponentModel.ComponentResourceManager(typeof(CountersFilterView));
        _header = new Controls.UserControls.CscViewHeaderControl();
        _footer = new Controls.UserControls.CscViewFooterControl();
        _flow = new Controls.Layouts.CscFlowLayoutPanel();
        _selectAll = new CscSimpleButton();
        _clear = new CscSimpleButton();
        _tree = new Controls.Grids.CustomTreeList.CscTreeList2();
        _text = new Controls.Grids.CustomTreeList.CscTreeListColumn();
        _repositoryItemTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
        _footer.Panel.SuspendLayout();
        _footer.SuspendLayout();
        _flow.SuspendLayout();
        ((ISupportInitialize)_tree).BeginInit();
        ((ISupportInitialize)_repositoryItemTextEdit).BeginInit();
        SuspendLayout();
        // 
        // _header
        // 
        resources.ApplyResources(_header, "_header");
        // 
        // _header.ControlPanel
        // 
        resources.ApplyResources(_header.ControlPanel, "_header.Panel");
        _header.ControlPanel.Name = "Panel";
        _header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Page;
        _header.IsFormHeader = false;
        _header.Name = "_header";
        // 
        // _footer
        // 
        resources.ApplyResources(_footer, "_footer");
        _footer.Name = "_footer";
        // 
        // _footer.Panel
        // 
        resources.ApplyResources(_footer.Panel, "_footer.Panel");
        _footer.Panel.BackColor = System.Drawing.Color.Transparent;
        _footer.Panel.Controls.Add(_flow);
        _footer.Panel.Name = "Panel";
        // 
        // _flow
        // 
        resources.ApplyResources(_flow, "_flow");
        _flow.Controls.Add(_selectAll);
        _flow.Controls.Add(_clear);
        _flow.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FixedFooter;
        _flow.Name = "_flow";
        // 
        // _selectAll
        // 
        resources.ApplyResources(_selectAll, "_selectAll");
        _selectAll.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Flat;
        _selectAll.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CustomGlyphOnly;
        _selectAll.Name = "_selectAll";
        _selectAll.Click += _selectAll_Click;
        // 
        // _clear
        // 
        resources.ApplyResources(_clear, "_clear");
        _clear.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Flat;
        _clear.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.CustomGlyphOnly;
        _clear.Name = "_clear";
        _clear.Click += _clear_Click;
        // 
        // _tree
        // 
        _tree.Appearance.Empty.BackColor = ((System.Drawing.Color)(resources.GetObject("_tree.Appearance.Empty.BackColor")));
        _tree.Appearance.Empty.Options.UseBackColor = true;
        _tree.Appearance.FocusedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("_tree.Appearance.FocusedRow.BackColor")));
        _tree.Appearance.FocusedRow.Options.UseBackColor = true;
        _tree.Appearance.HeaderPanel.Font = ((System.Drawing.Font)(resources.GetObject("_tree.Appearance.HeaderPanel.Font")));
        _tree.Appearance.HeaderPanel.ForeColor = ((System.Drawing.Color)(resources.GetObject("_tree.Appearance.HeaderPanel.ForeColor")));
        _tree.Appearance.HeaderPanel.Options.UseFont = true;
        _tree.Appearance.HeaderPanel.Options.UseForeColor = true;
        _tree.Appearance.HideSelectionRow.BackColor = ((System.Drawing.Color)(resources.GetObject("_tree.Appearance.HideSelectionRow.BackColor")));
        _tree.Appearance.HideSelectionRow.Options.UseBackColor = true;
        _tree.Appearance.Row.BackColor = ((System.Drawing.Color)(resources.GetObject("_tree.Appearance.Row.BackColor")));
        _tree.Appearance.Row.Font = ((System.Drawing.Font)(resources.GetObject("_tree.Appearance.Row.Font")));
        _tree.Appearance.Row.Options.UseBackColor = true;
        _tree.Appearance.Row.Options.UseFont = true;
        _tree.Appearance.SelectedRow.BackColor = ((System.Drawing.Color)(resources.GetObject("_tree.Appearance.SelectedRow.BackColor")));
        _tree.Appearance.SelectedRow.Options.UseBackColor = true;
        _tree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
        _tree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { _text });
        resources.ApplyResources(_tree, "_tree");
        _tree.HotTrackBackColor = System.Drawing.Color.FromArgb(251, 253, 251);
        _tree.IsHotTrackEnabled = true;
        _tree.KeyFieldName = "Id";
        _tree.Name = "_tree";
        _tree.OptionsBehavior.AllowCopyToClipboard = false;
        _tree.OptionsBehavior.AllowRecursiveNodeChecking = true;
        _tree.OptionsBehavior.AutoPopulateColumns = false;
        _tree.OptionsBehavior.CopyToClipboardWithColumnHeaders = false;
        _tree.OptionsBehavior.Editable = false;
        _tree.OptionsBehavior.PopulateServiceColumns = true;
        _tree.OptionsBehavior.ReadOnly = true;
        _tree.OptionsCustomization.AllowBandMoving = false;
        _tree.OptionsCustomization.AllowColumnMoving = false;
        _tree.OptionsCustomization.AllowQuickHideColumns = false;
        _tree.OptionsCustomization.ShowBandsInCustomizationForm = false;
        _tree.OptionsFilter.AllowFilterEditor = false;
        _tree.OptionsFilter.ShowAllValuesInCheckedFilterPopup = false;
        _tree.OptionsLayout.AddNewColumns = false;
        _tree.OptionsMenu.EnableColumnMenu = false;
        _tree.OptionsMenu.EnableFooterMenu = false;
        _tree.OptionsMenu.ShowAutoFilterRowItem = false;
        _tree.OptionsNavigation.AutoMoveRowFocus = true;
        _tree.OptionsNavigation.UseTabKey = true;
        _tree.OptionsSelection.EnableAppearanceFocusedCell = false;
        _tree.OptionsView.AllowGlyphSkinning = true;
        _tree.OptionsView.AllowHtmlDrawHeaders = true;
        _tree.OptionsView.FocusRectStyle = DevExpress.XtraTreeList.DrawFocusRectStyle.None;
        _tree.OptionsView.ShowBandsMode = DevExpress.Utils.DefaultBoolean.False;
        _tree.OptionsView.ShowCheckBoxes = true;
        _tree.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
        _tree.OptionsView.ShowHorzLines = false;
        _tree.OptionsView.ShowIndicator = false;
        _tree.OptionsView.ShowVertLines = false;
        _tree.ParentFieldName = "ParentId";
        _tree.PreviewFieldName = "Preview";
        _tree.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] { _repositoryItemTextEdit });
        _tree.ShowCheckboxInHeader = true;
        // 
        // _text
        // 
        _text.AppearanceHeader.Options.UseTextOptions = true;
        _text.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
        resources.ApplyResources(_text, "_text");
        _text.ColumnEdit = _repositoryItemTextEdit;
        _text.FieldName = "Name";
        _text.Name = "_text";
        // 
        // _repositoryItemTextEdit
        // 
        resources.ApplyResources(_repositoryItemTextEdit, "_repositoryItemTextEdit");
        _repositoryItemTextEdit.Name = "_repositoryItemTextEdit";
        // 
        // $this
        // 
        resources.ApplyResources(this, "$this");
        AutoScaleMode = AutoScaleMode.Font;
        Controls.Add(_tree);
        Controls.Add(_footer);
        Controls.Add(_header);
        Name = "CountersFilterView";
        _footer.Panel.ResumeLayout(false);
        _footer.Panel.PerformLayout();
        _footer.ResumeLayout(false);
        _footer.PerformLayout();
        _flow.ResumeLayout(false);
        _flow.PerformLayout();
        ((ISupportInitialize)_tree).EndInit();
        ((ISupportInitialize)_repositoryItemTextEdit).EndInit();
        ResumeLayout(false);
        PerformLayout();
    }
    #endregion
}
