namespace Garvanex.Shell.Views.DetailViews.LayoutTemplate
{
    partial class LayoutTemplateDetailView
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LayoutTemplateDetailView));
            this._size = new Garvanex.Controls.BaseUserControls.EditorWrapper();
            this._gridSizeTable = new Controls.Layouts.CscTableLayoutPanel();
            this._columnsLookupEdit = new Controls.Controls.CscLookupEdit();
            this._rowsLookupEdit = new Controls.Controls.CscLookupEdit();
            this._xLabel = new Controls.Controls.CscLabel();
            this._equals = new Controls.Controls.CscLabel();
            this._maxViewPorts = new Controls.Controls.CscLabel();
            this._layoutTemplateLayout = new Controls.Layouts.CscTableLayoutPanel();
            this._infoLabel = new Controls.Controls.CscLabel();
            this._unmergeButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._layoutTemplate = new Garvanex.Controls.LayoutTemplate.CscLayoutTemplate();
            this._mergeButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._table = new Controls.Layouts.CscTableLayoutPanel();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._gridSizeTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._columnsLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowsLookupEdit.Properties)).BeginInit();
            this._layoutTemplateLayout.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _size
            // 
            resources.ApplyResources(this._size, "_size");
            this._size.Content = this._gridSizeTable;
            this._size.Name = "_size";
            // 
            // _gridSizeTable
            // 
            resources.ApplyResources(this._gridSizeTable, "_gridSizeTable");
            this._gridSizeTable.Controls.Add(this._columnsLookupEdit, 2, 0);
            this._gridSizeTable.Controls.Add(this._rowsLookupEdit, 0, 0);
            this._gridSizeTable.Controls.Add(this._xLabel, 1, 0);
            this._gridSizeTable.Controls.Add(this._equals, 3, 0);
            this._gridSizeTable.Controls.Add(this._maxViewPorts, 4, 0);
            this._gridSizeTable.LineColor = System.Drawing.Color.Empty;
            this._gridSizeTable.LineWidth = 0F;
            this._gridSizeTable.Name = "_gridSizeTable";
            // 
            // _columnsLookupEdit
            // 
            this._columnsLookupEdit.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.InnerPanel;
            this._columnsLookupEdit.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Property;
            resources.ApplyResources(this._columnsLookupEdit, "_columnsLookupEdit");
            this._columnsLookupEdit.Name = "_columnsLookupEdit";
            this._columnsLookupEdit.Properties.AutoHeight = ((bool)(resources.GetObject("_columnsLookupEdit.Properties.AutoHeight")));
            this._columnsLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_columnsLookupEdit.Properties.Buttons"))))});
            // 
            // _rowsLookupEdit
            // 
            this._rowsLookupEdit.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.InnerPanel;
            this._rowsLookupEdit.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Property;
            resources.ApplyResources(this._rowsLookupEdit, "_rowsLookupEdit");
            this._rowsLookupEdit.Name = "_rowsLookupEdit";
            this._rowsLookupEdit.Properties.AutoHeight = ((bool)(resources.GetObject("_rowsLookupEdit.Properties.AutoHeight")));
            this._rowsLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_rowsLookupEdit.Properties.Buttons"))))});
            // 
            // _xLabel
            // 
            this._xLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.InnerPanel;
            this._xLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Base;
            resources.ApplyResources(this._xLabel, "_xLabel");
            this._xLabel.Name = "_xLabel";
            // 
            // _equals
            // 
            resources.ApplyResources(this._equals, "_equals");
            this._equals.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.InnerPanel;
            this._equals.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Base;
            this._equals.Name = "_equals";
            // 
            // _maxViewPorts
            // 
            this._maxViewPorts.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.InnerPanel;
            this._maxViewPorts.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Base;
            resources.ApplyResources(this._maxViewPorts, "_maxViewPorts");
            this._maxViewPorts.Name = "_maxViewPorts";
            // 
            // _layoutTemplateLayout
            // 
            resources.ApplyResources(this._layoutTemplateLayout, "_layoutTemplateLayout");
            this._layoutTemplateLayout.Controls.Add(this._infoLabel, 2, 1);
            this._layoutTemplateLayout.Controls.Add(this._unmergeButton, 0, 1);
            this._layoutTemplateLayout.Controls.Add(this._layoutTemplate, 0, 0);
            this._layoutTemplateLayout.Controls.Add(this._mergeButton, 0, 1);
            this._layoutTemplateLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Backdround;
            this._layoutTemplateLayout.LineColor = System.Drawing.Color.Empty;
            this._layoutTemplateLayout.LineWidth = 0F;
            this._layoutTemplateLayout.Name = "_layoutTemplateLayout";
            // 
            // _infoLabel
            // 
            this._infoLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PropertyLabel;
            this._infoLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            resources.ApplyResources(this._infoLabel, "_infoLabel");
            this._infoLabel.Name = "_infoLabel";
            // 
            // _unmergeButton
            // 
            resources.ApplyResources(this._unmergeButton, "_unmergeButton");
            this._unmergeButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Property;
            this._unmergeButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PropertyDescription;
            this._unmergeButton.Name = "_unmergeButton";
            this._unmergeButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _layoutTemplate
            // 
            this._layoutTemplate.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_layoutTemplate.Appearance.BackColor")));
            this._layoutTemplate.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._layoutTemplate, "_layoutTemplate");
            this._layoutTemplateLayout.SetColumnSpan(this._layoutTemplate, 3);
            this._layoutTemplate.Name = "_layoutTemplate";
            // 
            // _mergeButton
            // 
            resources.ApplyResources(this._mergeButton, "_mergeButton");
            this._mergeButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Property;
            this._mergeButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PropertyDescription;
            this._mergeButton.Name = "_mergeButton";
            this._mergeButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._title);
            this._table.Controls.Add(this._size);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // LayoutTemplateDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._layoutTemplateLayout);
            this.Controls.Add(this._table);
            this.Name = "LayoutTemplateDetailView";
            this._gridSizeTable.ResumeLayout(false);
            this._gridSizeTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._columnsLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._rowsLookupEdit.Properties)).EndInit();
            this._layoutTemplateLayout.ResumeLayout(false);
            this._layoutTemplateLayout.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Controls.Layouts.CscTableLayoutPanel _layoutTemplateLayout;
        private Controls.Controls.CscLabel _infoLabel;
        private Garvanex.Controls.Controls.CscSimpleButton _unmergeButton;
        private Controls.LayoutTemplate.CscLayoutTemplate _layoutTemplate;
        private Garvanex.Controls.Controls.CscSimpleButton _mergeButton;
        private Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        private Garvanex.Controls.BaseUserControls.EditorWrapper _size;
        private Controls.Layouts.CscTableLayoutPanel _gridSizeTable;
        private Controls.Controls.CscLookupEdit _columnsLookupEdit;
        private Controls.Controls.CscLookupEdit _rowsLookupEdit;
        private Controls.Controls.CscLabel _xLabel;
        private Controls.Controls.CscLabel _equals;
        private Controls.Controls.CscLabel _maxViewPorts;
    }
}
