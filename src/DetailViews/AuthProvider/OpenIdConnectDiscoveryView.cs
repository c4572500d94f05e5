/*
 * Runs a dialog that asks for one OpenID Connect discovery endpoint URL. Through IDialogView it
 * hands the host its view model and the OK and Cancel buttons as accept and cancel buttons. When
 * the base view raises ViewModelBinding, the memo editor is bound both ways to EndpointUrl, an
 * error manager and a validation informer are registered, and both buttons run the view model's
 * commands. ViewModelUnbinding clears those bindings again.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.AuthProvider
{
    public partial class OpenIdConnectDiscoveryView : CscXtraView, IDialogView
    {
        public OpenIdConnectDiscoveryView()
        {
            this.InitializeComponent();

            this.ViewModelType = typeof(OpenIdConnectDiscoveryViewModel);

            this.ViewModelBinding += this.View_ViewModelBinding;
            this.ViewModelUnbinding += this.View_ViewModelUnbinding;
        }

        /// <summary>
        /// The as cast yields null when the bound view model is not an IDialogViewModel.
        /// </summary>
        IDialogViewModel IDialogView.DialogViewModel
        {
            get
            {
                return this.ViewModel as IDialogViewModel;
            }
        }

        IButtonControl IDialogView.AcceptButton
        {
            get
            {
                return this._ok;
            }
        }

        IButtonControl IDialogView.CancelButton
        {
            get
            {
                return this._cancel;
            }
        }

        private void View_ViewModelBinding(object sender, System.EventArgs e)
        {
            // Throws InvalidCastException unless the view model is the
            // OpenIdConnectDiscoveryViewModel named in ViewModelType.
            var vm = (OpenIdConnectDiscoveryViewModel)this.ViewModel;

            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel });
            this.ControlBindings.AddBinding(this._input, x => x.EditValue, vm, x => x.EndpointUrl);
            this.ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = this.ViewModel });

            this.ControlBindings.AddCommandBinding(this._ok, vm.OkCommand, BindingOptions.OneWay);
            this.ControlBindings.AddCommandBinding(this._cancel, vm.CancelCommand, BindingOptions.OneWay);

            vm.FieldNames["TokenText"] = this._inputWrapper.Caption;
        }

        /// <summary>
        /// Every binding and manager this view adds goes into ControlBindings, so clearing it
        /// leaves a later binding with an empty set.
        /// </summary>
        private void View_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            this.ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Docks a header, a table with the input wrapper above a description label, and a footer
        /// whose RightCommandPanel holds Cancel and OK.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(OpenIdConnectDiscoveryView));
            this._footer = new global::Garvanex.Controls.UserControls.CscViewFooterControl();
            this.RightCommandPanel = new global::Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._cancel = new global::Garvanex.Controls.Controls.CscSimpleButton();
            this._ok = new global::Garvanex.Controls.Controls.CscSimpleButton();
            this._header = new global::Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._inputWrapper = new global::Garvanex.Controls.UserControls.CscWrapper();
            this._input = new global::Garvanex.Controls.Controls.CscMemoEdit();
            this.tableLayoutPanel1 = new global::Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._description = new global::Garvanex.Controls.Controls.CscLabel();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            this._inputWrapper.Panel.SuspendLayout();
            this._inputWrapper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._input.Properties)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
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
            this.RightCommandPanel.Controls.Add(this._cancel);
            this.RightCommandPanel.Controls.Add(this._ok);
            this.RightCommandPanel.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.PanelSecondaryStyle;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _cancel
            // 
            resources.ApplyResources(this._cancel, "_cancel");
            this._cancel.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.HeaderBackButtonStyle;
            this._cancel.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.HeaderBackButton;
            this._cancel.Name = "_cancel";
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _ok
            // 
            resources.ApplyResources(this._ok, "_ok");
            this._ok.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.HeaderBackButtonStyle;
            this._ok.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.HeaderBackButton;
            this._ok.Name = "_ok";
            this._ok.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.ControlPanel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = true;
            this._header.HeaderMode = global::Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Title;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // _inputWrapper
            // 
            resources.ApplyResources(this._inputWrapper, "_inputWrapper");
            this._inputWrapper.IsDescriptionVisible = false;
            this._inputWrapper.Name = "_inputWrapper";
            // 
            // _inputWrapper.Panel
            // 
            resources.ApplyResources(this._inputWrapper.Panel, "_inputWrapper.Panel");
            this._inputWrapper.Panel.Controls.Add(this._input);
            this._inputWrapper.Panel.Name = "Panel";
            this._inputWrapper.PanelDockStyle = null;
            // 
            // _input
            // 
            this._input.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.CustomEditorOpenWhenChecked;
            this._input.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.Custom;
            resources.ApplyResources(this._input, "_input");
            this._input.Name = "_input";
            this._input.Properties.NullValuePrompt = resources.GetString("_input.Properties.NullValuePrompt");
            this._input.Properties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("_input.Properties.NullValuePromptShowForEmptyValue")));
            this._input.Properties.PreferredHeightLinesCount = 2;
            this._input.Properties.ShowNullValuePromptWhenFocused = true;
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this._inputWrapper, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this._description, 0, 1);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // _description
            // 
            this._description.CscControlProperties.ControlStyle = global::Garvanex.Controls.Helpers.ControlStyleKind.DescriptionLabelGeneratedLinkStyle;
            this._description.CscControlProperties.UiStyleConrtollerStyle = global::Garvanex.Controls.Helpers.StyleControllers.Style.DescriptionLink;
            resources.ApplyResources(this._description, "_description");
            this._description.Name = "_description";
            // 
            // OpenIdConnectDiscoveryView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "OpenIdConnectDiscoveryView";
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            this._inputWrapper.Panel.ResumeLayout(false);
            this._inputWrapper.ResumeLayout(false);
            this._inputWrapper.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._input.Properties)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
