/*
 * Shows three ONVIF option check boxes for a device and binds each box's EditValue to a nullable
 * flag of OnvifPageViewModel. The constructor builds the controls and then waits for the
 * ViewModelBinding event, so the bindings and the error manager are created only once a view model
 * has been set.
 */
using System;
using DevExpress.XtraEditors;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Device
{
	public class OnvifPageView : DetailView
	{
		private System.ComponentModel.IContainer components;
		private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
		private Garvanex.Controls.UserControls.CscCheckBox _disableCache;
		private Garvanex.Controls.UserControls.CscCheckBox _useLegacyAuthentication;
		private Garvanex.Controls.UserControls.CscCheckBox _preferMedia1;

		public OnvifPageView()
		{
			this.InitializeComponent();
			this.ViewModelBinding += this.OnViewModelBinding;
		}

		private void OnViewModelBinding(object sender, EventArgs e)
		{
			// This is a direct cast, so a view model of any other type throws InvalidCastException
			// here.
			OnvifPageViewModel viewModel = (OnvifPageViewModel) this.ViewModel;

			this.ControlBindings.Register(
				new Garvanex.Controls.Helpers.DxPropertyErrorManager(this)
				{
					DataSource = base.ViewModel,
				});

			this.ControlBindings.AddBinding(
				this._useLegacyAuthentication.CheckEdit, 
				x => x.EditValue, 
				viewModel, 
				x => x.UseLegacyAuthentication);

			this.ControlBindings.AddBinding(
				this._disableCache.CheckEdit,
				x => x.EditValue, 
				viewModel, 
				x => x.DisableCache);
			
			// The box named _preferMedia1 sits in row 1, between the legacy-authentication and
			// cache boxes, and drives PreferVersion1Services.
			this.ControlBindings.AddBinding(
				this._preferMedia1.CheckEdit,
				x => x.EditValue, 
				viewModel, 
				x => x.PreferVersion1Services);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OnvifPageView));
			this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._preferMedia1 = new Garvanex.Controls.UserControls.CscCheckBox();
			this._disableCache = new Garvanex.Controls.UserControls.CscCheckBox();
			this._useLegacyAuthentication = new Garvanex.Controls.UserControls.CscCheckBox();
			this._table.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this._preferMedia1.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._disableCache.CheckEditProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this._useLegacyAuthentication.CheckEditProperties)).BeginInit();
			this.SuspendLayout();
			// 
			// _table
			// 
			resources.ApplyResources(this._table, "_table");
			this._table.Controls.Add(this._preferMedia1, 0, 1);
			this._table.Controls.Add(this._disableCache, 0, 2);
			this._table.Controls.Add(this._useLegacyAuthentication, 0, 0);
			this._table.LineColor = System.Drawing.Color.Empty;
			this._table.LineWidth = 0F;
			this._table.Name = "_table";
			// 
			// _preferMedia1
			// 
			this._preferMedia1.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_preferMedia1.Appearance.BackColor")));
			this._preferMedia1.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._preferMedia1, "_preferMedia1");
			this._preferMedia1.Checked = false;
			this._preferMedia1.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_preferMedia1.CheckEditProperties.AutoHeight")));
			this._preferMedia1.CheckEditProperties.AutoWidth = true;
			this._preferMedia1.CheckEditProperties.Caption = resources.GetString("_preferMedia1.CheckEditProperties.Caption");
			this._preferMedia1.CheckEditProperties.FullFocusRect = true;
			this._preferMedia1.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._preferMedia1.IsDescriptionVisible = true;
			this._preferMedia1.Name = "_preferMedia1";
			// 
			// _disableCache
			// 
			this._disableCache.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_disableCache.Appearance.BackColor")));
			this._disableCache.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._disableCache, "_disableCache");
			this._disableCache.Checked = false;
			this._disableCache.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_disableCache.CheckEditProperties.AutoHeight")));
			this._disableCache.CheckEditProperties.AutoWidth = true;
			this._disableCache.CheckEditProperties.Caption = resources.GetString("_disableCache.CheckEditProperties.Caption");
			this._disableCache.CheckEditProperties.FullFocusRect = true;
			this._disableCache.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._disableCache.IsDescriptionVisible = true;
			this._disableCache.Name = "_disableCache";
			// 
			// _useLegacyAuthentication
			// 
			this._useLegacyAuthentication.Appearance.BackColor = ((System.Drawing.Color)(resources.GetObject("_useLegacyAuthentication.Appearance.BackColor")));
			this._useLegacyAuthentication.Appearance.Options.UseBackColor = true;
			resources.ApplyResources(this._useLegacyAuthentication, "_useLegacyAuthentication");
			this._useLegacyAuthentication.Checked = false;
			this._useLegacyAuthentication.CheckEditProperties.AutoHeight = ((bool)(resources.GetObject("_useLegacyAuthentication.CheckEditProperties.AutoHeight")));
			this._useLegacyAuthentication.CheckEditProperties.AutoWidth = true;
			this._useLegacyAuthentication.CheckEditProperties.Caption = resources.GetString("_useLegacyAuthentication.CheckEditProperties.Caption");
			this._useLegacyAuthentication.CheckEditProperties.FullFocusRect = true;
			this._useLegacyAuthentication.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(-2));
			this._useLegacyAuthentication.IsDescriptionVisible = true;
			this._useLegacyAuthentication.Name = "_useLegacyAuthentication";
			// 
			// OnvifPageView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._table);
			this.Name = "OnvifPageView";
			this._table.ResumeLayout(false);
			this._table.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this._preferMedia1.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._disableCache.CheckEditProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this._useLegacyAuthentication.CheckEditProperties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
