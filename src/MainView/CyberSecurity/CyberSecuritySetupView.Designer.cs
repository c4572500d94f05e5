namespace Garvanex.Shell.Views.MainView.CyberSecurity
{
    partial class CyberSecuritySetupView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel cscTableLayoutPanel1;
        private Garvanex.Controls.Controls.CscTrackBarControl _level;
        private Garvanex.Controls.UserControls.CscViewFooterControl _footer;
        protected Garvanex.Controls.Layouts.CscFlowLayoutPanel RightCommandPanel;
        protected Garvanex.Controls.Controls.CscSimpleButton _cancel;
        protected Garvanex.Controls.Controls.CscSimpleButton _ok;
        private CyberSecurityTreeView _treeView;
        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Controls.Controls.CscLabel _levelCaption;
        private Controls.UserControls.CscLine cscLine1;
        private Controls.Controls.CscLabel _summary;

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
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel1 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel2 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel3 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            DevExpress.XtraEditors.Repository.TrackBarLabel trackBarLabel4 = new DevExpress.XtraEditors.Repository.TrackBarLabel();
            this.cscTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._summary = new Garvanex.Controls.Controls.CscLabel();
            this._level = new Garvanex.Controls.Controls.CscTrackBarControl();
            this._levelCaption = new Garvanex.Controls.Controls.CscLabel();
            this._footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
            this._ok = new Garvanex.Controls.Controls.CscSimpleButton();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this.cscLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._treeView = new Garvanex.Shell.Views.MainView.CyberSecurity.CyberSecurityTreeView();
            this.cscTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._level)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._level.Properties)).BeginInit();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            this.SuspendLayout();
            //
            // cscTableLayoutPanel1
            //
            this.cscTableLayoutPanel1.AutoSize = true;
            this.cscTableLayoutPanel1.ColumnCount = 2;
            this.cscTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.cscTableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.cscTableLayoutPanel1.Controls.Add(this._summary, 1, 0);
            this.cscTableLayoutPanel1.Controls.Add(this._level, 0, 1);
            this.cscTableLayoutPanel1.Controls.Add(this._levelCaption, 0, 0);
            this.cscTableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cscTableLayoutPanel1.Location = new System.Drawing.Point(0, 50);
            this.cscTableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.cscTableLayoutPanel1.Name = "cscTableLayoutPanel1";
            this.cscTableLayoutPanel1.RowCount = 2;
            this.cscTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cscTableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.cscTableLayoutPanel1.Size = new System.Drawing.Size(640, 105);
            this.cscTableLayoutPanel1.TabIndex = 2;
            this.cscTableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.cscTableLayoutPanel1_Paint);
            //
            // _summary
            //
            this._summary.AllowHtmlString = true;
            this._summary.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._summary.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._summary.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LabelNormal;
            this._summary.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Orange;
            this._summary.Dock = System.Windows.Forms.DockStyle.Top;
            this._summary.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.TopCenter;
            this._summary.Location = new System.Drawing.Point(485, 5);
            this._summary.Margin = new System.Windows.Forms.Padding(5);
            this._summary.Name = "_summary";
            this._summary.Padding = new System.Windows.Forms.Padding(0, 15, 0, 0);
            this.cscTableLayoutPanel1.SetRowSpan(this._summary, 2);
            this._summary.Size = new System.Drawing.Size(150, 53);
            this._summary.TabIndex = 8;
            this._summary.Text = "53\r\n44\r\n";
            //
            // _level
            //
            this._level.Dock = System.Windows.Forms.DockStyle.Fill;
            this._level.EditValue = null;
            this._level.Location = new System.Drawing.Point(5, 50);
            this._level.Margin = new System.Windows.Forms.Padding(5, 5, 5, 15);
            this._level.MaximumSize = new System.Drawing.Size(400, 40);
            this._level.MinimumSize = new System.Drawing.Size(100, 0);
            this._level.Name = "_level";
            this._level.Properties.AllowMouseWheel = false;
            this._level.Properties.AutoSize = false;
            this._level.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._level.Properties.LabelAppearance.Options.UseTextOptions = true;
            this._level.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            trackBarLabel1.Label = "None";
            trackBarLabel2.Label = "Low";
            trackBarLabel2.Value = 1;
            trackBarLabel3.Label = "Medium";
            trackBarLabel3.Value = 2;
            trackBarLabel4.Label = "High";
            trackBarLabel4.Value = 3;
            this._level.Properties.Labels.AddRange(new DevExpress.XtraEditors.Repository.TrackBarLabel[] {
            trackBarLabel1,
            trackBarLabel2,
            trackBarLabel3,
            trackBarLabel4});
            this._level.Properties.Maximum = 3;
            this._level.Properties.ShowLabels = true;
            this._level.Size = new System.Drawing.Size(400, 40);
            this._level.TabIndex = 1;
            //
            // _levelCaption
            //
            this._levelCaption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal;
            this._levelCaption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextLabel;
            this._levelCaption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Dark;
            this._levelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this._levelCaption.Location = new System.Drawing.Point(15, 15);
            this._levelCaption.Margin = new System.Windows.Forms.Padding(15, 15, 0, 0);
            this._levelCaption.MinimumSize = new System.Drawing.Size(0, 30);
            this._levelCaption.Name = "_levelCaption";
            this._levelCaption.Size = new System.Drawing.Size(99, 30);
            this._levelCaption.TabIndex = 5;
            this._levelCaption.Text = "Security level";
            //
            // _footer
            //
            this._footer.AutoSize = true;
            this._footer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._footer.Location = new System.Drawing.Point(0, 539);
            this._footer.Name = "_footer";
            //
            // _footer.Panel
            //
            this._footer.Panel.AutoSize = true;
            this._footer.Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._footer.Panel.Controls.Add(this.RightCommandPanel);
            this._footer.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._footer.Panel.Location = new System.Drawing.Point(0, 1);
            this._footer.Panel.Margin = new System.Windows.Forms.Padding(0);
            this._footer.Panel.Name = "Panel";
            this._footer.Panel.Size = new System.Drawing.Size(640, 60);
            this._footer.Panel.TabIndex = 1;
            this._footer.Size = new System.Drawing.Size(640, 61);
            this._footer.TabIndex = 3;
            //
            // RightCommandPanel
            //
            this.RightCommandPanel.AutoSize = true;
            this.RightCommandPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RightCommandPanel.Controls.Add(this._cancel);
            this.RightCommandPanel.Controls.Add(this._ok);
            this.RightCommandPanel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SystemPanel;
            this.RightCommandPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.RightCommandPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.RightCommandPanel.Location = new System.Drawing.Point(0, 0);
            this.RightCommandPanel.Margin = new System.Windows.Forms.Padding(0);
            this.RightCommandPanel.Name = "RightCommandPanel";
            this.RightCommandPanel.Padding = new System.Windows.Forms.Padding(15, 10, 15, 10);
            this.RightCommandPanel.Size = new System.Drawing.Size(640, 60);
            this.RightCommandPanel.TabIndex = 3;
            this.RightCommandPanel.WrapContents = false;
            //
            // _cancel
            //
            this._cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cancel.AutoSize = true;
            this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ButtonNormal;
            this._cancel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            this._cancel.Location = new System.Drawing.Point(505, 15);
            this._cancel.Margin = new System.Windows.Forms.Padding(5);
            this._cancel.MinimumSize = new System.Drawing.Size(100, 30);
            this._cancel.Name = "_cancel";
            this._cancel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._cancel.Size = new System.Drawing.Size(100, 30);
            this._cancel.TabIndex = 1;
            this._cancel.Text = "Cancel";
            //
            // _ok
            //
            this._ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._ok.AutoSize = true;
            this._ok.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ButtonNormal;
            this._ok.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            this._ok.Location = new System.Drawing.Point(395, 15);
            this._ok.Margin = new System.Windows.Forms.Padding(5);
            this._ok.MinimumSize = new System.Drawing.Size(100, 30);
            this._ok.Name = "_ok";
            this._ok.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._ok.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._ok.Size = new System.Drawing.Size(100, 30);
            this._ok.TabIndex = 0;
            this._ok.Text = "OK";
            //
            // _header
            //
            this._header.AutoSize = true;
            this._header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._header.ControlPanel.AutoSize = true;
            this._header.ControlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._header.ControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._header.ControlPanel.Location = new System.Drawing.Point(0, 0);
            this._header.ControlPanel.Margin = new System.Windows.Forms.Padding(0);
            this._header.ControlPanel.MinimumSize = new System.Drawing.Size(10, 0);
            this._header.ControlPanel.Name = "Panel";
            this._header.ControlPanel.Size = new System.Drawing.Size(10, 30);
            this._header.ControlPanel.TabIndex = 17;
            this._header.Dock = System.Windows.Forms.DockStyle.Top;
            this._header.DrawLine = false;
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.TitlePanel;
            this._header.IsFormHeader = true;
            this._header.Location = new System.Drawing.Point(0, 0);
            this._header.Margin = new System.Windows.Forms.Padding(0);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(640, 50);
            this._header.TabIndex = 5;
            this._header.Text = "Select security level and adjust individual settings";
            //
            // cscLine1
            //
            this.cscLine1.AutoSize = true;
            this.cscLine1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.cscLine1.Dock = System.Windows.Forms.DockStyle.Top;
            this.cscLine1.LineWidth = 1;
            this.cscLine1.Location = new System.Drawing.Point(0, 155);
            this.cscLine1.Name = "cscLine1";
            this.cscLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            this.cscLine1.Size = new System.Drawing.Size(640, 1);
            this.cscLine1.TabIndex = 6;
            //
            // _treeView
            //
            this._treeView.Dock = System.Windows.Forms.DockStyle.Fill;
            this._treeView.Location = new System.Drawing.Point(0, 156);
            this._treeView.Margin = new System.Windows.Forms.Padding(0);
            this._treeView.Name = "_treeView";
            this._treeView.Size = new System.Drawing.Size(640, 383);
            this._treeView.TabIndex = 4;
            //
            // CyberSecuritySetupView
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._treeView);
            this.Controls.Add(this.cscLine1);
            this.Controls.Add(this.cscTableLayoutPanel1);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "CyberSecuritySetupView";
            this.Size = new System.Drawing.Size(640, 600);
            this.cscTableLayoutPanel1.ResumeLayout(false);
            this.cscTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._level.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._level)).EndInit();
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
