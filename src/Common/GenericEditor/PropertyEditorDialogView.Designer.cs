using System;

namespace Garvanex.Shell.Views.Common.GenericEditor
{
    public class PropertyEditorDialogView : MultiPageDialogView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public PropertyEditorDialogView()
        {
            InitializeComponent();

            // buttons
            _okButton.Text = Garvanex.Shell.Properties.Resources.SettingsView_OkButtonText;
            _cancelButton.Text = Garvanex.Shell.Properties.Resources.SettingsView_CancelButtonText;

            ViewModelBinding += PropertyEditorView_ViewModelBinding;
            ViewModelUnbinding += PropertyEditorView_ViewModelUnbinding;
        }

        private void PropertyEditorView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }

        private void PropertyEditorView_ViewModelBinding(object sender, EventArgs e)
        {
            ControlBindings.Register(
                new Garvanex.Controls.Helpers.ValidationErrorUiInformer(this)
                {
                    DataSource = ViewModel
                });
        }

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            SuspendLayout();
            LeftCommandPanel.Size = new System.Drawing.Size(830, 60);

            // 
            // SettingsView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "SettingsView";
            Size = new System.Drawing.Size(1080, 600);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

    }
}
