namespace Garvanex.Shell.Views.DetailViews.SecurityOutputConfig
{
    using System;
    using Garvanex.Controls.Helpers;
    using Garvanex.Shell.Helpers;

    /// <summary>
    /// <see cref="SecurityOutputConfigDetailPageView"/> class.
    /// </summary>
    public class SecurityOutputConfigDetailPageView : Garvanex.Controls.Controls.CscXtraView
    {
        #region | Methods: Private |

        /// <summary>
        /// <see cref="SecurityOutputConfigDetailPageView"/> constructor.
        /// </summary>
        public SecurityOutputConfigDetailPageView()
        {
            InitializeComponent();
            ViewModelType = typeof(GarvanexPageViewModel);
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
        }

        /// <summary>
        /// Override <see cref="CscXtraView.Dispose(bool)"/> method.
        /// </summary>
        /// <param name="disposing">Whether the framework components are to be released.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// <see cref="SecurityOutputConfigDetailPageView"/> initialize method.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SecurityOutputConfigDetailPageView));
            this.Header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._container = new Garvanex.Controls.Controls.CscScrollableControl();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._channelId = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._systemId = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._accessControlId = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._container.Panel.SuspendLayout();
            this._container.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._channelId.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._systemId.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._accessControlId.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
            this.Header.ControlPanel.Name = "Panel";
            this.Header.DrawLine = true;
            this.Header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Form;
            this.Header.IsFormHeader = true;
            this.Header.Name = "Header";
            // 
            // _container
            // 
            this._container.BackColor = System.Drawing.Color.Transparent;
            this._container.ControlDockStyle = System.Windows.Forms.DockStyle.Top;
            resources.ApplyResources(this._container, "_container");
            this._container.Name = "_container";
            // 
            // _container.Panel
            // 
            this._container.Panel.Controls.Add(this._table);
            this._container.Panel.Controls.Add(this.Header);
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._channelId, 0, 3);
            this._table.Controls.Add(this._systemId, 0, 2);
            this._table.Controls.Add(this._accessControlId, 0, 1);
            this._table.Controls.Add(this._title, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _channelId
            // 
            resources.ApplyResources(this._channelId, "_channelId");
            this._channelId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._channelId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            // 
            // _channelId.IconTextEditProperties
            // 
            this._channelId.IconTextEditProperties.Image = null;
            this._channelId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._channelId.IconTextEditProperties.ReadOnly = true;
            this._channelId.IsButtonVisible = true;
            this._channelId.Name = "_channelId";
            // 
            // _systemId
            // 
            resources.ApplyResources(this._systemId, "_systemId");
            this._systemId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._systemId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            // 
            // _systemId.IconTextEditProperties
            // 
            this._systemId.IconTextEditProperties.Image = null;
            this._systemId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._systemId.IconTextEditProperties.ReadOnly = true;
            this._systemId.IsButtonVisible = true;
            this._systemId.Name = "_systemId";
            // 
            // _accessControlId
            // 
            resources.ApplyResources(this._accessControlId, "_accessControlId");
            this._accessControlId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._accessControlId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            // 
            // _accessControlId.IconTextEditProperties
            // 
            this._accessControlId.IconTextEditProperties.Image = null;
            this._accessControlId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._accessControlId.IconTextEditProperties.ReadOnly = true;
            this._accessControlId.IsButtonVisible = true;
            this._accessControlId.Name = "_accessControlId";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // SecurityOutputConfigDetailPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Name = "SecurityOutputConfigDetailPageView";
            this._container.Panel.ResumeLayout(false);
            this._container.Panel.PerformLayout();
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._channelId.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._systemId.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._accessControlId.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Event handler for binding  view model.
        /// </summary>
        /// <param name="sender">Where the event originated.</param>
        /// <param name="e">Event arguments.</param>
        private void OnViewModelBinding(object sender, EventArgs e)
        {
            SecurityOutputConfigViewModel securityOutputConfig = (SecurityOutputConfigViewModel)((GarvanexPageViewModel)ViewModel).ParentViewModel;
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, securityOutputConfig, x => x.Title);
            ControlBindings.BindResourceId(_accessControlId.CscIconTextEditButton.IconTextEdit, securityOutputConfig, x => x.AccessControlConfigId);
            ControlBindings.AddCommandBinding(_accessControlId.CscIconTextEditButton.SimpleButton, securityOutputConfig, x => x.SelectAccessControlConfigIdCommand);
            ControlBindings.AddOneWayBinding(_systemId.CscIconTextEditButton.IconTextEdit, x => x.Text, securityOutputConfig, x => x.SystemId);
            ControlBindings.AddCommandBinding(_systemId.CscIconTextEditButton.SimpleButton, securityOutputConfig, x => x.SelectSystemIdCommand);
            ControlBindings.BindResourceId(_channelId.CscIconTextEditButton.IconTextEdit, securityOutputConfig, x => x.ChannelId);
            ControlBindings.AddCommandBinding(_channelId.CscIconTextEditButton.SimpleButton, securityOutputConfig, x => x.SelectChannelIdCommand);
            securityOutputConfig.FieldNames[nameof(SecurityOutputConfigViewModel.Title)] = _title.Caption;
            securityOutputConfig.FieldNames[nameof(SecurityOutputConfigViewModel.AccessControlConfigId)] = _accessControlId.Caption;
            securityOutputConfig.FieldNames[nameof(SecurityOutputConfigViewModel.SystemId)] = _systemId.Caption;
            securityOutputConfig.FieldNames[nameof(SecurityOutputConfigViewModel.ChannelId)] = _channelId.Caption;
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = securityOutputConfig });
        }

        /// <summary>
        /// Event handler for unbinding view model.
        /// </summary>
        /// <param name="sender">Where the event originated.</param>
        /// <param name="e">Event arguments.</param>
        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }
        #endregion

        #region | Fields: Private |

        /// <summary>
        /// Field member. Components which used in current class.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Field member. Represents children container.
        /// </summary>
        private Garvanex.Controls.Controls.CscScrollableControl _container;

        /// <summary>
        /// Field member. Control's table panel.
        /// </summary>
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;

        /// <summary>
        /// Field member. Represents access control ID.
        /// </summary>
        private Garvanex.Controls.UserControls.CscIconEditBox _accessControlId;
        #endregion
        
        #region | Properties |

        /// <summary>
        /// General property member. Represents view header container.
        /// </summary>
        public Garvanex.Controls.UserControls.CscViewHeaderControl Header;

        /// <summary>
        /// Field member. Represents title.
        /// </summary>
        private Garvanex.Controls.UserControls.CscTextBox _title;

        /// <summary>
        /// Field member. Represents system ID.
        /// </summary>
        private Garvanex.Controls.UserControls.CscIconEditBox _systemId;

        /// <summary>
        /// Field member. Represents channel ID.
        /// </summary>
        private Garvanex.Controls.UserControls.CscIconEditBox _channelId;

        #endregion
    }
}
