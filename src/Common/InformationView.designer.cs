namespace Garvanex.Shell.Views.Common
{
    partial class InformationView
    {
        #region Components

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

        #endregion

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._panel = new Garvanex.Controls.Controls.CscPanel();
            this._tableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._caption = new Garvanex.Controls.Controls.CscLabel();
            this._content = new Garvanex.Controls.Controls.CscLabel();
            this._controls = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._hideRestrictedFeatures = new Garvanex.Controls.Controls.CscSimpleButton();
            this._showRestrictedFeatures = new Garvanex.Controls.Controls.CscSimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this._panel)).BeginInit();
            this._panel.SuspendLayout();
            this._tableLayout.SuspendLayout();
            this._controls.SuspendLayout();
            this.SuspendLayout();
            // 
            // _panel
            // 
            this._panel.AutoSize = true;
            this._panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._panel.ContentImageAlignment = System.Drawing.ContentAlignment.TopLeft;
            this._panel.ContentImageOffset = new System.Drawing.Point(-25, 15);
            this._panel.Controls.Add(this._tableLayout);
            this._panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._panel.Location = new System.Drawing.Point(0, 0);
            this._panel.Margin = new System.Windows.Forms.Padding(0);
            this._panel.Name = "_panel";
            this._panel.Size = new System.Drawing.Size(611, 387);
            this._panel.TabIndex = 18;
            // 
            // _tableLayout
            // 
            this._tableLayout.AutoSize = true;
            this._tableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._tableLayout.BackColor = System.Drawing.Color.Transparent;
            this._tableLayout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this._tableLayout.ColumnCount = 3;
            this._tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this._tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._tableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this._tableLayout.Controls.Add(this._caption, 1, 1);
            this._tableLayout.Controls.Add(this._content, 1, 2);
            this._tableLayout.Controls.Add(this._controls, 1, 4);
            this._tableLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            this._tableLayout.Location = new System.Drawing.Point(0, 0);
            this._tableLayout.Margin = new System.Windows.Forms.Padding(0);
            this._tableLayout.MinimumSize = new System.Drawing.Size(0, 190);
            this._tableLayout.Name = "_tableLayout";
            this._tableLayout.RowCount = 6;
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._tableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this._tableLayout.Size = new System.Drawing.Size(611, 387);
            this._tableLayout.TabIndex = 15;
            // 
            // _caption
            // 
            this._caption.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._caption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultHeaderLabelStyle;
            this._caption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DefaultHeaderLabelStyle;
            this._caption.Cursor = System.Windows.Forms.Cursors.Default;
            this._caption.Location = new System.Drawing.Point(110, 40);
            this._caption.Margin = new System.Windows.Forms.Padding(0);
            this._caption.MinimumSize = new System.Drawing.Size(0, 30);
            this._caption.Name = "_caption";
            this._caption.Size = new System.Drawing.Size(471, 30);
            this._caption.TabIndex = 1;
            this._caption.Text = "{Caption}";
            // 
            // _content
            // 
            this._content.AllowHtmlString = true;
            this._content.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._content.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DefaultLabelStyle;
            this._content.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DefaultLabelStyle;
            this._content.Location = new System.Drawing.Point(110, 110);
            this._content.Margin = new System.Windows.Forms.Padding(0, 40, 0, 0);
            this._content.Name = "_content";
            this._content.OpenHyperlinks = true;
            this._content.Size = new System.Drawing.Size(471, 19);
            this._content.TabIndex = 3;
            this._content.Text = "{Content}";
            // 
            // _controls
            // 
            this._controls.AutoSize = true;
            this._controls.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._controls.Controls.Add(this._hideRestrictedFeatures);
            this._controls.Controls.Add(this._showRestrictedFeatures);
            this._controls.Dock = System.Windows.Forms.DockStyle.Fill;
            this._controls.Location = new System.Drawing.Point(110, 149);
            this._controls.Margin = new System.Windows.Forms.Padding(0, 20, 0, 0);
            this._controls.Name = "_controls";
            this._controls.Size = new System.Drawing.Size(471, 80);
            this._controls.TabIndex = 6;
            // 
            // _hideRestrictedFeatures
            // 
            this._hideRestrictedFeatures.AutoSize = true;
            this._hideRestrictedFeatures.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PrimaryActionButtonStyle;
            this._hideRestrictedFeatures.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ControlButtonStyle;
            this._hideRestrictedFeatures.Location = new System.Drawing.Point(5, 5);
            this._hideRestrictedFeatures.Margin = new System.Windows.Forms.Padding(5);
            this._hideRestrictedFeatures.MinimumSize = new System.Drawing.Size(100, 30);
            this._hideRestrictedFeatures.Name = "_hideRestrictedFeatures";
            this._hideRestrictedFeatures.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._hideRestrictedFeatures.Size = new System.Drawing.Size(236, 30);
            this._hideRestrictedFeatures.TabIndex = 4;
            this._hideRestrictedFeatures.Text = "Hide features restricted by license";
            // 
            // _showRestrictedFeatures
            // 
            this._showRestrictedFeatures.AutoSize = true;
            this._showRestrictedFeatures.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.PrimaryActionButtonStyle;
            this._showRestrictedFeatures.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ControlButtonStyle;
            this._showRestrictedFeatures.Location = new System.Drawing.Point(5, 45);
            this._showRestrictedFeatures.Margin = new System.Windows.Forms.Padding(5);
            this._showRestrictedFeatures.MinimumSize = new System.Drawing.Size(100, 30);
            this._showRestrictedFeatures.Name = "_showRestrictedFeatures";
            this._showRestrictedFeatures.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._showRestrictedFeatures.Size = new System.Drawing.Size(241, 30);
            this._showRestrictedFeatures.TabIndex = 4;
            this._showRestrictedFeatures.Text = "Show features restricted by license";
            // 
            // InformationView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.Controls.Add(this._panel);
            this.DoubleBuffered = true;
            this.Name = "InformationView";
            this.Size = new System.Drawing.Size(611, 387);
            ((System.ComponentModel.ISupportInitialize)(this._panel)).EndInit();
            this._panel.ResumeLayout(false);
            this._panel.PerformLayout();
            this._tableLayout.ResumeLayout(false);
            this._tableLayout.PerformLayout();
            this._controls.ResumeLayout(false);
            this._controls.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.Controls.CscPanel _panel;
        private Controls.Layouts.CscTableLayoutPanel _tableLayout;
        private Controls.Controls.CscLabel _caption;
        private Controls.Controls.CscLabel _content;
        private Controls.Layouts.CscFlowLayoutPanel _controls;
        private Garvanex.Controls.Controls.CscSimpleButton _hideRestrictedFeatures;
        private Garvanex.Controls.Controls.CscSimpleButton _showRestrictedFeatures;
    }
}
