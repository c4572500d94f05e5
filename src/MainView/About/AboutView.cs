using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Controls.UserControls;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace Garvanex.Shell.Views.MainView.About
{
    public class AboutView : CscXtraView, IDialogView
	{
		private IContainer components;
		private CscPanel _bottomPanel;
		private CscViewHeaderControl _header;
		private CscPanel _panel;
		private CscTableLayoutPanel _table;
		private CscLabel _program;
		private CscLabel _version;
		private CscLabel _license;
		private CscSimpleButton _manageLicense;
		private CscLabel _copyright;
		private CscLabel _legal;
		private CscViewFooterControl _footer;
		protected internal CscTableLayoutPanel _bottomTableLayout;
		protected CscFlowLayoutPanel RightCommandPanel;
		protected CscSimpleButton _ok;

		public AboutView()
		{
			InitializeComponent();
			// The handler below casts ViewModel to AboutViewModel, so that cast relies on this
			// type.
			ViewModelType = typeof(AboutViewModel);

			// Bindings are made in this handler rather than here because they read the ViewModel
			// property.
			ViewModelBinding += AboutView_ViewModelBinding;
		}

		IDialogViewModel IDialogView.DialogViewModel
		{
			get { return (IDialogViewModel)ViewModel; }
		}

		public IButtonControl AcceptButton
		{
			get { return _ok; }
		}

		/// <summary>
		/// The same OK button is returned as both accept and cancel button, so Enter and Escape
		/// both act on it.
		/// </summary>
		public IButtonControl CancelButton
		{
			get { return _ok; }
		}

		/// <summary>
		/// All label bindings are one way, so the view only displays the strings and never writes
		/// them back.
		/// </summary>
		private void AboutView_ViewModelBinding(object sender, EventArgs e)
		{
			var viewModel = (AboutViewModel)ViewModel;
			ControlBindings.AddOneWayBinding(_program, x => x.Text, viewModel, x => x.Program);
			ControlBindings.AddOneWayBinding(_version, x => x.Text, viewModel, x => x.Version);
			ControlBindings.AddOneWayBinding(_license, x => x.Text, viewModel, x => x.License);
			ControlBindings.AddOneWayBinding(_copyright, x => x.Text, viewModel, x => x.Copyright);
			ControlBindings.AddOneWayBinding(_legal, x => x.Text, viewModel, x => x.Legal);
			ControlBindings.AddCommandBinding(_manageLicense, viewModel.ManageLicenseCommand, BindingOptions.NoRefreshCommand);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(AboutView));
			_footer = new CscViewFooterControl();
			_bottomTableLayout = new CscTableLayoutPanel();
			RightCommandPanel = new CscFlowLayoutPanel();
			_ok = new CscSimpleButton();
			_header = new CscViewHeaderControl();
			_bottomPanel = new CscPanel();
			_panel = new CscPanel();
			_table = new CscTableLayoutPanel();
			_program = new CscLabel();
			_version = new CscLabel();
			_license = new CscLabel();
			_manageLicense = new CscSimpleButton();
			_copyright = new CscLabel();
			_legal = new CscLabel();
			_footer.Panel.SuspendLayout();
			_footer.SuspendLayout();
			_bottomTableLayout.SuspendLayout();
			RightCommandPanel.SuspendLayout();
			((ISupportInitialize)_bottomPanel).BeginInit();
			((ISupportInitialize)_panel).BeginInit();
			_panel.SuspendLayout();
			_table.SuspendLayout();
			SuspendLayout();
			// 
			// _footer
			// 
			resources.ApplyResources(_footer, "_footer");
			_footer.Name = "_footer";
			// 
			// _footer.Panel
			// 
			resources.ApplyResources(_footer.Panel, "_footer.Panel");
			_footer.Panel.BackColor = Color.WhiteSmoke;
			_footer.Panel.Controls.Add(_bottomTableLayout);
			_footer.Panel.Name = "Panel";
			// 
			// _bottomTableLayout
			// 
			resources.ApplyResources(_bottomTableLayout, "_bottomTableLayout");
			_bottomTableLayout.BackColor = Color.Transparent;
			_bottomTableLayout.Controls.Add(RightCommandPanel, 1, 0);
			_bottomTableLayout.LineColor = Color.Empty;
			_bottomTableLayout.LineWidth = 0F;
			_bottomTableLayout.Name = "_bottomTableLayout";
			// 
			// RightCommandPanel
			// 
			resources.ApplyResources(RightCommandPanel, "RightCommandPanel");
			RightCommandPanel.Controls.Add(_ok);
			RightCommandPanel.CscControlProperties.ControlStyle = ControlStyleKind.CommandPanel;
			RightCommandPanel.Name = "RightCommandPanel";
			// 
			// _ok
			// 
			resources.ApplyResources(_ok, "_ok");
			_ok.CscControlProperties.ControlStyle = ControlStyleKind.DialogButton;
			_ok.CscControlProperties.UiStyleConrtollerStyle = Style.Button;
			_ok.Name = "_ok";
			_ok.ShowFocusRectangle = DefaultBoolean.True;
			// 
			// _header
			// 
			resources.ApplyResources(_header, "_header");
			// 
			// _header.Panel
			// 
			resources.ApplyResources(_header.ControlPanel, "_header.Panel");
			_header.ControlPanel.Name = "Panel";
			_header.DrawLine = true;
			_header.HeaderMode = CscViewHeaderControl.ViewHeaderControlMode.Info;
			_header.IsFormHeader = true;
			_header.Name = "_header";
			// 
			// _bottomPanel
			// 
			resources.ApplyResources(_bottomPanel, "_bottomPanel");
			_bottomPanel.BorderStyle = BorderStyles.NoBorder;
			_bottomPanel.ContentImageOffset = new Point(0, 0);
			_bottomPanel.Name = "_bottomPanel";
			// 
			// _panel
			// 
			resources.ApplyResources(_panel, "_panel");
			_panel.BorderStyle = BorderStyles.NoBorder;
			_panel.ContentImage = Images.bg_150_info;
			_panel.ContentImageAlignment = ContentAlignment.TopLeft;
			_panel.ContentImageOffset = new Point(-25, 15);
			_panel.Controls.Add(_table);
			_panel.Name = "_panel";
			// 
			// _table
			// 
			resources.ApplyResources(_table, "_table");
			_table.BackColor = Color.Transparent;
			_table.Controls.Add(_program, 1, 1);
			_table.Controls.Add(_version, 1, 2);
			_table.Controls.Add(_license, 1, 3);
			_table.Controls.Add(_manageLicense, 1, 4);
			_table.Controls.Add(_copyright, 1, 5);
			_table.Controls.Add(_legal, 1, 6);
			_table.LineColor = Color.Empty;
			_table.LineWidth = 0F;
			_table.Name = "_table";
			// 
			// _program
			// 
			_program.AllowHtmlString = true;
			resources.ApplyResources(_program, "_program");
			_program.CscControlProperties.ControlStyle = ControlStyleKind.Title;
			_program.CscControlProperties.UiStyleConrtollerStyle = Style.Title;
			_program.Cursor = Cursors.Default;
			_program.Name = "_program";
			// 
			// _version
			// 
			_version.AllowHtmlString = true;
			resources.ApplyResources(_version, "_version");
			_version.CscControlProperties.ControlStyle = ControlStyleKind.Text;
			_version.CscControlProperties.UiStyleConrtollerStyle = Style.Default;
			_version.IsCopyTextAllowed = true;
			_version.Name = "_version";
			_version.ShowPopupMenu = true;
			// 
			// _license
			// 
			_license.AllowHtmlString = true;
			resources.ApplyResources(_license, "_license");
			_license.CscControlProperties.ControlStyle = ControlStyleKind.Text;
			_license.CscControlProperties.UiStyleConrtollerStyle = Style.Default;
			_license.Name = "_license";
			_license.OpenHyperlinks = true;
			// 
			// _manageLicense
			// 
			resources.ApplyResources(_manageLicense, "_manageLicense");
			_manageLicense.CscControlProperties.ControlStyle = ControlStyleKind.LinkButton;
			_manageLicense.CscControlProperties.UiStyleConrtollerStyle = Style.Button;
			_manageLicense.Name = "_manageLicense";
			// 
			// _copyright
			// 
			_copyright.AllowHtmlString = true;
			resources.ApplyResources(_copyright, "_copyright");
			_copyright.CscControlProperties.ControlStyle = ControlStyleKind.Text;
			_copyright.CscControlProperties.UiStyleConrtollerStyle = Style.Hint;
			_copyright.Name = "_copyright";
			// 
			// _legal
			// 
			_legal.AllowHtmlString = true;
			resources.ApplyResources(_legal, "_legal");
			_legal.CscControlProperties.ControlStyle = ControlStyleKind.Text;
			_legal.CscControlProperties.UiStyleConrtollerStyle = Style.Hint;
			_legal.Name = "_legal";
			// 
			// AboutView
			// 
			resources.ApplyResources(this, "$this");
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(_panel);
			Controls.Add(_footer);
			Controls.Add(_header);
			Controls.Add(_bottomPanel);
			DoubleBuffered = true;
			Name = "AboutView";
			_footer.Panel.ResumeLayout(false);
			_footer.Panel.PerformLayout();
			_footer.ResumeLayout(false);
			_footer.PerformLayout();
			_bottomTableLayout.ResumeLayout(false);
			_bottomTableLayout.PerformLayout();
			RightCommandPanel.ResumeLayout(false);
			RightCommandPanel.PerformLayout();
			((ISupportInitialize)_bottomPanel).EndInit();
			((ISupportInitialize)_panel).EndInit();
			_panel.ResumeLayout(false);
			_panel.PerformLayout();
			_table.ResumeLayout(false);
			_table.PerformLayout();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
