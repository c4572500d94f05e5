/*
 * Shows a two-factor authentication prompt with a read-only session id, a countdown label, a code
 * box with a submit button, and a try-again button that appears once the code has expired. All
 * bindings to TwoFactorAuthCodeViewModel are created when a view model is bound and cleared when
 * it is unbound, so each binding starts from an empty ControlBindings set. The code area's
 * visibility follows the expiration value through the action binding and also through the
 * try-again button's VisibleChanged handler. The dialog host gets the accept and cancel buttons
 * through IDialogView.
 */
using System;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.Common.Login
{
	public class TwoFactorAuthCodeView : CscXtraView, IDialogView
	{
		
		public TwoFactorAuthCodeView()
		{
			InitializeComponent();

			ViewModelType = typeof(TwoFactorAuthCodeViewModel);
			ViewModelBinding += View_ViewModelBinding;
			ViewModelUnbinding += View_ViewModelUnbinding;

			// Keeps _codeWrapper the opposite of _tryAgain whenever the button's visibility
			// changes, including changes that do not come from the expiration binding.
			_tryAgain.VisibleChanged += _tryAgain_VisibleChanged;
		}

		private void _tryAgain_VisibleChanged(object sender, System.EventArgs e)
		{
			_codeWrapper.Visible = !_tryAgain.Visible;
		}

		#region IDialogView Members
		IDialogViewModel IDialogView.DialogViewModel
		{
			// The as cast yields null when the bound view model does not implement
			// IDialogViewModel.
			get { return ViewModel as IDialogViewModel; }
		}

		IButtonControl IDialogView.AcceptButton
		{
			get { return _submit; }
		}

		IButtonControl IDialogView.CancelButton
		{
			get { return _cancelButton; }
		}
		#endregion

		private void View_ViewModelBinding(object sender, EventArgs e)
		{
			// The direct cast throws if a view model of another type is bound; ViewModelType in
			// the constructor names the expected type.
			TwoFactorAuthCodeViewModel viewModel = (TwoFactorAuthCodeViewModel)ViewModel;

			this.ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this)
			{
				DataSource = ViewModel
			});

			// Hides the session id row while SessionId is empty or whitespace, which is the case
			// before any SendCodeResponse is set.
			ControlBindings.AddOneWayBinding(_sessionIdWrapper, x => x.Visible, viewModel, x => x.SessionId, x => !string.IsNullOrWhiteSpace(x));
			ControlBindings.AddOneWayBinding(_sessionId, x => x.EditValue, viewModel, x => x.SessionId);
			ControlBindings.AddBinding(_code, x => x.EditValue, viewModel, x => x.Code);
			// Locks the code box while a submit is in flight.
			ControlBindings.AddOneWayBinding(_code, x => x.Enabled, viewModel, x => x.IsBusy, x => !x);
			ControlBindings.AddActionPropertyBinding(this, viewModel, x => x.Expiration, (f,span) =>
			{
				// The view model clamps negative remaining time to TimeSpan.Zero, so equality is
				// enough to detect expiry; a null Expiration is treated as not expired.
				var expired = span == TimeSpan.Zero;
				_expiration.Visible = expired;
				_tryAgain.Visible = expired;
				_codeWrapper.Visible = !expired;
			});
			// The m\:ss pattern escapes the colon as a literal, so 95 seconds left renders as
			// "1:35".
			ControlBindings.AddOneWayBinding(_expiration, x => x.Text, viewModel, x => x.Expiration, x => x != TimeSpan.Zero ? String.Format(Properties.Resources.TwoFactorAuthCodeView_Code_expires_Format, x.GetValueOrDefault().ToString(@"m\:ss")) : Properties.Resources.TwoFactorAuthCodeView_Code_is_expired);
			ControlBindings.AddOneWayBinding(_submit, x => x.Text, viewModel, x => x.Expiration, x => x != TimeSpan.Zero ? String.Format(Properties.Resources.TwoFactorAuthCodeView_Submit_code_Format, x.GetValueOrDefault().ToString(@"m\:ss")) : Properties.Resources.TwoFactorAuthCodeView_Submit_code);
			// Turns red below 30 seconds, including at zero; a null Expiration stays black because
			// of the null check.
			ControlBindings.AddOneWayBinding(_expiration, x => x.ForeColor, viewModel, x => x.Expiration, x => x != null && x < TimeSpan.FromSeconds(30) ? System.Drawing.Color.Red : System.Drawing.Color.Black);
			
			ControlBindings.Register(new Controls.Helpers.ValidationErrorUiInformer(this)
			{
				DataSource = ViewModel
			});

			ControlBindings.AddCommandBinding(_tryAgain, viewModel.TryAgainCommand, BindingOptions.UpdateOnNotification);
			ControlBindings.AddCommandBinding(_submit, viewModel.SubmitAuthenticationCodeCommand, BindingOptions.UpdateOnNotification);
			ControlBindings.AddCommandBinding(_cancelButton, viewModel.CancelCommand, BindingOptions.UpdateOnNotification);
			// Shows the loading image on the submit button for as long as IsBusy is true.
			ControlBindings.AddActionBinding(_submit, viewModel, x => x.IsBusy, (control, model) => { control.Image = model.IsBusy ? Garvanex.Controls.UiGlobals.LoadingImage16 : null; });
			
			((ValidatableViewModel)viewModel).FieldNames["NotificationMethod"] = _codeWrapper.Caption;
		}

		private void View_ViewModelUnbinding(object sender, EventArgs e)
		{
			// Clear removes every registered binding, including the error manager and the
			// validation informer.
			this.ControlBindings.Clear();
		}

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TwoFactorAuthCodeView));
			this._footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
			this.RightCommandPanel = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
			this._cancelButton = new Garvanex.Controls.Controls.CscSimpleButton();
			this._codeWrapper = new Garvanex.Controls.UserControls.CscWrapper();
			this.cscTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._submit = new Garvanex.Controls.Controls.CscSimpleButton();
			this._code = new Garvanex.Controls.Controls.CscTextEdit();
			this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
			this._sessionIdWrapper = new Garvanex.Controls.UserControls.CscWrapper();
			this._sessionId = new Garvanex.Controls.Controls.CscTextEdit();
			this.tableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._tryAgain = new Garvanex.Controls.Controls.CscSimpleButton();
			this._expiration = new Garvanex.Controls.Controls.CscLabel();
			this._footer.Panel.SuspendLayout();
			this._footer.SuspendLayout();
			this.RightCommandPanel.SuspendLayout();
			this._codeWrapper.Panel.SuspendLayout();
			this._codeWrapper.SuspendLayout();
			this.cscTableLayoutPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._code.Properties)).BeginInit();
			this._sessionIdWrapper.Panel.SuspendLayout();
			this._sessionIdWrapper.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._sessionId.Properties)).BeginInit();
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
			this.RightCommandPanel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Cancel;
			this.RightCommandPanel.Name = "RightCommandPanel";
			// 
			// _cancelButton
			// 
			resources.ApplyResources(this._cancelButton, "_cancelButton");
			this._cancelButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CancelButton;
			this._cancelButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.BorderedLightGray;
			this._cancelButton.Name = "_cancelButton";
			this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _codeWrapper
			// 
			resources.ApplyResources(this._codeWrapper, "_codeWrapper");
			this._codeWrapper.Name = "_codeWrapper";
			// 
			// _codeWrapper.Panel
			// 
			resources.ApplyResources(this._codeWrapper.Panel, "_codeWrapper.Panel");
			this._codeWrapper.Panel.Controls.Add(this.cscTableLayoutPanel1);
			this._codeWrapper.Panel.Name = "Panel";
			this._codeWrapper.PanelDockStyle = null;
			// 
			// cscTableLayoutPanel1
			// 
			resources.ApplyResources(this.cscTableLayoutPanel1, "cscTableLayoutPanel1");
			this.cscTableLayoutPanel1.Controls.Add(this._submit, 1, 0);
			this.cscTableLayoutPanel1.Controls.Add(this._code, 0, 0);
			this.cscTableLayoutPanel1.Name = "cscTableLayoutPanel1";
			// 
			// _submit
			// 
			resources.ApplyResources(this._submit, "_submit");
			this._submit.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Action;
			this._submit.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.BorderedLightGray;
			this._submit.ImageSize = new System.Drawing.Size(16, 16);
			this._submit.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this._submit.Name = "_submit";
			this._submit.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _code
			// 
			this._code.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SizeToContennt;
			this._code.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.BorderedLightGray_Rounded_UnderlineTextField;
			resources.ApplyResources(this._code, "_code");
			this._code.Name = "_code";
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
			this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.FormHeader | Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.TitleDesciptionVisible;
			this._header.IsFormHeader = true;
			this._header.Name = "_header";
			// 
			// _sessionIdWrapper
			// 
			resources.ApplyResources(this._sessionIdWrapper, "_sessionIdWrapper");
			this._sessionIdWrapper.Name = "_sessionIdWrapper";
			// 
			// _sessionIdWrapper.Panel
			// 
			resources.ApplyResources(this._sessionIdWrapper.Panel, "_sessionIdWrapper.Panel");
			this._sessionIdWrapper.Panel.Controls.Add(this._sessionId);
			this._sessionIdWrapper.Panel.Name = "Panel";
			this._sessionIdWrapper.PanelDockStyle = null;
			// 
			// _sessionId
			// 
			this._sessionId.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SizeToContennt;
			this._sessionId.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.AsLabel;
			resources.ApplyResources(this._sessionId, "_sessionId");
			this._sessionId.Name = "_sessionId";
			this._sessionId.Properties.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("_sessionId.Properties.Appearance.Font")));
			this._sessionId.Properties.Appearance.Options.UseFont = true;
			this._sessionId.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._sessionId.Properties.ReadOnly = true;
			this._sessionId.Properties.UseReadOnlyAppearance = false;
			// 
			// tableLayoutPanel1
			// 
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this._tryAgain, 0, 2);
			this.tableLayoutPanel1.Controls.Add(this._sessionIdWrapper, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this._codeWrapper, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this._expiration, 0, 1);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			// 
			// _tryAgain
			// 
			resources.ApplyResources(this._tryAgain, "_tryAgain");
			this._tryAgain.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Action;
			this._tryAgain.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.BorderedLightGray;
			this._tryAgain.ImageSize = new System.Drawing.Size(16, 16);
			this._tryAgain.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.LeftCenter;
			this._tryAgain.Name = "_tryAgain";
			this._tryAgain.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _expiration
			// 
			resources.ApplyResources(this._expiration, "_expiration");
			this._expiration.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Additional;
			this._expiration.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.AsLabel;
			this._expiration.Name = "_expiration";
			// 
			// TwoFactorAuthCodeView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this._footer);
			this.Controls.Add(this._header);
			this.Name = "TwoFactorAuthCodeView";
			this._footer.Panel.ResumeLayout(false);
			this._footer.Panel.PerformLayout();
			this._footer.ResumeLayout(false);
			this._footer.PerformLayout();
			this.RightCommandPanel.ResumeLayout(false);
			this.RightCommandPanel.PerformLayout();
			this._codeWrapper.Panel.ResumeLayout(false);
			this._codeWrapper.Panel.PerformLayout();
			this._codeWrapper.ResumeLayout(false);
			this._codeWrapper.PerformLayout();
			this.cscTableLayoutPanel1.ResumeLayout(false);
			this.cscTableLayoutPanel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._code.Properties)).EndInit();
			this._sessionIdWrapper.Panel.ResumeLayout(false);
			this._sessionIdWrapper.ResumeLayout(false);
			this._sessionIdWrapper.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._sessionId.Properties)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private System.ComponentModel.IContainer components;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel tableLayoutPanel1;
		private Controls.UserControls.CscViewFooterControl _footer;
		protected Controls.Layouts.CscFlowLayoutPanel RightCommandPanel;
		protected Controls.Controls.CscSimpleButton _cancelButton;
		/// <summary>
		/// Holds both the code box and the submit button, so hiding it hides both of them.
		/// </summary>
		private Controls.UserControls.CscWrapper _codeWrapper;
		private Controls.Layouts.CscTableLayoutPanel cscTableLayoutPanel1;
		protected Controls.Controls.CscSimpleButton _submit;
		private Controls.UserControls.CscViewHeaderControl _header;
		private Controls.UserControls.CscWrapper _sessionIdWrapper;
		private Controls.Controls.CscTextEdit _sessionId;
		private Controls.Controls.CscTextEdit _code;
		private Controls.Controls.CscLabel _expiration;
		protected Controls.Controls.CscSimpleButton _tryAgain;
	}
}
