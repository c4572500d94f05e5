/*
 * Form for a user button's title and icon. The designer code places a title box and an icon box in
 * a table. When ViewModelBinding fires, the title text is bound to Title and IconId is shown one
 * way as an image. The icon box's button runs SelectIconCommand, and an error manager reports the
 * model's validation errors.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using static Garvanex.Controls.UiGlobals;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.DetailViews.UserButton
{
	public class UserButtonDetailView : Csc.Views.DetailView
	{
		#region Private Members

		private IContainer components = null;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
		private Garvanex.Controls.UserControls.CscIconBox _icon;
		private Garvanex.Controls.UserControls.CscTextBox _title;

		#endregion Private Members

		#region Constructor

		public UserButtonDetailView()
		{
			this.InitializeComponent();
			this.ViewModelBinding += this.OnViewModelBinding;
		}

		#endregion Constructor

		#region Event Binding

		private void OnViewModelBinding(object sender, EventArgs e)
		{
			// UserButtonDetailViewModel declares no members, so Title, IconId and
			// SelectIconCommand are inherited from ResourceDetailPageViewModel.
			var model = (UserButtonDetailViewModel) ViewModel;

			this.ControlBindings.AddBinding(_title.TextEdit, x => x.Text, model, x => x.Title);
			// The converter looks IconId up in BitmapCache. A null id and an id missing from the
			// cache both give a null image, so the icon is left empty instead of failing.
			this.ControlBindings.AddOneWayBinding(_icon.CscIconTextEditButton.IconTextEdit, x => x.Image, model, x => x.IconId, x => x != null ? BitmapCache.TryGetValue(x, out var image) ? image : null : null) ;
			this.ControlBindings.AddCommandBinding(_icon.CscIconTextEditButton.SimpleButton, model.SelectIconCommand, BindingOptions.UseInitialDisabledState);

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserButtonDetailView));
			this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._icon = new Garvanex.Controls.UserControls.CscIconBox();
			this._title = new Garvanex.Controls.UserControls.CscTextBox();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.Controls.Add(this._icon, 0, 1);
			this._table.Controls.Add(this._title, 0, 0);
			this._table.LineColor = System.Drawing.Color.Empty;
			this._table.LineWidth = 0F;
			this._table.Name = "_table";
			// 
			// _icon
			// 
			resources.ApplyResources(this._icon, "_icon");
			this._icon.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._icon.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._icon.IsButtonVisible = true;
			this._icon.Name = "_icon";
			// 
			// _title
			// 
			resources.ApplyResources(this._title, "_title");
			this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._title.Name = "_title";
			// 
			// UserButtonDetailView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._table);
			this.Name = "UserButtonDetailView";
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Windows Form Designer generated code
	}
}
