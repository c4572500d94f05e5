namespace Garvanex.Shell.Views.DetailViews.Channel
{
    partial class DewarpConfigurationView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">Whether managed resources are to be disposed.</param>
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
        /// Required method for   Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DewarpConfigurationView));
            this._container = new Garvanex.Controls.Controls.CscScrollableControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._dewarpType = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._immerVisionContainer = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._mountType = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._lensType = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._iveLogo = new Garvanex.Controls.Controls.CscPictureEdit();
            this._fisheyeConfiguration = new Garvanex.Controls.Controls.CscSimpleButton();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            this._immerVisionContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._iveLogo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            // 
            // _container
            // 
            this._container.Control = this._table;
            this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            this._container.Panel.Controls.Add(this._table);
            resources.ApplyResources(this._container, "_container");
            this._container.Name = "_container";
            this._container.TabStop = false;
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._fisheyeConfiguration, 0, 2);
            this._table.Controls.Add(this._dewarpType, 0, 0);
            this._table.Controls.Add(this._immerVisionContainer, 0, 1);
            this._table.Name = "_table";
            // 
            // _dewarpType
            // 
            resources.ApplyResources(this._dewarpType, "_dewarpType");
            this._dewarpType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._dewarpType.Name = "_dewarpType";
            // 
            // _immerVisionContainer
            // 
            resources.ApplyResources(this._immerVisionContainer, "_immerVisionContainer");
            this._immerVisionContainer.Controls.Add(this._mountType, 0, 2);
            this._immerVisionContainer.Controls.Add(this._lensType, 0, 1);
            this._immerVisionContainer.Controls.Add(this._iveLogo, 0, 0);
            this._immerVisionContainer.Name = "_immerVisionContainer";
            // 
            // _mountType
            // 
            resources.ApplyResources(this._mountType, "_mountType");
            this._mountType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._mountType.Name = "_mountType";
            // 
            // _lensType
            // 
            resources.ApplyResources(this._lensType, "_lensType");
            this._lensType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._lensType.Name = "_lensType";
            // 
            // _iveLogo
            // 
            this._iveLogo.CausesValidation = false;
            this._iveLogo.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ControlDarkGrayBg;
            this._iveLogo.EditValue = global::Garvanex.Shell.Properties.Resources.ImmerVisionEnablesLogo;
            resources.ApplyResources(this._iveLogo, "_iveLogo");
            this._iveLogo.Name = "_iveLogo";
            this._iveLogo.Properties.AllowFocused = false;
            this._iveLogo.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._iveLogo.Properties.PictureAlignment = System.Drawing.ContentAlignment.TopLeft;
            this._iveLogo.Properties.ReadOnly = true;
            this._iveLogo.Properties.ShowMenu = false;
            this._iveLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // _fisheyeConfiguration
            // 
            resources.ApplyResources(this._fisheyeConfiguration, "_fisheyeConfiguration");
            this._fisheyeConfiguration.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.ImageBorderless;
            this._fisheyeConfiguration.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DevAddBtnStyle;
            this._fisheyeConfiguration.Name = "_fisheyeConfiguration";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this._container);
            this.Name = "DewarpConfigurationView";
            this.Controls.SetChildIndex(this.Header, 0);
            this.Controls.SetChildIndex(this._container, 0);
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this._immerVisionContainer.ResumeLayout(false);
            this._immerVisionContainer.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._iveLogo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private Garvanex.Controls.Controls.CscScrollableControl _container;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscLookupEditBox _dewarpType;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _immerVisionContainer;
        private Garvanex.Controls.Controls.CscPictureEdit _iveLogo;
        private Garvanex.Controls.UserControls.CscLookupEditBox _mountType;
        private Garvanex.Controls.UserControls.CscLookupEditBox _lensType;
        private Garvanex.Controls.Controls.CscSimpleButton _fisheyeConfiguration;
    }
}
