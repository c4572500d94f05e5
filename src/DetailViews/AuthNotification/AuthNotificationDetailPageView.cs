/*
 * Edit page for an email auth notification: the title is edited in a text box, and the mail
 * provider is shown read-only and picked through a button. The constructor only builds the
 * controls and subscribes to ViewModelBinding. All wiring to AuthNotificationDetailViewModel
 * happens in that handler, once a view model is available. Bound captions are copied into the view
 * model's FieldNames, and an error manager is registered last so validation errors appear against
 * these controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Views.Common;
using Garvanex.Controls;
using Csc.Infrastructure.Utililities;


namespace Garvanex.Shell.Views.DetailViews.AuthNotification
{
	/// <summary>
	/// Represents auth notification detail view.
	/// </summary>
	public class AuthNotificationDetailPageView : DetailPageView
	{
		#region Fields

		/// <summary>
		/// Component designer variable.
		/// </summary>
		private IContainer components = null;
		private Controls.Controls.CscScrollableControl _container;
		private Controls.Layouts.CscTableLayoutPanel _table;
		private CscTextBox _title;
		private CscIconEditBox _mailServer;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="AuthNotificationDetailPageView"/>.
		/// </summary>
		public AuthNotificationDetailPageView()
		{
			InitializeComponent();

			// The base class uses this to know which view model the page expects. The cast in
			// OnViewModelBinding throws if the supplied view model is of another type.
			ViewModelType = typeof(AuthNotificationDetailViewModel);

			ViewModelBinding += OnViewModelBinding;
		}

		private void OnViewModelBinding(object sender, EventArgs e)
		{
			var vm = (AuthNotificationDetailViewModel)ViewModel;

			// OnPropertyChanged pushes every edit into Title straight away. Validation and change
			// tracking therefore react while the user types, not only when focus leaves the box.
			ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, vm, x => x.Title, null, null,
							DataSourceUpdateMode.OnPropertyChanged);

			// This binding is one-way because the box is read-only; ProviderResourceId changes
			// only through the select command. Id 0 means nothing is selected and shows
			// Resources.None. Any other id, say 42, is displayed through the resource display-name
			// formatter.
			ControlBindings.AddOneWayBinding(_mailServer.CscIconTextEditButton.IconTextEdit, x => x.EditValue, vm, x => x.ProviderResourceId,
				x => x == 0 ? Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));

			// The icon type is looked up for the id in the current session's data cache and shown
			// at 16 pixels. Id 0 clears the image.
			ControlBindings.AddOneWayNotifyPropertyChangedBinding(_mailServer.CscIconTextEditButton.IconTextEdit, x => x.Image, vm,
				x => x.ProviderResourceId,
				x => x == 0
					? null
					: ImageHelper.GetImage16(
						CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)));

			ControlBindings.AddCommandBinding(_mailServer.CscIconTextEditButton.SimpleButton, vm.SelectServerIdCommand);


			// The keys are the property names the view model's validation rules are registered on.
			// They map each property to the caption shown on screen.
			vm.FieldNames["Title"] = _title.Caption;
			vm.FieldNames["ProviderResourceId"] = _mailServer.Caption;

			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
		}

		#endregion Constructors

		#region Methods

		#region Component Designer generated code

		/// <summary>
		/// Releases unmanaged resources and optionally releases managed resources.
		/// </summary>
		/// <param name="disposing">True to dispose managed resources.</param>
		protected override void Dispose(bool disposing)
		{
			// components is only disposed when called from Dispose(), not from a finalizer.
			if (disposing && (components != null)) components.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthNotificationDetailPageView));
			this._container = new Garvanex.Controls.Controls.CscScrollableControl();
			this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._mailServer = new Garvanex.Controls.UserControls.CscIconEditBox();
			this._title = new Garvanex.Controls.UserControls.CscTextBox();
			this._container.Panel.SuspendLayout();
			this._container.SuspendLayout();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._mailServer.IconTextEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// Header.ControlPanel
			// 
			resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
			// 
			// Header
			// 
			resources.ApplyResources(this.Header, "Header");
			// 
			// _container
			// 
			this._container.BackColor = System.Drawing.Color.Transparent;
			this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
			resources.ApplyResources(this._container, "_container");
			this._container.Name = "_container";
			// 
			// _container.Panel
			// 
			this._container.Panel.Controls.Add(this._table);
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.BackColor = System.Drawing.Color.Transparent;
			this._table.Controls.Add(this._mailServer, 0, 1);
			this._table.Controls.Add(this._title, 0, 0);
			this._table.Name = "_table";
			// 
			// _mailServer
			// 
			resources.ApplyResources(this._mailServer, "_mailServer");
			this._mailServer.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._mailServer.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
			this._mailServer.IconTextEditProperties.Image = null;
			this._mailServer.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
			this._mailServer.IconTextEditProperties.ReadOnly = true;
			this._mailServer.IsButtonVisible = true;
			this._mailServer.Name = "_mailServer";
			// 
			// _title
			// 
			resources.ApplyResources(this._title, "_title");
			this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._title.Name = "_title";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._container);
			this.Name = "AuthNotificationrDetailPageView";
			this.Controls.SetChildIndex(this.Header, 0);
			this.Controls.SetChildIndex(this._container, 0);
			this._container.Panel.ResumeLayout(false);
			this._container.Panel.PerformLayout();
			this._container.ResumeLayout(false);
			this._container.PerformLayout();
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._mailServer.IconTextEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Component Designer generated code

		#endregion Methods
	}
}
