using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.Shapes;
using Garvanex.Controls.UserControls;
using Csc.Resources;

namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Pages.DeviceParameters
{
	partial class DeviceParametersView
	{
		/// <summary>
		///  Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private CscTableLayoutPanel _innerTableLayout;
		private CscScrollableControl _scrollable;
		private CscTableLayoutPanel _tableLayout; 
		private CscFlowLayoutPanel _commandFlowLayout;
		private CscSimpleButton _cancelButton;
		private CscSimpleButton _applyButton; 
		private Garvanex.Controls.UserControls.CscLine _botomLine;
		private CscTextBox _deviceName;
		private CscTextBox _host;
		private CscTextBox _port;
		private CscTextBox _username;
		private CscIconEditBox _model;
		private CscIconEditBox _server;
		private System.Windows.Forms.TableLayoutPanel _incrementTable;
		private CscCheckEdit _isIncrement;
		private CscTextEdit _increment;
		private CscLabel _IncrementDescription;
		private CscCheckedPasswordBox2 _password;
		private CscCheckBox _secureConnection;
		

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
			this._innerTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._password = new Garvanex.Controls.UserControls.CscCheckedPasswordBox2();
			this._server = new Garvanex.Controls.UserControls.CscIconEditBox();
			this._deviceName = new Garvanex.Controls.UserControls.CscTextBox();
			this._host = new Garvanex.Controls.UserControls.CscTextBox();
			this._port = new Garvanex.Controls.UserControls.CscTextBox();
			this._username = new Garvanex.Controls.UserControls.CscTextBox();
			this._model = new Garvanex.Controls.UserControls.CscIconEditBox();
			this._incrementTable = new System.Windows.Forms.TableLayoutPanel();
			this._isIncrement = new Garvanex.Controls.Controls.CscCheckEdit();
			this._increment = new Garvanex.Controls.Controls.CscTextEdit();
			this._IncrementDescription = new Garvanex.Controls.Controls.CscLabel();
			this._secureConnection = new Garvanex.Controls.UserControls.CscCheckBox();
			this._scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
			this._tableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._commandFlowLayout = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
			this._applyButton = new Garvanex.Controls.Controls.CscSimpleButton();
			this._cancelButton = new Garvanex.Controls.Controls.CscSimpleButton();
			this._botomLine = new Garvanex.Controls.UserControls.CscLine();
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
			((System.ComponentModel.ISupportInitialize)(this._secureConnection.CheckEditProperties)).BeginInit();
			this._scrollable.Panel.SuspendLayout();
			this._scrollable.SuspendLayout();
			this._tableLayout.SuspendLayout();
			this._commandFlowLayout.SuspendLayout();
			this.SuspendLayout();
			// 
			// _innerTableLayout
			// 
			resources.ApplyResources(this._innerTableLayout, "_innerTableLayout");
			this._innerTableLayout.Controls.Add(this._password, 0, 7);
			this._innerTableLayout.Controls.Add(this._server, 0, 8);
			this._innerTableLayout.Controls.Add(this._deviceName, 0, 0);
			this._innerTableLayout.Controls.Add(this._host, 0, 2);
			this._innerTableLayout.Controls.Add(this._port, 0, 4);
			this._innerTableLayout.Controls.Add(this._username, 0, 6);
			this._innerTableLayout.Controls.Add(this._model, 0, 1);
			this._innerTableLayout.Controls.Add(this._incrementTable, 0, 3);
			this._innerTableLayout.Controls.Add(this._secureConnection, 0, 5);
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
			this._server.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			this._server.IconTextEditProperties.ReadOnly = true;
			this._server.IsButtonVisible = true;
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
			this._model.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			this._model.IconTextEditProperties.ReadOnly = true;
			this._model.IsButtonVisible = true;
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
			this._isIncrement.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscCheckEdit;
			this._isIncrement.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.RegularToolbarText;
			resources.ApplyResources(this._isIncrement, "_isIncrement");
			this._isIncrement.Name = "_isIncrement";
			this._isIncrement.Properties.AutoHeight = ((bool)(resources.GetObject("_isIncrement.Properties.AutoHeight")));
			this._isIncrement.Properties.AutoWidth = true;
			this._isIncrement.Properties.Caption = resources.GetString("_isIncrement.Properties.Caption");
			// 
			// _increment
			// 
			this._increment.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscTextEdit;
			this._increment.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ToolbarHeader;
			resources.ApplyResources(this._increment, "_increment");
			this._increment.Name = "_increment";
			// 
			// _IncrementDescription
			// 
			this._IncrementDescription.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscCheckEdit;
			this._IncrementDescription.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ReportComboBox;
			resources.ApplyResources(this._IncrementDescription, "_IncrementDescription");
			this._IncrementDescription.Name = "_IncrementDescription";
			// 
			// _secureConnection
			// 
			this._secureConnection.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_secureConnection.Appearance.BackColor")));
			this._secureConnection.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._secureConnection, "_secureConnection");
			this._secureConnection.Checked = false;
			this._secureConnection.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_secureConnection.CheckEditProperties.AutoHeight")));
			this._secureConnection.CheckEditProperties.AutoWidth = true;
			this._secureConnection.CheckEditProperties.Caption = resources.GetString("_secureConnection.CheckEditProperties.Caption");
			this._secureConnection.CheckEditProperties.CenterCaption = DevExpress.Utils.DefaultBoolean.True;
			this._secureConnection.CheckEditProperties.FullFocusRect = true;
			this._secureConnection.CheckEditProperties.UseChangedBackColor = true;
			this._secureConnection.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._secureConnection.IsDescriptionVisible = true;
			this._secureConnection.Name = "_secureConnection";
			// 
			// _scrollable
			// 
			this._scrollable.BackColor = System.Drawing.Color.Transparent;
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
			this._commandFlowLayout.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscFlowLayoutPanel;
			this._commandFlowLayout.Name = "_commandFlowLayout";
			// 
			// _applyButton
			// 
			this._applyButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscSimpleButton;
			this._applyButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ToolbarText;
			resources.ApplyResources(this._applyButton, "_applyButton");
			this._applyButton.Name = "_applyButton";
			this._applyButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _cancelButton
			// 
			this._cancelButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CscSimpleButton;
			this._cancelButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ToolbarText;
			resources.ApplyResources(this._cancelButton, "_cancelButton");
			this._cancelButton.Name = "_cancelButton";
			this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _botomLine
			// 
			resources.ApplyResources(this._botomLine, "_botomLine");
			this._botomLine.LineWidth = 1;
			this._botomLine.Name = "_botomLine";
			this._botomLine.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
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
			((System.ComponentModel.ISupportInitialize)(this._secureConnection.CheckEditProperties)).EndInit();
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
	}
}
