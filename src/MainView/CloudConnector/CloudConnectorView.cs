using Garvanex.Controls.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.MainView.CloudConnector
{
	public class CloudConnectorView : MultiPageDialogView
	{
		#region Fields

		/// <summary>
		/// The required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion Fields


		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="CloudConnectorView"/> class.
		/// </summary>
		public CloudConnectorView()
		{
			InitializeComponent();
			// The buttons reuse the settings dialog's resource texts.
			_okButton.Text = Resources.SettingsView_OkButtonText;
			_cancelButton.Text = Resources.SettingsView_CancelButtonText;
			// Bindings are registered on every bind and all cleared on unbind, so rebinding never
			// stacks informers.
			ViewModelBinding += SettingsView_ViewModelBinding;
			ViewModelUnbinding += SettingsView_ViewModelUnbinding;
		}

		#endregion Constructors


		#region Private methods

		private void SettingsView_ViewModelBinding(object sender, EventArgs e)
		{
			// Shows validation errors for the whole dialog view model, not for one page.
			ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });
		}

		private void SettingsView_ViewModelUnbinding(object sender, EventArgs e)
		{
			// Clear control bindings.
			ControlBindings.Clear();
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">A value indicating whether managed resources should be disposed.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();

			// 
			// LeftCommandPanel
			// 
			this.LeftCommandPanel.Size = new Size(830, 60);
			// 
			// SettingsView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "SettingsView";
			this.Size = new Size(1080, 600);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Private methods
	}
}
