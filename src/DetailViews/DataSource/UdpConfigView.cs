/*
 * Edits the UDP data source port through a UdpConfigViewModel. When a view model is attached, the
 * binding handler ties the port text box to Port, registers an error manager over the view model
 * and records the port caption under "Port" in FieldNames. Detaching clears every binding.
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

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    public class UdpConfigView : CscXtraView {
        private IContainer components;
        private CscTableLayoutPanel _table;
        private CscTextBox _port;

        public UdpConfigView() {
            InitializeComponent();
            ViewModelType = typeof (UdpConfigViewModel);
            ViewModelBinding += DeviceDetailView_ViewModelBinding;
            ViewModelUnbinding += UdpConfigView_ViewModelUnbinding;
        }

        private void UdpConfigView_ViewModelUnbinding(object sender, EventArgs e) {
            // Drops all bindings so a later view model can be bound afresh by the binding handler.
            ControlBindings.Clear();
        }
        private void DeviceDetailView_ViewModelBinding(object sender, EventArgs e) {
            var viewModel = (UdpConfigViewModel) ViewModel;

            // Two-way link from the text box's edit value to the Port property.
            ControlBindings.AddBinding(_port.TextEdit, x => x.EditValue, viewModel, x => x.Port);

            ControlBindings.Register(
                new DxPropertyErrorManager(this)
                {
                    DataSource = ViewModel
                });

            viewModel.FieldNames["Port"] = _port.Caption;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            var resources = new ComponentResourceManager(typeof (UdpConfigView));
            this._table = new CscTableLayoutPanel();
            this._port = new CscTextBox();
            this._table.SuspendLayout();
            ((ISupportInitialize) (this._port.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._port, 0, 0);
            this._table.LineColor = Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _port
            // 
            resources.ApplyResources(this._port, "_port");
            this._port.EditMaximumSize = new Size(380, 0);
            this._port.Name = "_port";
            // 
            // UdpConfigView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "UdpConfigView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((ISupportInitialize) (this._port.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
