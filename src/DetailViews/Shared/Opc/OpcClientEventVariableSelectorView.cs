/*
 * Shows OPC items in a read-only tree dialog and loads each node's children from the view model
 * the first time that node is expanded. The tree builds its own node objects so every node carries
 * its row item and a flag that records whether its children were requested. Binding points the
 * tree at the view model's item table, points the handler at the table itself, and ties the footer
 * buttons to the OK and Cancel commands. Unbinding clears both data sources. Double-clicking a row
 * runs the same OK command as the button.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids.CustomTreeList;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Bindings;
using DevExpress.XtraTreeList;

namespace Garvanex.Shell.Views.DetailViews.Shared.Opc
{
  public class OpcClientEventVariableSelectorView : CscXtraView, IDialogView
  {
    #region Constructors

    public OpcClientEventVariableSelectorView()
    {
      InitializeComponent();

      // The handler needs _tree, so it is created only after InitializeComponent has made the
      // tree.
      _treeListhandler = new TreeListHandler(_tree);

      ViewModelBinding += OpcClientEventVariableSelectorView_ViewModelBinding;
      ViewModelUnbinding += OpcClientEventVariableSelectorView_ViewModelUnbinding;

      _tree.BeforeExpand += _tree_BeforeExpand;
      // Swapping in OpcTreeListNode here is what makes the cast in _tree_BeforeExpand valid.
      _tree.CreateCustomNode += _tree_CreateCustomNode;
      _tree.DoubleClick += _tree_DoubleClick;
    }

    public IDialogViewModel DialogViewModel => ViewModel as IDialogViewModel;

    #endregion

    #region Event Handlers

    private void _tree_BeforeExpand(object sender, BeforeExpandEventArgs e)
    {
      var node = (OpcTreeListNode)e.Node;

      // Collapsing and expanding a node again must not fetch its children a second time.
      if (node.DataRequested)
      {
        return;
      }

      node.DataRequested = true;

      ((OpcClientVariableSelectorViewModel)ViewModel).GetChildNodes(node.OpcTableItem);
    }

    private void _tree_CreateCustomNode(object sender, CreateCustomNodeEventArgs e)
    {
      var node = new OpcTreeListNode(e.NodeID, e.Owner);
      e.Node = node;
    }

    private void _tree_DoubleClick(object sender, EventArgs e)
    {
      // With no view model bound there is no OK command to run.
      if (!IsBound)
      {
        return;
      }
      ((OpcClientVariableSelectorViewModel)ViewModel).OkCommand.Execute(null);
    }

    private void OpcClientEventVariableSelectorView_ViewModelBinding(object sender, EventArgs e)
    {
      var viewModel = (OpcClientVariableSelectorViewModel)ViewModel;
      // The tree gets the table's ItemsSource, while the handler gets the table object itself.
      _tree.DataSource = viewModel.OpcItemTable.ItemsSource;

      _treeListhandler.DataSource = viewModel.OpcItemTable;

      ControlBindings.AddCommandBinding(_footer.OkButton, viewModel.OkCommand);
      ControlBindings.AddCommandBinding(_footer.CancelButton, viewModel.CancelCommand);
    }

    private void OpcClientEventVariableSelectorView_ViewModelUnbinding(object sender, EventArgs e)
    {
      _tree.DataSource = null;

      _treeListhandler.DataSource = null;
    }

    /// <summary>
    /// These expose the footer buttons so the dialog host can map Enter and Escape to them.
    /// </summary>
    public IButtonControl AcceptButton => _footer.OkButton;

    public IButtonControl CancelButton => _footer.CancelButton;

    #endregion

    #region Windows Forms Designer

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Columns bind by FieldName to OpcTableItem properties, and KeyFieldName Id with
    /// ParentFieldName ParentId nests each row under its parent item.
    /// </summary>
    private void InitializeComponent()
    {
      _tree = new CscTreeList2();
      _title = new CscTreeListColumn();
      _opcDataType = new CscTreeListColumn();
      _dataType = new CscTreeListColumn();
      _units = new CscTreeListColumn();
      _accessRights = new CscTreeListColumn();
      _quality = new CscTreeListColumn();
      _description = new CscTreeListColumn();
      _value = new CscTreeListColumn();
      _header = new Garvanex.Controls.UserControls.CscTableHeaderControl();
      _footer = new Garvanex.Controls.UserControls.DialogViewFooterControl();
      ((System.ComponentModel.ISupportInitialize)(_tree)).BeginInit();
      _footer.SuspendLayout();
      this.SuspendLayout();
      //
      // CscTreeList2
      //
      _tree.Appearance.Empty.BackColor = System.Drawing.Color.Transparent;
      _tree.Appearance.Empty.Options.UseBackColor = true;
      _tree.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
      _tree.Appearance.FocusedRow.Options.UseBackColor = true;
      _tree.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 9F);
      _tree.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Gray;
      _tree.Appearance.HeaderPanel.Options.UseFont = true;
      _tree.Appearance.HeaderPanel.Options.UseForeColor = true;
      _tree.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
      _tree.Appearance.HideSelectionRow.Options.UseBackColor = true;
      _tree.Appearance.Row.BackColor = System.Drawing.Color.Transparent;
      _tree.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5F);
      _tree.Appearance.Row.Options.UseBackColor = true;
      _tree.Appearance.Row.Options.UseFont = true;
      _tree.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(204)))), ((int)(((byte)(236)))), ((int)(((byte)(215)))));
      _tree.Appearance.SelectedRow.Options.UseBackColor = true;
      _tree.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      _tree.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            _title,
            _opcDataType,
            _dataType,
            _units,
            _accessRights,
            _quality,
            _value,
            _description});
      _tree.Dock = System.Windows.Forms.DockStyle.Fill;
      _tree.HotTrackBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(251)))), ((int)(((byte)(253)))), ((int)(((byte)(251)))));
      _tree.KeyFieldName = "Id";
      _tree.Location = new System.Drawing.Point(0, 51);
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
      _tree.OptionsView.ShowFilterPanelMode = DevExpress.XtraTreeList.ShowFilterPanelMode.Never;
      _tree.OptionsView.ShowHorzLines = false;
      _tree.OptionsView.ShowIndicator = false;
      _tree.OptionsView.ShowVertLines = false;
      _tree.ParentFieldName = "ParentId";
      _tree.PreviewFieldName = "Preview";
      _tree.RowHeight = 32;
      _tree.Size = new System.Drawing.Size(635, 320);
      _tree.TabIndex = 0;
      //
      // _title
      //
      _title.AppearanceCell.Options.UseTextOptions = true;
      _title.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      _title.AppearanceHeader.Options.UseTextOptions = true;
      _title.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      _title.Caption = "NAME";
      _title.FieldName = "Title";
      _title.MinWidth = 32;
      _title.Name = "_title";
      _title.Visible = true;
      _title.VisibleIndex = 0;
      _title.Width = 200;
      //
      // _opcDataType
      //
      _opcDataType.AppearanceCell.Options.UseTextOptions = true;
      _opcDataType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      _opcDataType.AppearanceHeader.Options.UseTextOptions = true;
      _opcDataType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      _opcDataType.Caption = "OPC DATA TYPE";
      _opcDataType.FieldName = "OpcDataType";
      _opcDataType.Name = "_opcDataType";
      _opcDataType.Visible = true;
      _opcDataType.VisibleIndex = 1;
      //
      // _dataType
      //
      _dataType.AppearanceCell.Options.UseTextOptions = true;
      _dataType.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      _dataType.AppearanceHeader.Options.UseTextOptions = true;
      _dataType.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      _dataType.Caption = "DATA TYPE";
      _dataType.FieldName = "DataType";
      _dataType.Name = "_dataType";
      _dataType.Visible = true;
      _dataType.VisibleIndex = 2;
      //
      // _units
      //
      _units.AppearanceCell.Options.UseTextOptions = true;
      _units.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      _units.AppearanceHeader.Options.UseTextOptions = true;
      _units.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      _units.Caption = "UNITS";
      _units.FieldName = "Units";
      _units.Name = "_units";
      _units.Visible = true;
      _units.VisibleIndex = 3;
      //
      // _accessRights
      //
      _accessRights.AppearanceCell.Options.UseTextOptions = true;
      _accessRights.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      _accessRights.AppearanceHeader.Options.UseTextOptions = true;
      _accessRights.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      _accessRights.Caption = "ACCESS RIGHTS";
      _accessRights.FieldName = "AccessRights";
      _accessRights.Name = "_accessRights";
      _accessRights.Visible = true;
      _accessRights.VisibleIndex = 4;
      //
      // _quality
      //
      _quality.AppearanceCell.Options.UseTextOptions = true;
      _quality.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      _quality.AppearanceHeader.Options.UseTextOptions = true;
      _quality.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      _quality.Caption = "QUALITY";
      _quality.FieldName = "Quality";
      _quality.Name = "_quality";
      _quality.Visible = true;
      _quality.VisibleIndex = 5;
      //
      // _description
      //
      _description.AppearanceCell.Options.UseTextOptions = true;
      _description.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      _description.AppearanceHeader.Options.UseTextOptions = true;
      _description.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      _description.Caption = "DESCRIPTION";
      _description.FieldName = "Description";
      _description.Name = "_description";
      _description.Visible = true;
      _description.VisibleIndex = 6;
      //
      // _value
      //
      _value.AppearanceCell.Options.UseTextOptions = true;
      _value.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      _value.AppearanceHeader.Options.UseTextOptions = true;
      _value.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
      _value.Caption = "VALUE";
      _value.FieldName = "Value";
      _value.Name = "_value";
      _value.Visible = true;
      _value.VisibleIndex = 7;
      //
      // _header
      //
      _header.AutoSize = true;
      _header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      _header.ControlPanel.AutoSize = true;
      _header.ControlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      _header.ControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
      _header.ControlPanel.Location = new System.Drawing.Point(0, 0);
      _header.ControlPanel.Margin = new System.Windows.Forms.Padding(0);
      _header.ControlPanel.MinimumSize = new System.Drawing.Size(10, 0);
      _header.ControlPanel.Name = "Panel";
      _header.ControlPanel.Size = new System.Drawing.Size(10, 30);
      _header.ControlPanel.TabIndex = 17;
      _header.Dock = System.Windows.Forms.DockStyle.Top;
      _header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.NameAndDescription;
      _header.IsButtonPanelVisible = false;
      _header.IsFormHeader = false;
      _header.LineVisiblity = ((bool?)(true));
      _header.Location = new System.Drawing.Point(0, 0);
      _header.Margin = new System.Windows.Forms.Padding(0);
      _header.Name = "_header";
      _header.Size = new System.Drawing.Size(635, 51);
      _header.TabIndex = 1;
      _header.Text = "OPC nodes";
      //
      // _footer
      //
      _footer.AutoSize = true;
      _footer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      _footer.Dock = System.Windows.Forms.DockStyle.Bottom;
      _footer.Location = new System.Drawing.Point(0, 371);
      _footer.Name = "_footer";
      // 
      // _footer.Panel
      // 
      _footer.Panel.AutoSize = true;
      _footer.Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
      _footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
      _footer.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
      _footer.Panel.Location = new System.Drawing.Point(0, 1);
      _footer.Panel.Margin = new System.Windows.Forms.Padding(0);
      _footer.Panel.Name = "Panel";
      _footer.Panel.Size = new System.Drawing.Size(635, 60);
      _footer.Panel.TabIndex = 1;
      _footer.Size = new System.Drawing.Size(635, 61);
      _footer.TabIndex = 2;
      //
      // OpcClientEventVariableSelectorView
      //
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(_tree);
      this.Controls.Add(_footer);
      this.Controls.Add(_header);
      this.Name = "OpcClientEventVariableSelectorView";
      this.Size = new System.Drawing.Size(635, 432);
      ((System.ComponentModel.ISupportInitialize)(_tree)).EndInit();
      _footer.ResumeLayout(false);
      _footer.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

    }

    #endregion

    #region Fields

    private readonly TreeListHandler _treeListhandler;

    private IContainer components;
    private CscTreeList2 _tree;
    private CscTreeListColumn _title;
    private CscTreeListColumn _opcDataType;
    private CscTreeListColumn _accessRights;
    private CscTreeListColumn _quality;
    private CscTreeListColumn _units;
    private CscTreeListColumn _description;
    private CscTreeListColumn _dataType;
    private Controls.UserControls.CscTableHeaderControl _header;
    private CscTreeListColumn _value;
    private Controls.UserControls.DialogViewFooterControl _footer;

    #endregion

  }
}
