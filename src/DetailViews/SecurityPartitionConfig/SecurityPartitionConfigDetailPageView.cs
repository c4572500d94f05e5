/*
 * Detail page that edits a security partition configuration through a parent view model. The
 * page's own view model is a GarvanexPageViewModel, and on binding its ParentViewModel is cast to
 * SecurityPartitionConfigViewModel. Title is bound to a text box whose edits are written back on
 * each property change. The three id boxes are read-only, and each has a button bound to the
 * matching Select command. Field captions are copied into the parent's FieldNames before an error
 * manager is registered on the parent, and all bindings are cleared when the view model unbinds.
 */
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using System.ComponentModel;
using System.Windows.Forms;

namespace Garvanex.Shell.Views.DetailViews.SecurityPartitionConfig
{
    public class SecurityPartitionConfigDetailPageView : CscXtraView
    {
        private System.ComponentModel.IContainer components;
        private CscScrollableControl _container;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscIconEditBox _accessControlId;
        public Garvanex.Controls.UserControls.CscViewHeaderControl Header;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        private Garvanex.Controls.UserControls.CscIconEditBox _systemId;
        private Garvanex.Controls.UserControls.CscIconEditBox _channelId;


        public SecurityPartitionConfigDetailPageView()
        {
            InitializeComponent();

            // The binding handler casts ViewModel to this type, so the page only works with a
            // GarvanexPageViewModel.
            ViewModelType = typeof(GarvanexPageViewModel);
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
        }

        private void OnViewModelBinding(object sender, System.EventArgs e)
        {
            // The cast throws if the parent is not a SecurityPartitionConfigViewModel.
            SecurityPartitionConfigViewModel parentViewModel = (SecurityPartitionConfigViewModel)((GarvanexPageViewModel)ViewModel).ParentViewModel;

            // Bindings.
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, parentViewModel, x => x.Title, null, null, DataSourceUpdateMode.OnPropertyChanged, false);
            // The two int ids go through BindResourceId. The string SystemId below uses a plain
            // one-way Text binding instead.
            ControlBindings.BindResourceId(_accessControlId.CscIconTextEditButton.IconTextEdit, parentViewModel, x => x.AccessControlConfigId);
            // The button only runs the command; the box itself is read-only, so the id changes
            // only through the selector that the command opens.
            ControlBindings.AddCommandBinding(_accessControlId.CscIconTextEditButton.SimpleButton, parentViewModel, x => x.SelectAccessControlConfigIdCommand, BindingOptions.OneWayToSource, BindingOptions.ExecuteAfterSourcePropertyChanged);

            ControlBindings.AddOneWayBinding(_systemId.CscIconTextEditButton.IconTextEdit, x => x.Text, parentViewModel, x => x.SystemId, null);
            ControlBindings.AddCommandBinding(_systemId.CscIconTextEditButton.SimpleButton, parentViewModel, x => x.SelectSystemIdCommand, BindingOptions.OneWayToSource, BindingOptions.ExecuteAfterSourcePropertyChanged);

            ControlBindings.BindResourceId(_channelId.CscIconTextEditButton.IconTextEdit, parentViewModel, x => x.ChannelId);
            ControlBindings.AddCommandBinding(_channelId.CscIconTextEditButton.SimpleButton, parentViewModel, x => x.SelectChannelIdCommand, BindingOptions.OneWayToSource, BindingOptions.ExecuteAfterSourcePropertyChanged);

            // Validation.
            parentViewModel.FieldNames["Title"] = _title.Caption;
            // The keys match the property names that the parent's validation rules are declared
            // on, so errors can be shown with the on-screen caption.
            parentViewModel.FieldNames["AccessControlConfigId"] = _accessControlId.Caption;
            parentViewModel.FieldNames["SystemId"] = _systemId.Caption;
            parentViewModel.FieldNames["ChannelId"] = _channelId.Caption;
            this.ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) { DataSource = parentViewModel });
        }

        private void OnViewModelUnbinding(object sender, System.EventArgs e)
        {
            // Clearing ControlBindings means a later binding starts with an empty set instead of
            // adding to the old one.
            this.ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The table stacks title, access control id, system id and channel id in rows 0 to 3, and
        /// each editor is capped at 380 pixels wide.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SecurityPartitionConfigDetailPageView));
            this.Header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._container = new CscScrollableControl();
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
            // 
            // Header.Panel
            // 
            resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
            this.Header.ControlPanel.Name = "Panel";
            this.Header.DrawLine = true;
            this.Header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Detail;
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
            this._channelId.IconTextEditProperties.Image = null;
            this._channelId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Default;
            this._channelId.IconTextEditProperties.ReadOnly = true;
            this._channelId.IsButtonVisible = true;
            this._channelId.Name = "_channelId";
            // 
            // _systemId
            // 
            resources.ApplyResources(this._systemId, "_systemId");
            this._systemId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._systemId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._systemId.IconTextEditProperties.Image = null;
            this._systemId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Default;
            this._systemId.IconTextEditProperties.ReadOnly = true;
            this._systemId.IsButtonVisible = true;
            this._systemId.Name = "_systemId";
            // 
            // _accessControlId
            // 
            resources.ApplyResources(this._accessControlId, "_accessControlId");
            this._accessControlId.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._accessControlId.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._accessControlId.IconTextEditProperties.Image = null;
            this._accessControlId.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Default;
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
            // SecurityPartitionConfigDetailPageView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Name = "SecurityPartitionConfigDetailPageView";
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
    }
}
