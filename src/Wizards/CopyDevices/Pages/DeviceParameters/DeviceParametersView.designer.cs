namespace Garvanex.Shell.Views.Wizards.CopyDevices.Pages.DeviceParameters
{
    partial class DeviceParametersView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceParametersView));
            this._innerTableLayout = new global::Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._password = new global::Garvanex.Controls.UserControls.CscCheckedPasswordBox2();
            this._server = new global::Garvanex.Controls.UserControls.CscIconEditBox();
            this._deviceName = new global::Garvanex.Controls.UserControls.CscTextBox();
            this._host = new global::Garvanex.Controls.UserControls.CscTextBox();
            this._port = new global::Garvanex.Controls.UserControls.CscTextBox();
            this._username = new global::Garvanex.Controls.UserControls.CscTextBox();
            this._model = new global::Garvanex.Controls.UserControls.CscIconEditBox();
            this._incrementTable = new System.Windows.Forms.TableLayoutPanel();
            this._isIncrement = new global::Garvanex.Controls.Controls.CscCheckEdit();
            this._increment = new global::Garvanex.Controls.Controls.CscTextEdit();
            this._IncrementDescription = new global::Garvanex.Controls.Controls.CscLabel();
            this._scrollable = new global::Garvanex.Controls.Controls.CscScrollableControl();
            this._tableLayout = new global::Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._commandFlowLayout = new global::Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._applyButton = new global::Garvanex.Controls.Controls.CscSimpleButton();
            this._cancelButton = new global::Garvanex.Controls.Controls.CscSimpleButton();
            this._botomLine = new global::Garvanex.Controls.UserControls.CscLine();
            this._innerTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._server.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._deviceName.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._model.IconTextEditProperties)).BeginInit();
            this._incrementTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._isIncrement.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._increment.Properties)).BeginInit();
            this._scrollable.Panel.SuspendLayout();
            this._scrollable.SuspendLayout();
            this._tableLayout.SuspendLayout();
            this._commandFlowLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // _innerTableLayout
            // 
            resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
            this._innerTableLayout.Controls.Add(this._password, 0, 6);
            this._innerTableLayout.Controls.Add(this._server, 0, 7);
            this._innerTableLayout.Controls.Add(this._deviceName, 0, 0);
            this._innerTableLayout.Controls.Add(this._host, 0, 2);
            this._innerTableLayout.Controls.Add(this._port, 0, 4);
            this._innerTableLayout.Controls.Add(this._username, 0, 5);
            this._innerTableLayout.Controls.Add(this._model, 0, 1);
            this._innerTableLayout.Controls.Add(this._incrementTable, 0, 3);
            this._innerTableLayout.Name = "_innerTableLayout";
            // 
            // _password
            // 
            resources.ApplyResources(this._password, "_password");
            this._password.CheckEditProperties.Caption = resources.GetString("_password.CheckEditProperties.Caption");
            this._password.CheckEditProperties.UseChangedBackColor = true;
            this._password.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._password.IsDescriptionVisible = true;
            this._password.IsPanelAutoDisabled = false;
            this._password.IsReenterPasswordEnabled = false;
            this._password.Name = "_password";
            this._password.TextEdit1Properties.UseChangedBackColor = true;
            this._password.TextEdit2Properties.UseChangedBackColor = true;
            // 
            // _server
            // 
            resources.ApplyResources(this._server, "_server");
            this._server.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._server.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._server.IconTextEditProperties.Image = null;
            this._server.IconTextEditProperties.ImageHorizontalAlignment = global::Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._server.IconTextEditProperties.ReadOnly = true;
            this._server.IsButtonVisible = false;
            this._server.Name = "_server";
            // 
            // _deviceName
            // 
            resources.ApplyResources(this._deviceName, "_deviceName");
            this._deviceName.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._deviceName.Name = "_deviceName";
            // 
            // _host
            // 
            resources.ApplyResources(this._host, "_host");
            this._host.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._host.Name = "_host";
            // 
            // _port
            // 
            resources.ApplyResources(this._port, "_port");
            this._port.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._port.Name = "_port";
            // 
            // _username
            // 
            resources.ApplyResources(this._username, "_username");
            this._username.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._username.Name = "_username";
            // 
            // _model
            // 
            resources.ApplyResources(this._model, "_model");
            this._model.EditMaximumSize = new System.Drawing.Size(0, 0);
            this._model.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._model.IconTextEditProperties.Image = null;
            this._model.IconTextEditProperties.ImageHorizontalAlignment = global::Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._model.IconTextEditProperties.ReadOnly = true;
            this._model.IsButtonVisible = false;
            this._model.Name = "_model";
            // 
            // _incrementTable
            // 
            resources.ApplyResources(this._incrementTable, "_incrementTable");
            this._incrementTable.Controls.Add(this._isIncrement, 0, 0);
            this._incrementTable.Controls.Add(this._increment, 0, 1);
            this._incrementTable.Controls.Add(this._IncrementDescription, 0, 2);
            this._incrementTable.Name = "_incrementTable";
            // 
            // _isIncrement
            // 
            this._isIncrement.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.CheckEdit;
            this._isIncrement.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.AlwaysEnabled;
            resources.ApplyResources(this._isIncrement, "_isIncrement");
            this._isIncrement.Name = "_isIncrement";
            this._isIncrement.Properties.AutoHeight = ((bool)(resources.GetObject("_isIncrement.Properties.AutoHeight")));
            this._isIncrement.Properties.AutoWidth = true;
            this._isIncrement.Properties.Caption = resources.GetString("_isIncrement.Properties.Caption");
            // 
            // _increment
            // 
            this._increment.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.MaskedTextEdit;
            this._increment.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.AlwaysEnabledDisableWhenNoActualSettings;
            resources.ApplyResources(this._increment, "_increment");
            this._increment.Name = "_increment";
            // 
            // _IncrementDescription
            // 
            this._IncrementDescription.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.CheckEdit;
            this._IncrementDescription.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.DoNotApplyStyle;
            resources.ApplyResources(this._IncrementDescription, "_IncrementDescription");
            this._IncrementDescription.Name = "_IncrementDescription";
            // 
            // _scrollable
            // 
            this._scrollable.BackColor = global::System.Drawing.Color.Transparent;
            resources.ApplyResources(this._scrollable, "_scrollable");
            this._scrollable.Name = "_scrollable";
            this._scrollable.Panel.Controls.Add(this._innerTableLayout);
            // 
            // _tableLayout
            // 
            resources.ApplyResources(this._tableLayout, "_tableLayout");
            this._tableLayout.Controls.Add(this._commandFlowLayout, 0, 2);
            this._tableLayout.Controls.Add(this._botomLine, 0, 1);
            this._tableLayout.Controls.Add(this._scrollable, 0, 0);
            this._tableLayout.Name = "_tableLayout";
            // 
            // _commandFlowLayout
            // 
            resources.ApplyResources(this._commandFlowLayout, "_commandFlowLayout");
            this._commandFlowLayout.Controls.Add(this._applyButton);
            this._commandFlowLayout.Controls.Add(this._cancelButton);
            this._commandFlowLayout.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.DialogButtonsPanel;
            this._commandFlowLayout.Name = "_commandFlowLayout";
            // 
            // _applyButton
            // 
            resources.ApplyResources(this._applyButton, "_applyButton");
            this._applyButton.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.DialogButton;
            this._applyButton.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.AlwaysEnabledDisableDuringBinding;
            this._applyButton.Name = "_applyButton";
            this._applyButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _cancelButton
            // 
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.DialogButton;
            this._cancelButton.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.AlwaysEnabledDisableDuringBinding;
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _botomLine
            // 
            resources.ApplyResources(this._botomLine, "_botomLine");
            this._botomLine.LineWidth = 1;
            this._botomLine.Name = "_botomLine";
            this._botomLine.Orientation = global::Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._tableLayout);
            this.Name = "DeviceParametersView";
            this._innerTableLayout.ResumeLayout(false);
            this._innerTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._password.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit1Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._password.TextEdit2Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._server.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._deviceName.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._host.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._port.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._username.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._model.IconTextEditProperties)).EndInit();
            this._incrementTable.ResumeLayout(false);
            this._incrementTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._isIncrement.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._increment.Properties)).EndInit();
            this._scrollable.Panel.ResumeLayout(false);
            this._scrollable.Panel.PerformLayout();
            this._scrollable.ResumeLayout(false);
            this._scrollable.PerformLayout();
            this._tableLayout.ResumeLayout(false);
            this._tableLayout.PerformLayout();
            this._commandFlowLayout.ResumeLayout(false);
            this._commandFlowLayout.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private global::Garvanex.Controls.Layouts.CscTableLayoutPanel _innerTableLayout;
        private global::Garvanex.Controls.Controls.CscScrollableControl _scrollable;
        private global::Garvanex.Controls.Layouts.CscTableLayoutPanel _tableLayout;
        private global::Garvanex.Controls.Layouts.CscFlowLayoutPanel _commandFlowLayout;
        private global::Garvanex.Controls.Controls.CscSimpleButton _cancelButton;
        private global::Garvanex.Controls.Controls.CscSimpleButton _applyButton;
        private global::Garvanex.Controls.UserControls.CscLine _botomLine;
        private global::Garvanex.Controls.UserControls.CscTextBox _deviceName;
        private global::Garvanex.Controls.UserControls.CscTextBox _host;
        private global::Garvanex.Controls.UserControls.CscTextBox _port;
        private global::Garvanex.Controls.UserControls.CscTextBox _username;
        private global::Garvanex.Controls.UserControls.CscIconEditBox _model;
        private global::Garvanex.Controls.UserControls.CscIconEditBox _server;
        private System.Windows.Forms.TableLayoutPanel _incrementTable;
        private Controls.Controls.CscCheckEdit _isIncrement;
        private Controls.Controls.CscTextEdit _increment;
        private Controls.Controls.CscLabel _IncrementDescription;
        private Controls.UserControls.CscCheckedPasswordBox2 _password;
    }
}
