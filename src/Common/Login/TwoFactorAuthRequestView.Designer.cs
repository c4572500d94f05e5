using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.Common.Login
{
	partial class TwoFactorAuthRequestView
	{
		/// <summary>
		/// Csc.Controls:
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		/// <summary>
		/// Csc.Controls:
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TwoFactorAuthRequestView));
			this._footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
			this.RightCommandPanel = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
			this._cancelButton = new Garvanex.Controls.Controls.CscSimpleButton();
			this._methodWrapper = new Garvanex.Controls.UserControls.CscWrapper();
			this.cscTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._request = new Garvanex.Controls.Controls.CscSimpleButton();
			this._method = new Garvanex.Controls.Controls.CscLookupEdit();
			this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
			this.tableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._description = new Garvanex.Controls.Controls.CscLabel();
			this._footer.Panel.SuspendLayout();
			this._footer.SuspendLayout();
			this.RightCommandPanel.SuspendLayout();
			this._methodWrapper.Panel.SuspendLayout();
			this._methodWrapper.SuspendLayout();
			this.cscTableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._method.Properties)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// _footer
			// 
			resources.ApplyResources(this._footer, "_footer");
			this._footer.Name = "_footer";
			// 
			// _footer.Panel
			// 
			resources.ApplyResources(this._footer.Panel, "_footer.Panel");
			this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
			this._footer.Panel.Controls.Add(this.RightCommandPanel);
			this._footer.Panel.Name = "Panel";
			// 
			// RightCommandPanel
			// 
			resources.ApplyResources(this.RightCommandPanel, "RightCommandPanel");
			this.RightCommandPanel.Controls.Add(this._cancelButton);
			this.RightCommandPanel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.StandardContainerStyle;
			this.RightCommandPanel.Name = "RightCommandPanel";
			// 
			// _cancelButton
			// 
			resources.ApplyResources(this._cancelButton, "_cancelButton");
			this._cancelButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ButtonAsLabelStyle;
			this._cancelButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Quiet;
			this._cancelButton.Name = "_cancelButton";
			this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _methodWrapper
			// 
			resources.ApplyResources(this._methodWrapper, "_methodWrapper");
			this._methodWrapper.IsDescriptionVisible = false;
			this._methodWrapper.Name = "_methodWrapper";
			// 
			// _methodWrapper.Panel
			// 
			resources.ApplyResources(this._methodWrapper.Panel, "_methodWrapper.Panel");
			this._methodWrapper.Panel.Controls.Add(this.cscTableLayoutPanel1);
			this._methodWrapper.Panel.Name = "Panel";
			this._methodWrapper.PanelDockStyle = null;
			// 
			// cscTableLayoutPanel1
			// 
			resources.ApplyResources(this.cscTableLayoutPanel1, "cscTableLayoutPanel1");
			this.cscTableLayoutPanel1.Controls.Add(this._request, 1, 0);
			this.cscTableLayoutPanel1.Controls.Add(this._method, 0, 0);
			this.cscTableLayoutPanel1.Name = "cscTableLayoutPanel1";
			// 
			// _request
			// 
			resources.ApplyResources(this._request, "_request");
			this._request.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SuccessStyle;
			this._request.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Quiet;
			this._request.ImageSize = new System.Drawing.Size(16, 16);
			this._request.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
			this._request.Name = "_request";
			this._request.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _method
			// 
			this._method.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.EntryLookup;
			this._method.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Simple;
			resources.ApplyResources(this._method, "_method");
			this._method.Name = "_method";
			this._method.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_method.Properties.Buttons"))))});
			this._method.Properties.HandleEmptyText = true;
			this._method.Properties.HandleNotInList = true;
			this._method.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("_method.Properties.NullValuePromptShowForEmptyValue")));
			// 
			// _header
			// 
			resources.ApplyResources(this._header, "_header");
			// 
			// _header.Panel
			// 
			resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
			this._header.ControlPanel.Name = "Panel";
			this._header.DrawLine = true;
			this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.StyledBackgroundControlTextAndCloseButton;
			this._header.IsFormHeader = true;
			this._header.Name = "_header";
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this._methodWrapper, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this._description, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// _description
			// 
			resources.ApplyResources(this._description, "_description");
			this._description.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Description;
			this._description.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Description;
			this._description.Name = "_description";
			// 
			// TwoFactorAuthRequestView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this._footer);
			this.Controls.Add(this._header);
			this.Name = "TwoFactorAuthRequestView";
			this._footer.Panel.ResumeLayout(false);
			this._footer.Panel.PerformLayout();
			this._footer.ResumeLayout(false);
			this._footer.PerformLayout();
			this.RightCommandPanel.ResumeLayout(false);
			this.RightCommandPanel.PerformLayout();
			this._methodWrapper.Panel.ResumeLayout(false);
			this._methodWrapper.Panel.PerformLayout();
			this._methodWrapper.ResumeLayout(false);
			this._methodWrapper.PerformLayout();
			this.cscTableLayoutPanel1.ResumeLayout(false);
			this.cscTableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._method.Properties)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private CscTableLayoutPanel tableLayoutPanel1;

		private Garvanex.Controls.UserControls.CscViewFooterControl _footer;
		protected Garvanex.Controls.Layouts.CscFlowLayoutPanel RightCommandPanel;
		protected CscSimpleButton _cancelButton;
		private CscWrapper _methodWrapper;
		private CscTableLayoutPanel cscTableLayoutPanel1;
		protected CscSimpleButton _request;
		private CscViewHeaderControl _header;
		private CscLookupEdit _method;
		private CscLabel _description;
	}
}
