using Garvanex.Shell.Properties;
using DevExpress.Utils;

namespace Garvanex.Shell.Views.DetailViews.GsmModem
{
    partial class GsmModemDetailView
    {
        #region Component Designer generated code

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

        /// <summary> 
        /// Method required for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GsmModemDetailView));
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._enabled = new Garvanex.Controls.UserControls.CscCheckBox();
            this._smsEncoding = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._smsMode = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._comPortConfigView = new Garvanex.Shell.Views.DetailViews.DataSource.ComPortConfigView();
            this._server = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._commandsWrapper = new Garvanex.Controls.BaseUserControls.EditorWrapper();
            this._editCommands = new Garvanex.Controls.Controls.CscSimpleButton();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._enabled.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._server.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this._commandsWrapper.Panel.SuspendLayout();
            this._commandsWrapper.SuspendLayout();
            this.SuspendLayout();
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._enabled, 0, 1);
            this._table.Controls.Add(this._smsEncoding, 0, 5);
            this._table.Controls.Add(this._smsMode, 0, 4);
            this._table.Controls.Add(this._comPortConfigView, 0, 3);
            this._table.Controls.Add(this._server, 0, 2);
            this._table.Controls.Add(this._title, 0, 0);
            this._table.Controls.Add(this._commandsWrapper, 0, 6);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            resources.ApplyResources(this._enabled, "_enabled");
            this._enabled.Checked = false;
            this._enabled.CheckEditProperties.Caption = resources.GetString("_enabled.CheckEditProperties.Caption");
            this._enabled.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
            this._enabled.IsDescriptionVisible = true;
            this._enabled.Name = "_enabled";
            resources.ApplyResources(this._smsEncoding, "_smsEncoding");
            this._smsEncoding.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._smsEncoding.Name = "_smsEncoding";
            resources.ApplyResources(this._smsMode, "_smsMode");
            this._smsMode.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._smsMode.Name = "_smsMode";
            resources.ApplyResources(this._comPortConfigView, "_comPortConfigView");
            this._comPortConfigView.Name = "_comPortConfigView";
            resources.ApplyResources(this._server, "_server");
            this._server.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._server.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._server.IconTextEditProperties.Image = null;
            this._server.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._server.IconTextEditProperties.ReadOnly = true;
            this._server.IsButtonVisible = true;
            this._server.Name = "_server";
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            resources.ApplyResources(this._commandsWrapper, "_commandsWrapper");
            this._commandsWrapper.Name = "_commandsWrapper";
            this._commandsWrapper.Panel.Controls.Add(this._editCommands);
            resources.ApplyResources(this._editCommands, "_editCommands");
            this._editCommands.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.StandardButton;
            this._editCommands.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.General_BulletButton;
            this._editCommands.Name = "_editCommands";
            this._editCommands.ShowFocusRectangle = DefaultBoolean.False;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "GsmModemDetailView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._enabled.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._server.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this._commandsWrapper.Panel.ResumeLayout(false);
            this._commandsWrapper.Panel.PerformLayout();
            this._commandsWrapper.ResumeLayout(false);
            this._commandsWrapper.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        private Garvanex.Controls.UserControls.CscIconEditBox _server;
        private DataSource.ComPortConfigView _comPortConfigView;
        private Garvanex.Controls.UserControls.CscLookupEditBox _smsEncoding;
        private Garvanex.Controls.UserControls.CscLookupEditBox _smsMode;
        private Garvanex.Controls.UserControls.CscCheckBox _enabled;
        private Controls.BaseUserControls.EditorWrapper _commandsWrapper;
        private Controls.Controls.CscSimpleButton _editCommands;
    }
}
