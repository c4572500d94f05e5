/*
 * Form for editing a network's title, local mask and public address. The designer code places
 * three text boxes in a table. When ViewModelBinding fires, each box's edit value is bound to the
 * matching NetworkDetailViewModel property. An error manager is then registered that shows that
 * model's validation errors beside the controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Network
{
	public class NetworkDetailView : Csc.Views.DetailView
	{
		#region Private Members

		private IContainer components = null;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel _innerTableLayoutPanel;
		private Garvanex.Controls.UserControls.CscTextBox _title;
		private Garvanex.Controls.UserControls.CscTextBox _localMask;
		private Garvanex.Controls.UserControls.CscTextBox _publicIp;

		#endregion Private Members

		#region Constructor

		public NetworkDetailView()
		{
			this.InitializeComponent();
			this.ViewModelBinding += this.OnViewModelBinding;
		}

		#endregion Constructor

		#region Event Binding

		private void OnViewModelBinding(object sender, EventArgs e)
		{
			// An explicit cast, so a view model of any other type throws InvalidCastException
			// here. NetworkView's generator supplies the right type.
			var model = (NetworkDetailViewModel)this.ViewModel;

			this.ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, model, x => x.Title);
			this.ControlBindings.AddBinding(_localMask.TextEdit, x => x.EditValue, model, x => x.LocalMask);
			this.ControlBindings.AddBinding(_publicIp.TextEdit, x => x.EditValue, model, x => x.PublicIp);

			// The error manager reads from the same view model the three bindings use.
			this.ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = this.ViewModel});
		}

		#endregion Event Binding

		#region IDisposable

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}

			base.Dispose(disposing);
		}

		#endregion IDisposable

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NetworkDetailView));
			this._innerTableLayoutPanel = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._localMask = new Garvanex.Controls.UserControls.CscTextBox();
			this._publicIp = new Garvanex.Controls.UserControls.CscTextBox();
			this._title = new Garvanex.Controls.UserControls.CscTextBox();
			this._innerTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._localMask.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._publicIp.TextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// _innerTableLayoutPanel
			// 
			resources.ApplyResources(this._innerTableLayoutPanel, "_innerTableLayoutPanel");
			this._innerTableLayoutPanel.Controls.Add(this._localMask, 0, 1);
			this._innerTableLayoutPanel.Controls.Add(this._publicIp, 0, 1);
			this._innerTableLayoutPanel.Controls.Add(this._title, 0, 0);
			this._innerTableLayoutPanel.LineColor = System.Drawing.Color.Empty;
			this._innerTableLayoutPanel.LineWidth = 0F;
			this._innerTableLayoutPanel.Name = "_innerTableLayoutPanel";
			// 
			// _localMask
			// 
			resources.ApplyResources(this._localMask, "_localMask");
			this._localMask.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._localMask.Name = "_localMask";
			// 
			// _publicIp
			// 
			resources.ApplyResources(this._publicIp, "_publicIp");
			this._publicIp.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._publicIp.Name = "_publicIp";
			// 
			// _title
			// 
			resources.ApplyResources(this._title, "_title");
			this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._title.Name = "_title";
			// 
			// NetworkDetailView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._innerTableLayoutPanel);
			this.Name = "NetworkDetailView";
			this._innerTableLayoutPanel.ResumeLayout(false);
			this._innerTableLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._localMask.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._publicIp.TextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion Windows Form Designer generated code
	}
}
