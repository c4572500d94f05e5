/*
 * Form with a single title box for a server storage resource. When ViewModelBinding fires, the
 * box's Text is bound to the ServerStorageDetailViewModel's Title. The box's caption is stored
 * under "Title" in the model's FieldNames. An error manager fed by the same model is then
 * registered.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.ServerStorage
{
	public class ServerStorageDetailView : Csc.Views.DetailView
	{
		#region Private Members

		private IContainer components = null;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
		private Garvanex.Controls.UserControls.CscTextBox _title;

		#endregion Private Members

		#region Constructor

		public ServerStorageDetailView()
		{
			this.InitializeComponent();
			this.ViewModelBinding += this.ServerStorageDetailView_ViewModelBinding;
		}

		#endregion Constructor

		#region Event Binding

		private void ServerStorageDetailView_ViewModelBinding(object sender, EventArgs e)
		{
			// An explicit cast, so a view model of another type throws InvalidCastException before
			// any binding is added.
			var model = (ServerStorageDetailViewModel)ViewModel;

			this.ControlBindings.AddBinding(_title.TextEdit, x => x.Text, model, x => x.Title);
			// The caption is read after InitializeComponent has applied the form resources to the
			// box.
			model.FieldNames["Title"] = this._title.Caption;
			this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ServerStorageDetailView));
			this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._title = new Garvanex.Controls.UserControls.CscTextBox();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.Controls.Add(this._title, 0, 0);
			this._table.LineColor = System.Drawing.Color.Empty;
			this._table.LineWidth = 0F;
			this._table.Name = "_table";
			// 
			// _title
			// 
			resources.ApplyResources(this._title, "_title");
			this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._title.Name = "_title";
			// 
			// ServerStorageDetailView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._table);
			this.Name = "ServerStorageDetailView";
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Windows Form Designer generated code
	}
}
