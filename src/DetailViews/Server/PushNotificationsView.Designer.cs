using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    partial class PushNotificationsView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        private readonly CheckEditGroup<CentralServer.CloudPushNotificationFlags?> _radioEditGroup;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(Boolean disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PushNotificationsView));
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._enableDirectAndCloundPushNotifications = new Garvanex.Controls.UserControls.CscCheckBox();
            this._enableDirectPushNotification = new Garvanex.Controls.UserControls.CscCheckBox();
            this._disablePushNotification = new Garvanex.Controls.UserControls.CscCheckBox();
            this._pushNotificationsLabel = new Garvanex.Controls.Controls.CscLabel();
            this.Panel = new System.Windows.Forms.Panel();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._enableDirectAndCloundPushNotifications.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._enableDirectPushNotification.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._disablePushNotification.CheckEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._enableDirectAndCloundPushNotifications, 0, 3);
            this._table.Controls.Add(this._enableDirectPushNotification, 0, 2);
            this._table.Controls.Add(this._disablePushNotification, 0, 1);
            this._table.Controls.Add(this._pushNotificationsLabel, 0, 0);
            this._table.Name = "_table";
            // 
            // _enableDirectAndCloundPushNotifications
            // 
            this._enableDirectAndCloundPushNotifications.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_enableDirectAndCloundPushNotifications.Appearance.BackColor")));
            this._enableDirectAndCloundPushNotifications.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._enableDirectAndCloundPushNotifications, "_enableDirectAndCloundPushNotifications");
            this._enableDirectAndCloundPushNotifications.Checked = false;
            this._enableDirectAndCloundPushNotifications.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_enableDirectAndCloundPushNotifications.CheckEditProperties.AutoHeight")));
            this._enableDirectAndCloundPushNotifications.CheckEditProperties.AutoWidth = true;
            this._enableDirectAndCloundPushNotifications.CheckEditProperties.Caption = resources.GetString("_enableDirectAndCloundPushNotifications.CheckEditProperties.Caption");
            this._enableDirectAndCloundPushNotifications.CheckEditProperties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this._enableDirectAndCloundPushNotifications.CheckEditProperties.FullFocusRect = true;
            this._enableDirectAndCloundPushNotifications.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this._enableDirectAndCloundPushNotifications.IsDescriptionVisible = true;
            this._enableDirectAndCloundPushNotifications.Name = "_enableDirectAndCloundPushNotifications";
            // 
            // _enableDirectPushNotification
            // 
            this._enableDirectPushNotification.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_enableDirectPushNotification.Appearance.BackColor")));
            this._enableDirectPushNotification.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._enableDirectPushNotification, "_enableDirectPushNotification");
            this._enableDirectPushNotification.Checked = false;
            this._enableDirectPushNotification.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_enableDirectPushNotification.CheckEditProperties.AutoHeight")));
            this._enableDirectPushNotification.CheckEditProperties.AutoWidth = true;
            this._enableDirectPushNotification.CheckEditProperties.Caption = resources.GetString("_enableDirectPushNotification.CheckEditProperties.Caption");
            this._enableDirectPushNotification.CheckEditProperties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this._enableDirectPushNotification.CheckEditProperties.FullFocusRect = true;
            this._enableDirectPushNotification.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this._enableDirectPushNotification.IsDescriptionVisible = true;
            this._enableDirectPushNotification.Name = "_enableDirectPushNotification";
            // 
            // _disablePushNotification
            // 
            this._disablePushNotification.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_disablePushNotification.Appearance.BackColor")));
            this._disablePushNotification.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(this._disablePushNotification, "_disablePushNotification");
            this._disablePushNotification.Checked = false;
            this._disablePushNotification.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_disablePushNotification.CheckEditProperties.AutoHeight")));
            this._disablePushNotification.CheckEditProperties.AutoWidth = true;
            this._disablePushNotification.CheckEditProperties.Caption = resources.GetString("_disablePushNotification.CheckEditProperties.Caption");
            this._disablePushNotification.CheckEditProperties.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this._disablePushNotification.CheckEditProperties.FullFocusRect = true;
            this._disablePushNotification.CheckStyle = DevExpress.XtraEditors.Controls.CheckStyles.UserDefined;
            this._disablePushNotification.IsDescriptionVisible = true;
            this._disablePushNotification.Name = "_disablePushNotification";
            // 
            // _pushNotificationsLabel
            // 
            this._pushNotificationsLabel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TitleLabel;
            this._pushNotificationsLabel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DefaultLabel;
            resources.ApplyResources(this._pushNotificationsLabel, "_pushNotificationsLabel");
            this._pushNotificationsLabel.Name = "_pushNotificationsLabel";
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            // 
            // PushNotificationsView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "PushNotificationsView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._enableDirectAndCloundPushNotifications.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._enableDirectPushNotification.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._disablePushNotification.CheckEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CscTableLayoutPanel _table;
        private CscCheckBox _disablePushNotification;
        private Panel Panel;
        private CscCheckBox _enableDirectPushNotification;
        private CscCheckBox _enableDirectAndCloundPushNotifications;
        private CscLabel _pushNotificationsLabel;
    }
}
