/*
 * Lays out the local server page in a table inside a scrollable panel under a header. The table
 * holds register and unregister buttons, a cloud URL box, a token button, a read-only token memo
 * and a status label. BindViewModel links these to LocalServerSettingsPageViewModel: token and
 * status flow one way, the URL both ways, and the buttons to commands. The token memo and the
 * token button swap visibility. UnbindViewModel clears every binding.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.TableViews;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.MainView.CloudConnector
{
	/// <summary>
	/// Represents the main view of the local cloud connector settings page.
	/// </summary>
	public class LocalServerSettingsPageView : Controls.Controls.CscXtraView
	{
		#region Fields

		/// <summary>
		/// The required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Controls.UserControls.CscViewHeaderControl _header;
		private Controls.Layouts.CscTableLayoutPanel _table;
		private Controls.Controls.CscScrollableControl _scrollable;
		private Controls.Controls.CscSimpleButton _registerServer;
		private Controls.Controls.CscSimpleButton _unRegisterServer;
		private Controls.UserControls.CscTextBox _cloudUrl;
		private Controls.Controls.CscLabel _serverStatus;
		private Controls.Controls.CscSimpleButton _getClientToken;
		/// <summary>
		/// Read-only memo, three lines high, that shows the client token once one is available.
		/// </summary>
		private Controls.UserControls.CscMemoBox _clientDefaultToken;

		#endregion Fields

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the <see cref="LocalServerSettingsPageView"/> class.
		/// </summary>
		public LocalServerSettingsPageView()
		{
			InitializeComponent();
			// ViewModelType names the view model this view expects, the same type BindViewModel
			// casts to.
			ViewModelType = typeof(LocalServerSettingsPageViewModel);
		}

		#endregion Constructors


		#region Protected methods

		/// <summary>
		/// Creates the bindings for this class.
		/// </summary>
		protected override void BindViewModel()
		{
			var viewModel = (LocalServerSettingsPageViewModel)ViewModel;
			ControlBindings.AddOneWayBinding<CscMemoEdit, object, LocalServerSettingsPageViewModel, string>(
				_clientDefaultToken.MemoEdit,
				x => x.EditValue,
				viewModel,
				x => x.ClientToken);

			// OnPropertyChanged pushes each edit to CloudUrl as it is typed, not on leaving the
			// box.
			ControlBindings.AddBinding<CscTextEdit, object, LocalServerSettingsPageViewModel, string>(
				_cloudUrl.TextEdit,
				x => x.EditValue,
				viewModel,
				x => x.CloudUrl, null, null,
				DataSourceUpdateMode.OnPropertyChanged, false);
			ControlBindings.AddOneWayBinding<CscLabel, string, LocalServerSettingsPageViewModel, string>(
				_serverStatus,
				x => x.Text,
				viewModel,
				x => x.ServerStatus);
			// The URL box is visible only when the AccessCloud feature check passes, evaluated
			// once at bind time.
			_cloudUrl.Visible = new FeatureRestriction(Csc.Data.Feature.AccessCloud).CheckAccess();
					
			ControlBindings.AddCommandBinding<CscSimpleButton, LocalServerSettingsPageViewModel, ICommand>(
					_registerServer, viewModel, x => x.RegisterServerCommand);
			ControlBindings.AddCommandBinding<CscSimpleButton, LocalServerSettingsPageViewModel, ICommand>(
				_unRegisterServer, viewModel, x => x.UnRegisterServerCommand);

			ControlBindings.AddCommandBinding<CscSimpleButton, LocalServerSettingsPageViewModel, ICommand>(
				_getClientToken, viewModel, x => x.ViewDefaultTokenCommand);

			// While ClientToken is null only the button shows; once a token arrives the memo
			// replaces it.
			ControlBindings.AddActionBinding<LocalServerSettingsPageView, LocalServerSettingsPageViewModel, string>(this, viewModel, x => x.ClientToken,
				(view, model) =>
				{
					_clientDefaultToken.Visible = model.ClientToken != null;
					_getClientToken.Visible = model.ClientToken == null;
				});

			// Surfaces the view model's validation errors on the controls.
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });
			// Maps the CloudUrl property to the box caption, so errors name the field as the user
			// sees it.
			viewModel.FieldNames[nameof(viewModel.CloudUrl)] = _cloudUrl.Caption;
		}

		/// <summary>
		/// Removes the bindings for this class.
		/// </summary>
		protected override void UnbindViewModel()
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
			// Only the designer container is disposed here; the base class handles the rest.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#endregion Protected methods

		#region Private methods

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LocalServerSettingsPageView));
			this._header = new Controls.UserControls.CscViewHeaderControl();
			this._table = new Controls.Layouts.CscTableLayoutPanel();
			this._clientDefaultToken = new Controls.UserControls.CscMemoBox();
			this._cloudUrl = new Controls.UserControls.CscTextBox();
			this._unRegisterServer = new Controls.Controls.CscSimpleButton();
			this._registerServer = new Controls.Controls.CscSimpleButton();
			this._serverStatus = new Controls.Controls.CscLabel();
			this._getClientToken = new Controls.Controls.CscSimpleButton();
			this._scrollable = new Controls.Controls.CscScrollableControl();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._clientDefaultToken.MemoEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._cloudUrl.TextEditProperties)).BeginInit();
			this._scrollable.Panel.SuspendLayout();
			this._scrollable.SuspendLayout();
			this.SuspendLayout();
			// 
			// _header
			// 
			resources.ApplyResources(this._header, "_header");
			resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
			this._header.ControlPanel.Name = "Panel";
			this._header.DrawLine = true;
			this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.FormHeader;
			this._header.IsFormHeader = true;
			this._header.Name = "_header";
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.Controls.Add(this._clientDefaultToken, 0, 3);
			this._table.Controls.Add(this._cloudUrl, 0, 2);
			this._table.Controls.Add(this._unRegisterServer, 0, 1);
			this._table.Controls.Add(this._registerServer, 0, 0);
			this._table.Controls.Add(this._serverStatus, 0, 5);
			this._table.Controls.Add(this._getClientToken, 0, 4);
			this._table.Name = "_table";
			// 
			// _clientDefaultToken
			// 
			resources.ApplyResources(this._clientDefaultToken, "_clientDefaultToken");
			this._clientDefaultToken.EditMaximumSize = new System.Drawing.Size(0, 0);
			this._clientDefaultToken.MemoEditProperties.PreferredHeightLinesCount = 3;
			this._clientDefaultToken.MemoEditProperties.ReadOnly = true;
			this._clientDefaultToken.Name = "_clientDefaultToken";
			// 
			// _cloudUrl
			// 
			resources.ApplyResources(this._cloudUrl, "_cloudUrl");
			this._cloudUrl.Cursor = System.Windows.Forms.Cursors.Default;
			this._cloudUrl.EditMaximumSize = new System.Drawing.Size(380, 0);
			this._cloudUrl.Name = "_cloudUrl";
			// 
			// _unRegisterServer
			// 
			resources.ApplyResources(this._unRegisterServer, "_unRegisterServer");
			this._unRegisterServer.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
			this._unRegisterServer.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Alert;
			this._unRegisterServer.Name = "_unRegisterServer";
			// 
			// _registerServer
			// 
			resources.ApplyResources(this._registerServer, "_registerServer");
			this._registerServer.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
			this._registerServer.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Alert;
			this._registerServer.Name = "_registerServer";
			// 
			// _serverStatus
			// 
			this._serverStatus.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.TextLabel;
			this._serverStatus.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.MissingField;
			resources.ApplyResources(this._serverStatus, "_serverStatus");
			this._serverStatus.Name = "_serverStatus";
			// 
			// _getClientToken
			// 
			resources.ApplyResources(this._getClientToken, "_getClientToken");
			this._getClientToken.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CommandButton;
			this._getClientToken.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Alert;
			this._getClientToken.Name = "_getClientToken";
			// 
			// _scrollable
			// 
			this._scrollable.BackColor = System.Drawing.Color.Transparent;
			this._scrollable.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
			resources.ApplyResources(this._scrollable, "_scrollable");
			this._scrollable.Name = "_scrollable";
			this._scrollable.Panel.Controls.Add(this._table);
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._scrollable);
			this.Controls.Add(this._header);
			this.Name = "LocalServerSettingsPageView";
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._clientDefaultToken.MemoEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._cloudUrl.TextEditProperties)).EndInit();
			this._scrollable.Panel.ResumeLayout(false);
			this._scrollable.Panel.PerformLayout();
			this._scrollable.ResumeLayout(false);
			this._scrollable.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		#endregion Private methods
	}
}
