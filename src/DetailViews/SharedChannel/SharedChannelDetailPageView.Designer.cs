using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace Garvanex.Shell.Views.DetailViews.SharedChannel
{
    partial class SharedChannelDetailPageView
    {
        private IContainer components;
        private Garvanex.Controls.Controls.CscScrollableControl _container;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscTextBox _rtmpUrl;
        private Garvanex.Controls.UserControls.CscLookupEditBox _sharingType;
        private Garvanex.Controls.UserControls.CscIconEditBox _channel;
        private Garvanex.Controls.UserControls.CscCheckBox _useSubstream;
        private Garvanex.Controls.UserControls.CscCheckBox _useAudio;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _authenicationTable;
        private Garvanex.Controls.UserControls.CscTextBox _password;
        private Garvanex.Controls.UserControls.CscCheckBox _authentication;
        private Garvanex.Controls.UserControls.CscTextBox _username;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(SharedChannelDetailPageView));
            _container = new Garvanex.Controls.Controls.CscScrollableControl();
            _table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _useAudio = new Garvanex.Controls.UserControls.CscCheckBox();
            _useSubstream = new Garvanex.Controls.UserControls.CscCheckBox();
            _channel = new Garvanex.Controls.UserControls.CscIconEditBox();
            _sharingType = new Garvanex.Controls.UserControls.CscLookupEditBox();
            _rtmpUrl = new Garvanex.Controls.UserControls.CscTextBox();
            _authenicationTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _password = new Garvanex.Controls.UserControls.CscTextBox();
            _authentication = new Garvanex.Controls.UserControls.CscCheckBox();
            _username = new Garvanex.Controls.UserControls.CscTextBox();
            _container.SuspendLayout();
            _table.SuspendLayout();
            ((ISupportInitialize)_useAudio.CheckEditProperties).BeginInit();
            ((ISupportInitialize)_useSubstream.CheckEditProperties).BeginInit();
            ((ISupportInitialize)_channel.IconTextEditProperties).BeginInit();
            ((ISupportInitialize)_rtmpUrl.TextEditProperties).BeginInit();
            _authenicationTable.SuspendLayout();
            ((ISupportInitialize)_password.TextEditProperties).BeginInit();
            ((ISupportInitialize)_authentication.CheckEditProperties).BeginInit();
            ((ISupportInitialize)_username.TextEditProperties).BeginInit();
            SuspendLayout();
            // 
            // Header
            // 
            resources.ApplyResources(Header, "Header");
            // 
            // _container
            // 
            _container.Control = _table;
            _container.ControlDockStyle = DockStyle.Top;
            _container.Panel.Controls.Add(_table);
            resources.ApplyResources(_container, "_container");
            _container.Name = "_container";
            _container.TabStop = false;
            // 
            // _table
            // 
            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(_useAudio, 0, 3);
            _table.Controls.Add(_useSubstream, 0, 2);
            _table.Controls.Add(_channel, 0, 1);
            _table.Controls.Add(_sharingType, 0, 0);
            _table.Controls.Add(_rtmpUrl, 0, 4);
            _table.Controls.Add(_authenicationTable, 0, 5);
            _table.Name = "_table";
            // 
            // _useAudio
            // 
            resources.ApplyResources(_useAudio, "_useAudio");
            _useAudio.Checked = false;
            _useAudio.CheckEditProperties.Caption = resources.GetString("_useAudio.CheckEditProperties.Caption");
            _useAudio.CheckStyle = (CheckStyles)(-2);
            _useAudio.IsDescriptionVisible = true;
            _useAudio.Name = "_useAudio";
            // 
            // _useSubstream
            // 
            resources.ApplyResources(_useSubstream, "_useSubstream");
            _useSubstream.Checked = false;
            _useSubstream.CheckEditProperties.Caption = resources.GetString("_useSubstream.CheckEditProperties.Caption");
            _useSubstream.CheckStyle = (CheckStyles)(-2);
            _useSubstream.IsDescriptionVisible = true;
            _useSubstream.Name = "_useSubstream";
            // 
            // _channel
            // 
            resources.ApplyResources(_channel, "_channel");
            _channel.EditMaximumSize = new Size(380, 0);
            _channel.IconTextEditButtonMaximumSize = new Size(0, 0);
            _channel.IconTextEditProperties.Image = null;
            _channel.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            _channel.IconTextEditProperties.ReadOnly = true;
            _channel.IsButtonVisible = true;
            _channel.Name = "_channel";
            // 
            // _sharingType
            // 
            resources.ApplyResources(_sharingType, "_sharingType");
            _sharingType.EditMaximumSize = new Size(380, 0);
            _sharingType.Name = "_sharingType";
            // 
            // _rtmpUrl
            // 
            resources.ApplyResources(_rtmpUrl, "_rtmpUrl");
            _rtmpUrl.EditMaximumSize = new Size(380, 0);
            _rtmpUrl.Name = "_rtmpUrl";
            // 
            // _authenicationTable
            // 
            resources.ApplyResources(_authenicationTable, "_authenicationTable");
            _authenicationTable.Controls.Add(_password, 0, 2);
            _authenicationTable.Controls.Add(_authentication, 0, 0);
            _authenicationTable.Controls.Add(_username, 0, 1);
            _authenicationTable.Name = "_authenicationTable";
            // 
            // _password
            // 
            resources.ApplyResources(_password, "_password");
            _password.EditMaximumSize = new Size(380, 0);
            _password.Name = "_password";
            _password.TextEditProperties.UseSystemPasswordChar = true;
            // 
            // _authentication
            // 
            resources.ApplyResources(_authentication, "_authentication");
            _authentication.Checked = false;
            _authentication.CheckEditProperties.Caption = resources.GetString("_authentication.CheckEditProperties.Caption");
            _authentication.CheckStyle = (CheckStyles)(-2);
            _authentication.IsDescriptionVisible = true;
            _authentication.Name = "_authentication";
            // 
            // _username
            // 
            resources.ApplyResources(_username, "_username");
            _username.EditMaximumSize = new Size(380, 0);
            _username.Name = "_username";
            // 
            // SharedChannelDetailPageView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_container);
            Name = "SharedChannelDetailPageView";
            Controls.SetChildIndex(Header, 0);
            Controls.SetChildIndex(_container, 0);
            _container.ResumeLayout(false);
            _container.PerformLayout();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((ISupportInitialize)_useAudio.CheckEditProperties).EndInit();
            ((ISupportInitialize)_useSubstream.CheckEditProperties).EndInit();
            ((ISupportInitialize)_channel.IconTextEditProperties).EndInit();
            ((ISupportInitialize)_rtmpUrl.TextEditProperties).EndInit();
            _authenicationTable.ResumeLayout(false);
            _authenicationTable.PerformLayout();
            ((ISupportInitialize)_password.TextEditProperties).EndInit();
            ((ISupportInitialize)_authentication.CheckEditProperties).EndInit();
            ((ISupportInitialize)_username.TextEditProperties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
