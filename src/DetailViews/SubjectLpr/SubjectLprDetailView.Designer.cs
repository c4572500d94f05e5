using Garvanex.Controls.Layouts;

namespace Garvanex.Shell.Views.DetailViews.SubjectLpr
{
    partial class SubjectLprDetailView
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SubjectLprDetailView));
            this._colorWrapper = new Controls.UserControls.CscWrapper();
            this._color = new Controls.Controls.CscSolidColorEdit();
            this._table = new Controls.Layouts.CscTableLayoutPanel();
            this._mask = new Controls.UserControls.CscCheckBox();
            this._pattern = new Controls.UserControls.CscTextBox();
            this._title = new Controls.UserControls.CscTextBox();
            this._colorWrapper.Panel.SuspendLayout();
            this._colorWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color.Properties)).BeginInit();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._mask.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._pattern.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _colorWrapper
            // 
            resources.ApplyResources(this._colorWrapper, "_colorWrapper");
            this._colorWrapper.Name = "_colorWrapper";
            // 
            // _colorWrapper.Panel
            // 
            resources.ApplyResources(this._colorWrapper.Panel, "_colorWrapper.Panel");
            this._colorWrapper.Panel.Controls.Add(this._color);
            this._colorWrapper.Panel.Name = "Panel";
            this._colorWrapper.PanelDockStyle = null;
            // 
            // _color
            // 
            this._color.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Solid;
            this._color.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Changed;
            resources.ApplyResources(this._color, "_color");
            this._color.Name = "_color";
            this._color.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_color.Properties.Buttons"))))});
            this._color.Properties.IsInstantUpdate = false;
            this._color.Properties.UseChangedBackColor = true;
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._colorWrapper, 0, 1);
            this._table.Controls.Add(this._mask, 0, 3);
            this._table.Controls.Add(this._pattern, 0, 2);
            this._table.Controls.Add(this._title, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _mask
            // 
            this._mask.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_mask.Appearance.BackColor")));
            this._mask.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._mask, "_mask");
            this._mask.Checked = false;
            this._mask.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_mask.CheckEditProperties.AutoHeight")));
            this._mask.CheckEditProperties.AutoWidth = true;
            this._mask.CheckEditProperties.Caption = resources.GetString("_mask.CheckEditProperties.Caption");
            this._mask.CheckEditProperties.FullFocusRect = true;
            this._mask.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.Standard;
            this._mask.IsDescriptionVisible = true;
            this._mask.Name = "_mask";
            // 
            // _pattern
            // 
            resources.ApplyResources(this._pattern, "_pattern");
            this._pattern.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._pattern.Name = "_pattern";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "SubjectLprDetailView";
            this._colorWrapper.Panel.ResumeLayout(false);
            this._colorWrapper.ResumeLayout(false);
            this._colorWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._color.Properties)).EndInit();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._mask.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._pattern.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
