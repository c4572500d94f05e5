using Garvanex.Controls;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Grids;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using CentralServer;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views;
using Garvanex.Shell.Views.Common;
using System;
using System.Windows;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.TableViews.Configuration.GsmModems
{
    public class TestGsmModemView : CscXtraView, IDialogView
    {
        #region Private, protected, internal fields

        private System.ComponentModel.IContainer components;

        #endregion
        #region Constructors and destructor
        public TestGsmModemView()
        {
            InitializeComponent();

            ViewModelType      = typeof(TestGsmModemViewModel);
            ViewModelBinding  += SetPasswordView_ViewModelBinding;
            ViewModelUnbinding += SetPasswordView_ViewModelUnbinding;

			_status.HtmlImages = UiGlobals.ImageStore16.ImageCollection;
		}
        #endregion
        #region Properties

        public IDialogViewModel DialogViewModel  => ViewModel as IDialogViewModel;
        public IButtonControl   AcceptButton     => _okButton;
        public IButtonControl   CancelButton     => _cancelButton;

        #endregion
        #region Event handlers


        void SetPasswordView_ViewModelBinding(object sender, EventArgs e)
        {
            var vm = (TestGsmModemViewModel) ViewModel;
         
            ControlBindings.AddBinding<CscTextEdit, object, TestGsmModemViewModel, string>(_phoneNumber.TextEdit, x => x.EditValue, vm, x => x.PhoneNumber);
            ControlBindings.AddBinding<CscTextEdit, object, TestGsmModemViewModel, string>(_smsText.TextEdit, x => x.EditValue, vm, x => x.SmsText);
            ControlBindings.AddBinding<CscLabel, string, TestGsmModemViewModel, string>(_status, x => x.Text, vm, x => x.HtmlStatus);
            ControlBindings.AddCommandBinding(_okButton, vm.OkCommand);
            ControlBindings.AddCommandBinding(_cancelButton, vm.CancelCommand);

            ControlBindings.Register(new DxPropertyErrorManager(this)   { DataSource = ViewModel           });
            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel           });

            vm.FieldNames[nameof(TestGsmModemViewModel.PhoneNumber)] = _phoneNumber.Caption;
            vm.FieldNames[nameof(TestGsmModemViewModel.SmsText)]     = _smsText.Caption;
        }


        void SetPasswordView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }
        #endregion
        #region Protected methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion


        #region Component Designer generated code

        #region InitializeComponent
        private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestGsmModemView));
			this._header                                                                                                  = new Garvanex.Controls.UserControls.CscViewHeaderControl();
			this._footer                                                                                                  = new Garvanex.Controls.UserControls.CscViewFooterControl();
			this.RightCommandPanel                                                                                        = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
			this._cancelButton                                                                                            = new Garvanex.Controls.Controls.CscSimpleButton();
			this._okButton                                                                                                = new Garvanex.Controls.Controls.CscSimpleButton();
			this._container                                                                                               = new Garvanex.Controls.Controls.CscXtraScrollableControl();
			this._table                                                                                                   = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
			this._smsText                                                                                                 = new Garvanex.Controls.UserControls.CscTextBox();
			this._phoneNumber                                                                                             = new Garvanex.Controls.UserControls.CscTextBox();
			this._statusWrapper                                                                                           = new Garvanex.Controls.BaseUserControls.EditorWrapper();
			this._status                                                                                                  = new Garvanex.Controls.Controls.CscLabel();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._smsText.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._phoneNumber.TextEditProperties)).BeginInit();
            this._statusWrapper.Panel.SuspendLayout();
            this._statusWrapper.SuspendLayout();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = true;
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.FormMode;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _footer
            // 
            resources.ApplyResources(this._footer, "_footer");
            this._footer.Name = "_footer";
            // 
            // _footer.Panel
            // 
            resources.ApplyResources(this._footer.Panel, "_footer.Panel");
            this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._footer.Panel.Controls.Add(this.RightCommandPanel);
            this._footer.Panel.Name = "Panel";
            // 
            // RightCommandPanel
            // 
            resources.ApplyResources(this.RightCommandPanel, "RightCommandPanel");
            this.RightCommandPanel.Controls.Add(this._cancelButton);
            this.RightCommandPanel.Controls.Add(this._okButton);
            this.RightCommandPanel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Style4;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _cancelButton
            // 
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Style3;
            this._cancelButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _okButton
            // 
            resources.ApplyResources(this._okButton, "_okButton");
            this._okButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Style3;
            this._okButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Default;
            this._okButton.Name = "_okButton";
            this._okButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _container
            // 
            resources.ApplyResources(this._container, "_container");
            this._container.Controls.Add(this._table);
            this._container.Name = "_container";
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._smsText, 0, 1);
            this._table.Controls.Add(this._phoneNumber, 0, 0);
            this._table.Controls.Add(this._statusWrapper, 0, 2);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _smsText
            // 
            resources.ApplyResources(this._smsText, "_smsText");
            this._smsText.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._smsText.IsDescriptionVisible = false;
            this._smsText.Name = "_smsText";
            // 
            // _phoneNumber
            // 
            resources.ApplyResources(this._phoneNumber, "_phoneNumber");
            this._phoneNumber.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._phoneNumber.IsDescriptionVisible = false;
            this._phoneNumber.Name = "_phoneNumber";
            // 
            // _statusWrapper
            // 
            resources.ApplyResources(this._statusWrapper, "_statusWrapper");
            this._statusWrapper.IsDescriptionVisible = false;
            this._statusWrapper.Name = "_statusWrapper";
            // 
			// _statusWrapper.Panel
			// 
			this._statusWrapper.Panel.Controls.Add(this._status);
			// 
			// _status
			// 
			this._status.AllowHtmlString = true;
			resources.ApplyResources(this._status, "_status");
			this._status.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Style42;
			this._status.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Light3;
			this._status.Name = "_status";
			// 
			// $this
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this._container);
			this.Controls.Add(this._footer);
			this.Controls.Add(this._header);
			this.Name = "TestGsmModemView";
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._smsText.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._phoneNumber.TextEditProperties)).EndInit();
            this._statusWrapper.Panel.ResumeLayout(false);
            this._statusWrapper.Panel.PerformLayout();
            this._statusWrapper.ResumeLayout(false);
            this._statusWrapper.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private CscViewHeaderControl _header;
		private CscViewFooterControl _footer;
		protected CscFlowLayoutPanel RightCommandPanel;
		protected CscSimpleButton _cancelButton;
		protected CscSimpleButton _okButton;
		private CscXtraScrollableControl _container;
		private CscTableLayoutPanel _table;
		private CscTextBox _smsText;
		private CscTextBox _phoneNumber;
		private EditorWrapper _statusWrapper;
		private CscLabel _status;
        #endregion
    }
}
