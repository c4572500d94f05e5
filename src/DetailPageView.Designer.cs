namespace Garvanex.Shell.Views
{
    partial class DetailPageView
    {
        private System.ComponentModel.IContainer components;

        public Garvanex.Controls.UserControls.CscViewHeaderControl Header;

        private void InitializeComponent()
        {
            this.Header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this.SuspendLayout();
            // 
            // Header
            // 
            this.Header.AutoSize = true;
            this.Header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // Header.ControlPanel
            // 
            this.Header.ControlPanel.AutoSize = true;
            this.Header.ControlPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Header.ControlPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Header.ControlPanel.Location = new System.Drawing.Point(0, 0);
            this.Header.ControlPanel.Margin = new System.Windows.Forms.Padding(0);
            this.Header.ControlPanel.Name = "Panel";
            this.Header.ControlPanel.Size = new System.Drawing.Size(1, 30);
            this.Header.ControlPanel.TabIndex = 17;
            this.Header.Dock = System.Windows.Forms.DockStyle.Top;
            this.Header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Form;
            this.Header.IsFormHeader = true;
            this.Header.Location = new System.Drawing.Point(0, 0);
            this.Header.Margin = new System.Windows.Forms.Padding(0);
            this.Header.Name = "Header";
            this.Header.Size = new System.Drawing.Size(497, 50);
            this.Header.TabIndex = 2;
            this.Header.Text = "Caption";
            // 
            // DetailPageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Header);
            this.Name = "PageView1";
            this.Size = new System.Drawing.Size(497, 371);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
