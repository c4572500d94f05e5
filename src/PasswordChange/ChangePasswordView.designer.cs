namespace Garvanex.Shell.Views.PasswordChange
{
    partial class ChangePasswordView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ChangePasswordView));
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._cancelButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._okButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._container = new Garvanex.Controls.Controls.CscScrollableControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._newPassword2 = new Garvanex.Controls.UserControls.CscTextBox();
            this._newPassword1 = new Garvanex.Controls.UserControls.CscTextBox();
            this._oldPassword = new Garvanex.Controls.UserControls.CscTextBox();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            this._container.Panel.SuspendLayout();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._newPassword2.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._newPassword1.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._oldPassword.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.ControlPanel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = new System.Nullable<bool>(true);
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Label;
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
            this.RightCommandPanel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DialogPanel;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _cancelButton
            // 
            resources.ApplyResources(this._cancelButton, "_cancelButton");
            this._cancelButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DialogButton_BorderFix;
            this._cancelButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            this._cancelButton.Name = "_cancelButton";
            this._cancelButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _okButton
            // 
            resources.ApplyResources(this._okButton, "_okButton");
            this._okButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.DialogButton_BorderFix;
            this._okButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            this._okButton.Name = "_okButton";
            this._okButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _container
            // 
            resources.ApplyResources(this._container, "_container");
            this._container.BackColor = System.Drawing.Color.Transparent;
            this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Left;
            this._container.Name = "_container";
            // 
            // _container.Panel
            // 
            this._container.Panel.Controls.Add(this._table);
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._newPassword2, 0, 2);
            this._table.Controls.Add(this._newPassword1, 0, 1);
            this._table.Controls.Add(this._oldPassword, 0, 0);
            this._table.Name = "_table";
            // 
            // _newPassword2
            // 
            resources.ApplyResources(this._newPassword2, "_newPassword2");
            this._newPassword2.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._newPassword2.IsDescriptionVisible = false;
            this._newPassword2.Name = "_newPassword2";
            this._newPassword2.TextEditProperties.AutoHeight = ((bool)(resources.GetObject("_newPassword2.TextEditProperties.AutoHeight")));
            this._newPassword2.TextEditProperties.NullValuePrompt = resources.GetString("_newPassword2.TextEditProperties.NullValuePrompt");
            this._newPassword2.TextEditProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("_newPassword2.TextEditProperties.NullValuePromptShowForEmptyValue")));
            this._newPassword2.TextEditProperties.UseSystemPasswordChar = true;
            // 
            // _newPassword1
            // 
            resources.ApplyResources(this._newPassword1, "_newPassword1");
            this._newPassword1.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._newPassword1.IsDescriptionVisible = false;
            this._newPassword1.Name = "_newPassword1";
            this._newPassword1.TextEditProperties.AutoHeight = ((bool)(resources.GetObject("_newPassword1.TextEditProperties.AutoHeight")));
            this._newPassword1.TextEditProperties.NullValuePrompt = resources.GetString("_newPassword1.TextEditProperties.NullValuePrompt");
            this._newPassword1.TextEditProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("_newPassword1.TextEditProperties.NullValuePromptShowForEmptyValue")));
            this._newPassword1.TextEditProperties.UseSystemPasswordChar = true;
            // 
            // _oldPassword
            // 
            resources.ApplyResources(this._oldPassword, "_oldPassword");
            this._oldPassword.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._oldPassword.IsDescriptionVisible = false;
            this._oldPassword.Name = "_oldPassword";
            this._oldPassword.TextEditProperties.AutoHeight = ((bool)(resources.GetObject("_oldPassword.TextEditProperties.AutoHeight")));
            this._oldPassword.TextEditProperties.NullValuePrompt = resources.GetString("_oldPassword.TextEditProperties.NullValuePrompt");
            this._oldPassword.TextEditProperties.NullValuePromptShowForEmptyValue = ((bool)(resources.GetObject("_oldPassword.TextEditProperties.NullValuePromptShowForEmptyValue")));
            this._oldPassword.TextEditProperties.UseSystemPasswordChar = true;
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._container);
            this.Controls.Add(this._footer);
            this.Controls.Add(this._header);
            this.Name = "ChangePasswordView";
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            this._container.Panel.ResumeLayout(false);
            this._container.Panel.PerformLayout();
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._newPassword2.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._newPassword1.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._oldPassword.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.UserControls.CscViewFooterControl _footer;
        private Garvanex.Controls.Controls.CscScrollableControl _container;
        protected Garvanex.Controls.Layouts.CscFlowLayoutPanel RightCommandPanel;
        protected Garvanex.Controls.Controls.CscSimpleButton _cancelButton;
        protected Garvanex.Controls.Controls.CscSimpleButton _okButton;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscTextBox _newPassword2;
        private Garvanex.Controls.UserControls.CscTextBox _newPassword1;
        private Garvanex.Controls.UserControls.CscTextBox _oldPassword;
    }
}
