/*
 * Edits the TCP data source settings through a TcpConfigViewModel. Two check boxes pick client or
 * server mode, and two text boxes hold the host and port. The constructor builds the controls and
 * hooks the binding events. When a view model is attached, the binding handler links each control
 * to a view model property and registers an error manager. Detaching clears every binding. The
 * host box shows only while the view model is in client mode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using DevExpress.XtraEditors.Controls;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    public class TcpConfigView : CscXtraView {
        /// <summary>
        /// Treats the two mode check boxes as a single choice whose Value is read from and written
        /// to ListenMode.
        /// </summary>
        private readonly CheckEditGroup<bool?> _radioEditGroup = new CheckEditGroup<bool?>();

        private IContainer components;
        private CscTableLayoutPanel _table;
        private CscTextBox _port;
        private CscWrapper _modeWrapper;
        private CscCheckBox _modeClient;
        private CscCheckBox _modeServer;
        private CscTableLayoutPanel _modeTable;
        private CscTextBox _host;

        public TcpConfigView() {
            InitializeComponent();
            ViewModelType = typeof (TcpConfigViewModel);
            ViewModelBinding += DeviceDetailView_ViewModelBinding;
            ViewModelUnbinding += TcpConfigView_ViewModelUnbinding;

            // Client maps to false and server to true, so ticking server sets ListenMode to true.
            // This has to follow InitializeComponent, which creates the check boxes.
            _radioEditGroup.Add(_modeClient.CheckEdit, false);
            _radioEditGroup.Add(_modeServer.CheckEdit, true);
        }

        private void TcpConfigView_ViewModelUnbinding(object sender, EventArgs e) {
            ControlBindings.Clear();
        }

        private void DeviceDetailView_ViewModelBinding(object sender, EventArgs e) {
            var viewModel = (TcpConfigViewModel) ViewModel;

            ControlBindings.AddNotifyPropertyChangedBinding(_radioEditGroup, x => x.Value, viewModel, x => x.ListenMode);

            ControlBindings.AddBinding(_host.TextEdit, x => x.EditValue, viewModel, x => x.Address);
            ControlBindings.AddBinding(_port.TextEdit, x => x.EditValue, viewModel, x => x.Port);

            // This binding is one-way and negated: ListenMode true (server) hides the host box,
            // and false shows it again.
            ControlBindings.AddOneWayBinding(_host, x => x.Visible, viewModel, x => x.ListenMode, x=>!x);

            // Stores each caption under the same property name that the validation rules use.
            viewModel.FieldNames["Address"] = _host.Caption;
            viewModel.FieldNames["Port"] = _port.Caption;

            ControlBindings.Register(
                new DxPropertyErrorManager(this)
                {
                    DataSource = ViewModel
                });
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            var resources = new ComponentResourceManager(typeof (TcpConfigView));
            this._modeWrapper = new CscWrapper();
            this._modeTable = new CscTableLayoutPanel();
            this._modeClient = new CscCheckBox();
            this._modeServer = new CscCheckBox();
            this._table = new CscTableLayoutPanel();
            this._host = new CscTextBox();
            this._port = new CscTextBox();
            this._modeWrapper.Panel.SuspendLayout();
            this._modeWrapper.SuspendLayout();
            this._modeTable.SuspendLayout();
            ((ISupportInitialize) (this._modeClient.CheckEditProperties)).BeginInit();
            ((ISupportInitialize) (this._modeServer.CheckEditProperties)).BeginInit();
            this._table.SuspendLayout();
            ((ISupportInitialize) (this._host.TextEditProperties)).BeginInit();
            ((ISupportInitialize) (this._port.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _modeWrapper
            // 
            resources.ApplyResources(this._modeWrapper, "_modeWrapper");
            this._modeWrapper.IsDescriptionVisible = false;
            this._modeWrapper.Name = "_modeWrapper";
            // 
            // _modeWrapper.Panel
            // 
            resources.ApplyResources(this._modeWrapper.Panel, "_modeWrapper.Panel");
            this._modeWrapper.Panel.Controls.Add(this._modeTable);
            this._modeWrapper.Panel.Name = "Panel";
            // 
            // _modeTable
            // 
            resources.ApplyResources(this._modeTable, "_modeTable");
            this._modeTable.Controls.Add(this._modeClient, 0, 0);
            this._modeTable.Controls.Add(this._modeServer, 0, 1);
            this._modeTable.Name = "_modeTable";
            // 
            // _modeClient
            // 
            resources.ApplyResources(this._modeClient, "_modeClient");
            this._modeClient.Checked = false;
            this._modeClient.CheckEditProperties.Caption = resources.GetString("_modeClient.CheckEditProperties.Caption");
            this._modeClient.CheckEditProperties.CheckStyle = (CheckStyles) (-1);
            this._modeClient.CheckStyle = (CheckStyles) (-1);
            this._modeTable.SetColumnSpan(this._modeClient, 2);
            this._modeClient.IsDescriptionVisible = true;
            this._modeClient.Name = "_modeClient";
            // 
            // _modeServer
            // 
            resources.ApplyResources(this._modeServer, "_modeServer");
            this._modeServer.Checked = false;
            this._modeServer.CheckEditProperties.Caption = resources.GetString("_modeServer.CheckEditProperties.Caption");
            this._modeServer.CheckEditProperties.CheckStyle = (CheckStyles) (-1);
            this._modeServer.CheckStyle = (CheckStyles) (-1);
            this._modeTable.SetColumnSpan(this._modeServer, 2);
            this._modeServer.IsDescriptionVisible = true;
            this._modeServer.Name = "_modeServer";
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._host, 0, 1);
            this._table.Controls.Add(this._port, 0, 2);
            this._table.Controls.Add(this._modeWrapper, 0, 0);
            this._table.Name = "_table";
            // 
            // _host
            // 
            resources.ApplyResources(this._host, "_host");
            this._host.EditMaximumSize = new Size(380, 0);
            this._host.Name = "_host";
            // 
            // _port
            // 
            resources.ApplyResources(this._port, "_port");
            this._port.EditMaximumSize = new Size(380, 0);
            this._port.Name = "_port";
            // 
            // TcpConfigView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "TcpConfigView";
            this._modeWrapper.Panel.ResumeLayout(false);
            this._modeWrapper.Panel.PerformLayout();
            this._modeWrapper.ResumeLayout(false);
            this._modeWrapper.PerformLayout();
            this._modeTable.ResumeLayout(false);
            this._modeTable.PerformLayout();
            ((ISupportInitialize) (this._modeClient.CheckEditProperties)).EndInit();
            ((ISupportInitialize) (this._modeServer.CheckEditProperties)).EndInit();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((ISupportInitialize) (this._host.TextEditProperties)).EndInit();
            ((ISupportInitialize) (this._port.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
