/*
 * Dialog view that lists active cyber-security issues in a searchable grid under a header, with a
 * footer holding a single OK button. Binding hands the dialog view model's InnerModel to the grid,
 * and unbinding detaches it and clears the control bindings. Search text from the header goes to
 * InnerModel.Search, and key handling is passed to the grid.
 */
namespace Garvanex.Shell.Views.MainView.CyberSecurity
{
	using Garvanex.Controls.Controls;
	using Garvanex.Controls.Helpers;
	using Garvanex.Controls.Helpers.StyleControllers;
	using Garvanex.Controls.Layouts;
	using Garvanex.Controls.UserControls;
	using Csc.Infrastructure.Bindings;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class CyberSecurityReportDetailView : CscXtraView, IDialogView
	{
		private IContainer components;
		private CscViewFooterControl _footer;
		private CscFlowLayoutPanel _buttons;
		private CscSimpleButton _ok;
		private CyberSecurityReportGridView _grid;
		private CscTableHeaderControl _header;

		public CyberSecurityReportDetailView()
		{
			InitializeComponent();
			ViewModelBinding += CyberSecurityReportDetailView_ViewModelBinding;
			ViewModelUnbinding += CyberSecurityReportDetailView_ViewModelUnbinding;
			_header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
		}

		/// <summary>
		/// Search events that arrive while no view model is bound are ignored, because the cast
		/// below needs a bound ViewModel.
		/// </summary>
		private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
		{
			if (!IsBound)
			{
				return;
			}

			var viewModel = (CyberSecurityReportDetailDialogViewModel)ViewModel;
			viewModel.InnerModel.Search(e.SearchString);
		}

		public void PerformOnKeyDown(KeyEventArgs e)
		{
			// Forwards the key only if the grid reports it can handle it.
			if (_grid.CanPerformOnKeyDown(e))
			{
				_grid.PerformOnKeyDown(e);
			}
		}

		public bool CanPerformOnKeyDown(KeyEventArgs e)
		{
			if (_grid.CanPerformOnKeyDown(e))
			{
				return true;
			}

			return false;
		}

		private void CyberSecurityReportDetailView_ViewModelUnbinding(object sender, System.EventArgs e)
		{
			// Detaching the grid before clearing bindings stops it from holding the unbound inner
			// model.
			_grid.ViewModel = null;
			ControlBindings.Clear();
		}

		private void CyberSecurityReportDetailView_ViewModelBinding(object sender, System.EventArgs e)
		{
			var viewModel = (CyberSecurityReportDetailDialogViewModel)ViewModel;
			_grid.ViewModel = viewModel.InnerModel;
		}

		public IDialogViewModel DialogViewModel => (IDialogViewModel)ViewModel;

		/// <summary>
		/// There is no accept button; the only button, OK, is exposed as the cancel button.
		/// </summary>
		public IButtonControl AcceptButton => null;

		public IButtonControl CancelButton => _ok;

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
			var resources = new ComponentResourceManager(typeof(CyberSecurityReportDetailView));
			_footer = new CscViewFooterControl();
			_buttons = new CscFlowLayoutPanel();
			_ok = new CscSimpleButton();
			_header = new CscTableHeaderControl();
			_grid = new CyberSecurityReportGridView();
			_footer.Panel.SuspendLayout();
			_footer.SuspendLayout();
			_buttons.SuspendLayout();
			SuspendLayout();

			resources.ApplyResources(_footer, "_footer");
			_footer.Name = "_footer";

			resources.ApplyResources(_footer.Panel, "_footer.Panel");
			_footer.Panel.BackColor = Color.WhiteSmoke;
			_footer.Panel.Controls.Add(_buttons);
			_footer.Panel.Name = "Panel";

			resources.ApplyResources(_buttons, "_buttons");
			_buttons.Controls.Add(_ok);
			_buttons.CscControlProperties.ControlStyle = ControlStyleKind.FooterButtonPanel;
			_buttons.Name = "_buttons";

			_ok.CscControlProperties.ControlStyle = ControlStyleKind.DialogButton;
			_ok.CscControlProperties.UiStyleConrtollerStyle = Style.Primary;
			resources.ApplyResources(_ok, "_ok");
			_ok.Name = "_ok";

			resources.ApplyResources(_header, "_header");
			resources.ApplyResources(_header.ControlPanel, "_header.Panel");
			_header.ControlPanel.Name = "Panel";
			_header.HeaderOptions.Text = "Active issues";
			_header.IsButtonPanelVisible = false;
			_header.Name = "_header";

			_grid.AutoHideActions = false;
			resources.ApplyResources(_grid, "_grid");
			_grid.Name = "_grid";

			resources.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(_grid);
			Controls.Add(_header);
			Controls.Add(_footer);
			Name = "CyberSecurityReportDetailView";
			_footer.Panel.ResumeLayout(false);
			_footer.Panel.PerformLayout();
			_footer.ResumeLayout(false);
			_footer.PerformLayout();
			_buttons.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
