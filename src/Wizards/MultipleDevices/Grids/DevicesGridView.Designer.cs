namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Grids
{
    partial class DevicesGridView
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
            this._buttonFlowPanel = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._add = new Garvanex.Controls.Controls.CscIconButton();
            this._delete = new Garvanex.Controls.Controls.CscIconButton();
            ((System.ComponentModel.ISupportInitialize)(this._grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).BeginInit();
            this._header.ControlPanel.SuspendLayout();
            this._buttonFlowPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _grid
            // 
            this._grid.Size = new System.Drawing.Size(437, 112);
            // 
            // _gridView
            // 
            this._gridView.Appearance.FocusedRow.BackColor = System.Drawing.Color.FromArgb(251, 253, 251);
            this._gridView.Appearance.FocusedRow.Options.UseBackColor = true;
            this._gridView.Appearance.HeaderPanel.Font = new System.Drawing.Font("Segoe UI", 9F);
            this._gridView.Appearance.HeaderPanel.ForeColor = System.Drawing.Color.Gray;
            this._gridView.Appearance.HeaderPanel.Options.UseFont = true;
            this._gridView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this._gridView.Appearance.HideSelectionRow.BackColor = System.Drawing.Color.FromArgb(251, 253, 251);
            this._gridView.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this._gridView.Appearance.Row.Font = new System.Drawing.Font("Segoe UI", 10.5F);
            this._gridView.Appearance.Row.Options.UseFont = true;
            this._gridView.Appearance.SelectedRow.BackColor = System.Drawing.Color.FromArgb(204, 236, 215);
            this._gridView.Appearance.SelectedRow.Options.UseBackColor = true;
            this._gridView.OptionsBehavior.Editable = false;
            this._gridView.OptionsBehavior.ReadOnly = true;
            this._gridView.OptionsCustomization.AllowColumnMoving = false;
            this._gridView.OptionsCustomization.AllowFilter = false;
            this._gridView.OptionsCustomization.AllowGroup = false;
            this._gridView.OptionsCustomization.AllowQuickHideColumns = false;
            this._gridView.OptionsDetail.EnableMasterViewMode = false;
            this._gridView.OptionsFilter.AllowFilterEditor = false;
            this._gridView.OptionsFind.AllowFindPanel = false;
            this._gridView.OptionsNavigation.UseTabKey = false;
            this._gridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this._gridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this._gridView.OptionsView.ShowGroupExpandCollapseButtons = false;
            this._gridView.OptionsView.ShowGroupPanel = false;
            this._gridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this._gridView.OptionsView.ShowIndicator = false;
            this._gridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // _header
            // 
            // 
            // _header.ControlPanel
            // 
            this._header.ControlPanel.Controls.Add(this._buttonFlowPanel);
            this._header.ControlPanel.Size = new System.Drawing.Size(62, 30);
            this._header.Size = new System.Drawing.Size(437, 51);
            this._header.Text = "New devices";
            // 
            // _buttonFlowPanel
            // 
            this._buttonFlowPanel.AutoSize = true;
            this._buttonFlowPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._buttonFlowPanel.Controls.Add(this._add);
            this._buttonFlowPanel.Controls.Add(this._delete);
            this._buttonFlowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._buttonFlowPanel.Location = new System.Drawing.Point(0, 0);
            this._buttonFlowPanel.Margin = new System.Windows.Forms.Padding(0);
            this._buttonFlowPanel.Name = "_buttonFlowPanel";
            this._buttonFlowPanel.Size = new System.Drawing.Size(62, 30);
            this._buttonFlowPanel.TabIndex = 0;
            this._buttonFlowPanel.WrapContents = false;
            // 
            // _add
            // 
            this._add.Image = Images.icon_16_add;
            this._add.DialogResult = System.Windows.Forms.DialogResult.None;
            this._add.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._add.Inflate = 0;
            this._add.IsRounded = false;
            this._add.Location = new System.Drawing.Point(0, 0);
            this._add.Margin = new System.Windows.Forms.Padding(0);
            this._add.MinimumSize = new System.Drawing.Size(0, 30);
            this._add.Name = "_add";
            this._add.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this._add.Size = new System.Drawing.Size(31, 30);
            this._add.TabIndex = 1;
            // 
            // _delete
            // 
            this._delete.Image = Images.icon_16_delete;
            this._delete.DialogResult = System.Windows.Forms.DialogResult.None;
            this._delete.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            this._delete.Inflate = 0;
            this._delete.IsRounded = false;
            this._delete.Location = new System.Drawing.Point(31, 0);
            this._delete.Margin = new System.Windows.Forms.Padding(0);
            this._delete.MinimumSize = new System.Drawing.Size(0, 30);
            this._delete.Name = "_delete";
            this._delete.Padding = new System.Windows.Forms.Padding(5, 0, 5, 0);
            this._delete.Size = new System.Drawing.Size(31, 30);
            this._delete.TabIndex = 0;
            // 
            // DevicesGridView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "DevicesGridView";
            this.Size = new System.Drawing.Size(437, 163);
            ((System.ComponentModel.ISupportInitialize)(this._grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._gridView)).EndInit();
            this._header.ControlPanel.ResumeLayout(false);
            this._header.ControlPanel.PerformLayout();
            this._buttonFlowPanel.ResumeLayout(false);
            this._buttonFlowPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Garvanex.Controls.Layouts.CscFlowLayoutPanel _buttonFlowPanel;
        private Garvanex.Controls.Controls.CscIconButton _delete;
        private Garvanex.Controls.Controls.CscIconButton _add;
    }
}
