namespace Garvanex.Shell.Views.DetailViews.Device.Dialogs
{
    partial class OnvifNetworkSettingsDialogView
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
            this._footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
            this.garvanexFlowLayoutPanel1 = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
            this._ok = new Garvanex.Controls.Controls.CscSimpleButton();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._scrollable = new Garvanex.Controls.Controls.CscXtraScrollableControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._defaultGateway = new Garvanex.Controls.UserControls.CscTextBox();
            this._networkInterfaceToken = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this._ipAddress = new Garvanex.Controls.UserControls.CscTextBox();
            this._dhcp = new Garvanex.Controls.UserControls.CscCheckBox();
            this._headerLabel = new Garvanex.Controls.Controls.CscLabel();
            this._warningLabel = new Garvanex.Controls.Controls.CscLabel();
            this.garvanexLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this.garvanexFlowLayoutPanel1.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._defaultGateway.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._networkInterfaceToken.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ipAddress.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._dhcp.CheckEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _footer
            // 
            this._footer.AutoSize = true;
            this._footer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._footer.Location = new System.Drawing.Point(0, 426);
            this._footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            this._footer.Panel.AutoSize = true;
            this._footer.Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._footer.Panel.Controls.Add(this.garvanexFlowLayoutPanel1);
            this._footer.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._footer.Panel.Location = new System.Drawing.Point(0, 1);
            this._footer.Panel.Margin = new System.Windows.Forms.Padding(0);
            this._footer.Panel.Name = "Panel";
            this._footer.Panel.Size = new System.Drawing.Size(405, 60);
            this._footer.Panel.TabIndex = 1;
            this._footer.Size = new System.Drawing.Size(405, 61);
            this._footer.TabIndex = 7;
            // 
            // garvanexFlowLayoutPanel1
            // 
            this.garvanexFlowLayoutPanel1.AutoSize = true;
            this.garvanexFlowLayoutPanel1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.garvanexFlowLayoutPanel1.Controls.Add(this._cancel);
            this.garvanexFlowLayoutPanel1.Controls.Add(this._ok);
            this.garvanexFlowLayoutPanel1.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Panel;
            this.garvanexFlowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.garvanexFlowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.garvanexFlowLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.garvanexFlowLayoutPanel1.Margin = new System.Windows.Forms.Padding(5);
            this.garvanexFlowLayoutPanel1.MinimumSize = new System.Drawing.Size(100, 30);
            this.garvanexFlowLayoutPanel1.Name = "garvanexFlowLayoutPanel1";
            this.garvanexFlowLayoutPanel1.Padding = new System.Windows.Forms.Padding(15, 10, 15, 10);
            this.garvanexFlowLayoutPanel1.Size = new System.Drawing.Size(405, 60);
            this.garvanexFlowLayoutPanel1.TabIndex = 2;
            this.garvanexFlowLayoutPanel1.WrapContents = false;
            // 
            // _cancel
            // 
            this._cancel.AutoSize = true;
            this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._cancel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.BackgroundColor_FormBackground;
            this._cancel.Location = new System.Drawing.Point(270, 15);
            this._cancel.Margin = new System.Windows.Forms.Padding(5);
            this._cancel.MinimumSize = new System.Drawing.Size(100, 30);
            this._cancel.Name = "_cancel";
            this._cancel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._cancel.Size = new System.Drawing.Size(100, 30);
            this._cancel.TabIndex = 1;
            this._cancel.Text = "Cancel";
            // 
            // _ok
            // 
            this._ok.AutoSize = true;
            this._ok.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._ok.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.BackgroundColor_FormBackground;
            this._ok.Location = new System.Drawing.Point(135, 15);
            this._ok.Margin = new System.Windows.Forms.Padding(5);
            this._ok.MinimumSize = new System.Drawing.Size(100, 30);
            this._ok.Name = "_ok";
            this._ok.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._ok.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this._ok.Size = new System.Drawing.Size(125, 30);
            this._ok.TabIndex = 0;
            this._ok.Text = "Apply to device";
            // 
            // _header
            // 
            this._header.AutoSize = true;
            this._header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _header.ControlPanel
            // 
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
            this._header.DrawLine = new System.Nullable<bool>(true);
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.NoPartName;
            this._header.IsFormHeader = true;
            this._header.Location = new System.Drawing.Point(0, 0);
            this._header.Margin = new System.Windows.Forms.Padding(0);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(405, 56);
            this._header.TabIndex = 6;
            this._header.Text = "Device network configuration";
            // 
            // _scrollable
            // 
            this._scrollable.AutoScrollMinSize = new System.Drawing.Size(200, 0);
            this._scrollable.Controls.Add(this._table);
            this._scrollable.Dock = System.Windows.Forms.DockStyle.Fill;
            this._scrollable.Location = new System.Drawing.Point(0, 56);
            this._scrollable.Name = "_scrollable";
            this._scrollable.Size = new System.Drawing.Size(405, 347);
            this._scrollable.TabIndex = 8;
            // 
            // _table
            // 
            this._table.AutoSize = true;
            this._table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._table.ColumnCount = 1;
            this._table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._table.Controls.Add(this._defaultGateway, 0, 4);
            this._table.Controls.Add(this._networkInterfaceToken, 0, 1);
            this._table.Controls.Add(this._ipAddress, 0, 3);
            this._table.Controls.Add(this._dhcp, 0, 2);
            this._table.Controls.Add(this._headerLabel, 0, 0);
            this._table.Dock = System.Windows.Forms.DockStyle.Top;
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Location = new System.Drawing.Point(0, 0);
            this._table.Margin = new System.Windows.Forms.Padding(0);
            this._table.Name = "_table";
            this._table.Padding = new System.Windows.Forms.Padding(5);
            this._table.RowCount = 5;
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.Size = new System.Drawing.Size(405, 347);
            this._table.TabIndex = 43;
            // 
            // _defaultGateway
            // 
            this._defaultGateway.AutoSize = true;
            this._defaultGateway.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._defaultGateway.Caption = "Default gateway";
            this._defaultGateway.Description = "Default gateway";
            this._defaultGateway.Dock = System.Windows.Forms.DockStyle.Top;
            this._defaultGateway.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._defaultGateway.Location = new System.Drawing.Point(10, 262);
            this._defaultGateway.Margin = new System.Windows.Forms.Padding(5);
            this._defaultGateway.Name = "_defaultGateway";
            this._defaultGateway.Size = new System.Drawing.Size(385, 75);
            this._defaultGateway.TabIndex = 39;
            // 
            // _networkInterfaceToken
            // 
            this._networkInterfaceToken.AutoSize = true;
            this._networkInterfaceToken.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._networkInterfaceToken.Caption = "Network interface";
            this._networkInterfaceToken.Description = "Network interface token";
            this._networkInterfaceToken.Dock = System.Windows.Forms.DockStyle.Top;
            this._networkInterfaceToken.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._networkInterfaceToken.Location = new System.Drawing.Point(10, 37);
            this._networkInterfaceToken.LookUpEditProperties.AutoHeight = false;
            this._networkInterfaceToken.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this._networkInterfaceToken.LookUpEditProperties.NullText = "{Multiple values}";
            this._networkInterfaceToken.LookUpEditProperties.UseChangedBackColor = true;
            this._networkInterfaceToken.Margin = new System.Windows.Forms.Padding(5);
            this._networkInterfaceToken.Name = "_networkInterfaceToken";
            this._networkInterfaceToken.Size = new System.Drawing.Size(385, 75);
            this._networkInterfaceToken.TabIndex = 38;
            // 
            // _ipAddress
            // 
            this._ipAddress.AutoSize = true;
            this._ipAddress.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._ipAddress.Caption = "IP Adddress/Mask";
            this._ipAddress.Description = "IP Adddress/Mask in format [IP/MASK], example 192.168.1.1/24";
            this._ipAddress.Dock = System.Windows.Forms.DockStyle.Top;
            this._ipAddress.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._ipAddress.Location = new System.Drawing.Point(10, 177);
            this._ipAddress.Margin = new System.Windows.Forms.Padding(5);
            this._ipAddress.Name = "_ipAddress";
            this._ipAddress.Size = new System.Drawing.Size(385, 75);
            this._ipAddress.TabIndex = 36;
            // 
            // _dhcp
            // 
            this._dhcp.Appearance.BackColor = System.Drawing.Color.Transparent;
            this._dhcp.Appearance.Options.UseBackColor = true;
            this._dhcp.AutoSize = true;
            this._dhcp.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._dhcp.Caption = "DHCP";
            this._dhcp.Checked = false;
            this._dhcp.CheckEditProperties.AutoHeight = false;
            this._dhcp.CheckEditProperties.AutoWidth = true;
            this._dhcp.CheckEditProperties.Caption = "DHCP";
            this._dhcp.CheckEditProperties.FullFocusRect = true;
            this._dhcp.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)((((((((((((DevExpress.XtraEditors.Controls.CheckStyles.Radio09 | DevExpress.XtraEditors.Controls.CheckStyles.Radio10) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio11) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio12) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio13) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio14) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio15) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio16) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio17) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio18) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio19) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio20) 
            | DevExpress.XtraEditors.Controls.CheckStyles.Radio21));
            this._dhcp.Description = "Use DHCP to obtain network settings";
            this._dhcp.Dock = System.Windows.Forms.DockStyle.Top;
            this._dhcp.IsDescriptionVisible = true;
            this._dhcp.Location = new System.Drawing.Point(10, 122);
            this._dhcp.Margin = new System.Windows.Forms.Padding(5);
            this._dhcp.Name = "_dhcp";
            this._dhcp.Size = new System.Drawing.Size(385, 45);
            this._dhcp.TabIndex = 37;
            // 
            // _headerLabel
            // 
            this._headerLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ViewTitleLabel;
            this._headerLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TextColor_Main;
            this._headerLabel.Location = new System.Drawing.Point(10, 10);
            this._headerLabel.Margin = new System.Windows.Forms.Padding(5);
            this._headerLabel.Name = "_headerLabel";
            this._headerLabel.Size = new System.Drawing.Size(330, 17);
            this._headerLabel.TabIndex = 40;
            this._headerLabel.Text = "The settings below will be applied directly to the device. ";
            // 
            // _warningLabel
            // 
            this._warningLabel.Appearance.Image = global::Garvanex.Shell.Images.icon_16_yellow_alert;
            this._warningLabel.Appearance.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this._warningLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this._warningLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ApartText;
            this._warningLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.TextColor_Main;
            this._warningLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._warningLabel.ImageAlignToText = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
            this._warningLabel.Location = new System.Drawing.Point(0, 404);
            this._warningLabel.Margin = new System.Windows.Forms.Padding(5);
            this._warningLabel.Name = "_warningLabel";
            this._warningLabel.Padding = new System.Windows.Forms.Padding(0, 1, 0, 1);
            this._warningLabel.Size = new System.Drawing.Size(405, 22);
            this._warningLabel.TabIndex = 46;
            this._warningLabel.Text = "Device may become inaccessible after applying these settings!";
            // 
            // garvanexLine1
            // 
            this.garvanexLine1.AutoSize = true;
            this.garvanexLine1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.garvanexLine1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.garvanexLine1.LineWidth = 1;
            this.garvanexLine1.Location = new System.Drawing.Point(0, 403);
            this.garvanexLine1.Margin = new System.Windows.Forms.Padding(0);
            this.garvanexLine1.Name = "garvanexLine1";
            this.garvanexLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            this.garvanexLine1.Size = new System.Drawing.Size(405, 1);
            this.garvanexLine1.TabIndex = 47;
            this.garvanexLine1.Visible = false;
            // 
            // OnvifNetworkSettingsDialogView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._scrollable);
            this.Controls.Add(this.garvanexLine1);
            this.Controls.Add(this._warningLabel);
            this.Controls.Add(this._header);
            this.Controls.Add(this._footer);
            this.Name = "OnvifNetworkSettingsDialogView";
            this.Size = new System.Drawing.Size(405, 487);
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this.garvanexFlowLayoutPanel1.ResumeLayout(false);
            this.garvanexFlowLayoutPanel1.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._defaultGateway.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._networkInterfaceToken.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ipAddress.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._dhcp.CheckEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.UserControls.CscViewFooterControl _footer;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel garvanexFlowLayoutPanel1;
        private Garvanex.Controls.Controls.CscSimpleButton _cancel;
        private Garvanex.Controls.Controls.CscSimpleButton _ok;
        private Controls.UserControls.CscViewHeaderControl _header;
        private Controls.Controls.CscXtraScrollableControl _scrollable;
        private Controls.Layouts.CscTableLayoutPanel _table;
        private Controls.UserControls.CscTextBox _defaultGateway;
        private Controls.UserControls.CscLookupEditBox2 _networkInterfaceToken;
        private Controls.UserControls.CscTextBox _ipAddress;
        private Controls.UserControls.CscCheckBox _dhcp;
        private Controls.Controls.CscLabel _headerLabel;
        private Controls.Controls.CscLabel _warningLabel;
        private Controls.UserControls.CscLine garvanexLine1;
    }
}
