using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Helpers;
using Csc.Views;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    public class FilterDatabasePageView : DetailPageView
    {
        public FilterDatabasePageView()
        {
            InitializeComponent();

            ViewModelType = typeof(FilterDatabasePageViewModel);

            ViewModelBinding += FilterPeriodPageView_ViewModelBinding;
            ViewModelUnbinding += FilterPeriodPageView_ViewModelUnbinding;

            _database.LookUpEdit.Properties.DefaultUi();
            _database.LookUpEdit.Properties.FormatForLookupEntry();
        }

        #region ViewModel bindings

        /// <summary>
        /// Handles ViewModelBinding event.
        /// Registers control bindings.
        /// </summary>
        private void FilterPeriodPageView_ViewModelBinding(object sender, System.EventArgs e)
        {
            FilterDatabasePageViewModel viewModel = (FilterDatabasePageViewModel) ViewModel;

            ControlBindings.Register(new Garvanex.Controls.Helpers.DxPropertyErrorManager(this) {DataSource = ViewModel});

            _database.LookUpEdit.Properties.DataSource = viewModel.Databases.ToLookupEntryList(entryDisplayFormatter: Globals.Formatters.EnumDisplayNameFormatter);

            Garvanex.Controls.Helpers.PropertiesViewBindingHelpers.Register(ControlBindings, () => _database.LookUpEdit.Properties.DataSource = null);

            ControlBindings.AddBinding(_database.Edit, x => x.EditValue, viewModel, x => x.Database);
            ControlBindings.AddOneWayBinding(_server, x => x.Visible, viewModel, x => x.Database, x => x == Csc.Data.AuditRecords.SourceDatabase.SelectedServer);
            
            ControlBindings.BindResourceId(_server.CscIconTextEditButton.IconTextEdit, viewModel, x => x.ServerId);
            ControlBindings.AddCommandBinding(_server.CscIconTextEditButton.SimpleButton, viewModel, x => x.SelectServerCommand);

            viewModel.FieldNames[nameof(FilterDatabasePageViewModel.ServerId)] = _server.Caption;

        }

        /// <summary>
        /// Handles ViewModelUnbinding event.
        /// Clears control bindings.
        /// </summary>
        private void FilterPeriodPageView_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            ControlBindings.Clear();
        }

        #endregion

        #region Boilerplate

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


        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterDatabasePageView));
            _header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            _container = new Garvanex.Controls.Controls.CscScrollableControl();
            cscTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _server = new Garvanex.Controls.UserControls.CscIconEditBox();
            _database = new Garvanex.Controls.UserControls.CscLookupEditBox();
            _container.Panel.SuspendLayout();
            _container.SuspendLayout();
            cscTableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)_server.IconTextEditProperties).BeginInit();
            SuspendLayout();
            // 
            // resources
            //
            resources.ApplyResources(Header, "Header");
            // 
            // _header
            // 
            resources.ApplyResources(_header, "_header");
            resources.ApplyResources(_header.ControlPanel, "_header.Panel");
            _header.ControlPanel.Name = "Panel";
            _header.DrawLine = true;
            _header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.SmallTitle;
            _header.IsFormHeader = false;
            _header.Name = "_header";
            // 
            // _container
            // 
            _container.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(_container, "_container");
            _container.Name = "_container";
            // 
            // _container.Panel
            // 
            _container.Panel.BackColor = System.Drawing.Color.Transparent;
            _container.Panel.Controls.Add(cscTableLayoutPanel1);
            // 
            // cscTableLayoutPanel1
            // 
            resources.ApplyResources(cscTableLayoutPanel1, "cscTableLayoutPanel1");
            cscTableLayoutPanel1.Controls.Add(_server, 0, 1);
            cscTableLayoutPanel1.Controls.Add(_database, 0, 0);
            cscTableLayoutPanel1.LineColor = System.Drawing.Color.Empty;
            cscTableLayoutPanel1.LineWidth = 0F;
            cscTableLayoutPanel1.Name = "cscTableLayoutPanel1";
            // 
            // _server
            // 
            resources.ApplyResources(_server, "_server");
            _server.EditMaximumSize = new System.Drawing.Size(380, 0);
            _server.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            // 
            // 
            // 
            _server.IconTextEditProperties.Image = null;
            _server.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            _server.IconTextEditProperties.ReadOnly = true;
            _server.IsButtonVisible = true;
            _server.Name = "_server";
            // 
            // _database
            // 
            resources.ApplyResources(_database, "_database");
            _database.EditMaximumSize = new System.Drawing.Size(380, 0);
            _database.Name = "_database";
            // 
            // FilterDatabasePageView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(_container);
            Controls.Add(_header);
            Name = "FilterDatabasePageView";
            Controls.SetChildIndex(Header, 0);
            Controls.SetChildIndex(_header, 0);
            Controls.SetChildIndex(_container, 0);
            _container.Panel.ResumeLayout(false);
            _container.Panel.PerformLayout();
            _container.ResumeLayout(false);
            _container.PerformLayout();
            cscTableLayoutPanel1.ResumeLayout(false);
            cscTableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)_server.IconTextEditProperties).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion

        private System.ComponentModel.IContainer components;
        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;
        private Garvanex.Controls.Controls.CscScrollableControl _container;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel cscTableLayoutPanel1;
        private Garvanex.Controls.UserControls.CscLookupEditBox _database;
        private Garvanex.Controls.UserControls.CscIconEditBox _server;
    }
}
