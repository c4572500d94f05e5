using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.CustomRepositoryItem;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    partial class AuthProvidersView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(Boolean disposing)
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AuthProvidersView));
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this.cscFlowLayoutPanel1 = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._configureProviders = new Garvanex.Controls.Controls.CscSimpleButton();
            this._notificationProvidersErrorHolder = new Garvanex.Controls.CustomRepositoryItem.ErrorHolder();
            this.Panel = new System.Windows.Forms.Panel();
            this._table.SuspendLayout();
            this.cscFlowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this.cscFlowLayoutPanel1, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // cscFlowLayoutPanel1
            // 
            resources.ApplyResources(this.cscFlowLayoutPanel1, "cscFlowLayoutPanel1");
            this.cscFlowLayoutPanel1.Controls.Add(this._configureProviders);
            this.cscFlowLayoutPanel1.Controls.Add(this._notificationProvidersErrorHolder);
            this.cscFlowLayoutPanel1.Name = "cscFlowLayoutPanel1";
            // 
            // _configureProviders
            // 
            resources.ApplyResources(this._configureProviders, "_configureProviders");
            this._configureProviders.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Button;
            this._configureProviders.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DefaultServerButton;
            this._configureProviders.Name = "_configureProviders";
            // 
            // _notificationProvidersErrorHolder
            // 
            this._notificationProvidersErrorHolder.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Disabled;
            this._notificationProvidersErrorHolder.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DefaultServerTextbox;
            resources.ApplyResources(this._notificationProvidersErrorHolder, "_notificationProvidersErrorHolder");
            this._notificationProvidersErrorHolder.Name = "_notificationProvidersErrorHolder";
            this._notificationProvidersErrorHolder.TabStop = false;
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.Name = "Panel";
            // 
            // AuthProvidersView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "AuthProvidersView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this.cscFlowLayoutPanel1.ResumeLayout(false);
            this.cscFlowLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private CscTableLayoutPanel _table;
        private CscFlowLayoutPanel cscFlowLayoutPanel1;
        private CscSimpleButton _configureProviders;
        private ErrorHolder _notificationProvidersErrorHolder;
        private Panel Panel;
    }
}
