/*
 * Hosts a MultiPageView above a horizontal line and a footer with Apply, OK and Cancel buttons,
 * plus an empty LeftCommandPanel that derived views such as MultiDetailPageView restyle. Binding
 * hands the dialog view model's MultiPageViewModel to the inner view and ties the three buttons to
 * its commands. Unbinding detaches the inner view and clears those bindings. The view model must
 * be a MultiPageDialogViewModel, or the casts throw.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.Shapes;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Views;

namespace Garvanex.Shell.Views
{
	public class MultiPageDialogView : CscXtraView, IDialogView
	{
		private System.ComponentModel.IContainer components = null;
		private CscLine _line;
		private CscPanel _bottomPanel;
		protected internal CscTableLayoutPanel _bottomTableLayout;
		protected CscFlowLayoutPanel RightCommandPanel;
		protected CscSimpleButton _okButton;
		protected CscSimpleButton _cancelButton;
		protected internal System.Windows.Forms.Panel _commandPanel;
		protected internal System.Windows.Forms.Panel LeftCommandPanel;
		protected CscSimpleButton _apply;
		protected MultiPageView _multiPageView;

		/// <summary>
		/// Explicit interface member: outside code reaching the view through IDialogView gets the
		/// bound view model cast to IDialogViewModel.
		/// </summary>
		IDialogViewModel IDialogView.DialogViewModel => (IDialogViewModel)ViewModel;

		public IButtonControl AcceptButton { get; protected set; }

		public IButtonControl CancelButton { get; protected set; }

		protected MultiPageDialogViewModel MultiPageDialogViewModel => (MultiPageDialogViewModel) ViewModel;

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
	    protected bool Rebind
		{
		    // Forwards to the inner view, which rebuilds its pages on the view model's Loaded
		    // event only while this is true.
		    get { return _multiPageView.Rebind; }
		    set { _multiPageView.Rebind = value; }
		}

		protected override void BindViewModel()
		{
			// Setting the inner view's model binds its nav bar and page views before the footer
			// commands are wired.
			_multiPageView.ViewModel = MultiPageDialogViewModel.MultiPageViewModel;
			ControlBindings.AddCommandBinding(_okButton, MultiPageDialogViewModel, x => x.OkCommand);
			ControlBindings.AddCommandBinding(_cancelButton, MultiPageDialogViewModel, x => x.CancelCommand);
			// ApplyCommand stays null unless the view model has called RegisterApplyCommand.
			ControlBindings.AddCommandBinding(_apply, MultiPageDialogViewModel, x => x.ApplyCommand);
		}

		protected override void UnbindViewModel()
		{
			// The inner view is detached first, so its own unbind removes and disposes its page
			// views.
			_multiPageView.ViewModel = null;
			ControlBindings.Clear();
		}

	    public MultiPageDialogView()
		{
			InitializeComponent();

			ViewModelType = typeof (MultiPageDialogViewModel);
            // Set after InitializeComponent, so this color wins over anything the resources
            // applied.
            _bottomPanel.BackColor = UiGlobals.FooterBackColor;
		}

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiPageDialogView));
			this._bottomPanel = new CscPanel();
			this._bottomTableLayout = new CscTableLayoutPanel();
			this.RightCommandPanel = new CscFlowLayoutPanel();
			this._apply = new CscSimpleButton();
			this._okButton = new CscSimpleButton();
			this._cancelButton = new CscSimpleButton();
			this._commandPanel = new System.Windows.Forms.Panel();
			this.LeftCommandPanel = new System.Windows.Forms.Panel();
			this._line = new CscLine();
			this._multiPageView = new MultiPageView();
			((System.ComponentModel.ISupportInitialize)(this._bottomPanel)).BeginInit();
			this._bottomPanel.SuspendLayout();
			this._bottomTableLayout.SuspendLayout();
			this.RightCommandPanel.SuspendLayout();
			this._commandPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// _bottomPanel
			// 
			resources.ApplyResources(this._bottomPanel, "_bottomPanel");
			this._bottomPanel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this._bottomPanel.CausesValidation = false;
			this._bottomPanel.ContentImageOffset = new Point(0, 0);
			this._bottomPanel.Controls.Add(this._bottomTableLayout);
			this._bottomPanel.Name = "_bottomPanel";
			// 
			// _bottomTableLayout
			// 
			resources.ApplyResources(this._bottomTableLayout, "_bottomTableLayout");
			this._bottomTableLayout.BackColor = Color.Transparent;
			this._bottomTableLayout.CausesValidation = false;
			this._bottomTableLayout.Controls.Add(this.RightCommandPanel, 1, 0);
			this._bottomTableLayout.Controls.Add(this._commandPanel, 0, 0);
			this._bottomTableLayout.Name = "_bottomTableLayout";
			// 
			// RightCommandPanel
			// 
			resources.ApplyResources(this.RightCommandPanel, "RightCommandPanel");
			this.RightCommandPanel.CausesValidation = false;
			this.RightCommandPanel.Controls.Add(this._apply);
			this.RightCommandPanel.Controls.Add(this._okButton);
			this.RightCommandPanel.Controls.Add(this._cancelButton);
			this.RightCommandPanel.CscControlProperties.ControlStyle = ControlStyleKind.FooterCommandPanel;
			this.RightCommandPanel.Name = "RightCommandPanel";
			// 
			// _apply
			// 
			resources.ApplyResources(this._apply, "_apply");
			this._apply.CscControlProperties.ControlStyle = ControlStyleKind.FooterButton;
			this._apply.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FooterButton;
			this._apply.Name = "_apply";
			this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _okButton
			// 
			resources.ApplyResources(this._okButton, "_okButton");
			this._okButton.CscControlProperties.ControlStyle = ControlStyleKind.FooterButton;
			this._okButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FooterButton;
			this._okButton.Name = "_okButton";
			this._okButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _cancelButton
			// 
			resources.ApplyResources(this._cancelButton, "_cancelButton");
			this._cancelButton.CausesValidation = false;
			this._cancelButton.CscControlProperties.ControlStyle = ControlStyleKind.FooterButton;
			this._cancelButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FooterButton;
			this._cancelButton.Name = "_cancelButton";
			this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
			// 
			// _commandPanel
			// 
			resources.ApplyResources(this._commandPanel, "_commandPanel");
			this._commandPanel.Controls.Add(this.LeftCommandPanel);
			this._commandPanel.Name = "_commandPanel";
			// 
			// LeftCommandPanel
			// 
			resources.ApplyResources(this.LeftCommandPanel, "LeftCommandPanel");
			this.LeftCommandPanel.BackColor = Color.Transparent;
			this.LeftCommandPanel.Name = "LeftCommandPanel";
			// 
			// _line
			// 
			resources.ApplyResources(this._line, "_line");
			this._line.LineWidth = 1;
			this._line.Name = "_line";
			this._line.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
			// 
			// _multiPageView
			// 
			resources.ApplyResources(this._multiPageView, "_multiPageView");
			this._multiPageView.Name = "_multiPageView";
			// 
			// MultiPageDialogView
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this._multiPageView);
			this.Controls.Add(this._line);
			this.Controls.Add(this._bottomPanel);
			this.Name = "MultiPageDialogView";
			((System.ComponentModel.ISupportInitialize)(this._bottomPanel)).EndInit();
			this._bottomPanel.ResumeLayout(false);
			this._bottomPanel.PerformLayout();
			this._bottomTableLayout.ResumeLayout(false);
			this._bottomTableLayout.PerformLayout();
			this.RightCommandPanel.ResumeLayout(false);
			this.RightCommandPanel.PerformLayout();
			this._commandPanel.ResumeLayout(false);
			this._commandPanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
