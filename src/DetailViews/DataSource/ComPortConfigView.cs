/*
 * A WinForms panel of five lookup editors for a serial port's settings (port, baud rate, data
 * bits, stop bits and parity) that works against a ComPortConfigViewModel. The constructor
 * configures the editors once. When a view model is bound, each editor gets its lookup list and
 * its EditValue binding from the matching view model property, and the editors' captions are
 * copied into the view model's FieldNames. Unbinding clears ControlBindings, so each binding pass
 * starts from an empty set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq.Expressions;
using System.Windows.Forms;
using CentralServer;
using DevExpress.Utils;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Shell.Views.DetailViews.DataSource {
	public class ComPortConfigView : CscXtraView {
		public ComPortConfigView() {
			InitializeComponent();

			// The binding handler casts ViewModel to this type, so binding any other view model
			// type fails there with an InvalidCastException.
			ViewModelType = typeof(ComPortConfigViewModel);
			ViewModelBinding += ComPortConfigView_ViewModelBinding;
			ViewModelUnbinding += ComPortConfigView_ViewModelUnbinding;

			// All five editors get the same pair of flags, so they behave alike for empty text and
			// for text that is not in their list.
			_comPort.LookUpEdit.HandleEmptyText = true;
			_comPort.LookUpEdit.HandleNotInList = true;

			_baudRate.LookUpEdit.HandleEmptyText = true;
			_baudRate.LookUpEdit.HandleNotInList = true;

			_dataBits.LookUpEdit.HandleEmptyText = true;
			_dataBits.LookUpEdit.HandleNotInList = true;

			_stopBits.LookUpEdit.HandleEmptyText = true;
			_stopBits.LookUpEdit.HandleNotInList = true;

			_parity.LookUpEdit.HandleEmptyText = true;
			_parity.LookUpEdit.HandleNotInList = true;

			LookupHelpers.FormatForLookupEntry(_comPort.LookUpEdit.Properties);
			LookupHelpers.FormatForLookupEntry(_baudRate.LookUpEdit.Properties);
			LookupHelpers.FormatForLookupEntry(_dataBits.LookUpEdit.Properties);
			LookupHelpers.FormatForLookupEntry(_stopBits.LookUpEdit.Properties);
			LookupHelpers.FormatForLookupEntry(_parity.LookUpEdit.Properties);

			// Only the port editor gets a custom display formatter. Because these lines run after
			// FormatForLookupEntry, they override any display format that call set.
			_comPort.LookUpEdit.Properties.DisplayFormat.Format = Globals.Formatters.Default;
			_comPort.LookUpEdit.Properties.DisplayFormat.FormatType = FormatType.Custom;
		}

		private void ComPortConfigView_ViewModelUnbinding(object sender, EventArgs e) {
			// Removes the bindings added in the binding handler, so rebinding to another view
			// model does not leave the editors tied to the old one.
			ControlBindings.Clear();
		}

		private void ComPortConfigView_ViewModelBinding(object sender, EventArgs e) {
			var viewModel = (ComPortConfigViewModel)ViewModel;

			// The lists are assigned before the bindings below, so each bound value reaches an
			// editor that already holds its lookup list.
			_comPort.LookUpEdit.Properties.DataSource = viewModel.ComPortList;
			_baudRate.LookUpEdit.Properties.DataSource = viewModel.BaudRateList;
			_dataBits.LookUpEdit.Properties.DataSource = viewModel.DataBitsList;
			_stopBits.LookUpEdit.Properties.DataSource = viewModel.StopBitsList;
			_parity.LookUpEdit.Properties.DataSource = viewModel.ParityList;

			ControlBindings.AddBinding(_comPort.LookUpEdit, x => x.EditValue, viewModel, x => x.ComPort);
			// The port editor is enabled only while IsDataReceived is true. The other four editors
			// stay enabled either way.
			ControlBindings.AddBinding(_comPort.LookUpEdit, x => x.Enabled, viewModel, x => x.IsDataReceived);
			ControlBindings.AddBinding(_baudRate.LookUpEdit, x => x.EditValue, viewModel, x => x.BaudRate);
			ControlBindings.AddBinding(_dataBits.LookUpEdit, x => x.EditValue, viewModel, x => x.DataBits);
			ControlBindings.AddBinding(_stopBits.LookUpEdit, x => x.EditValue, viewModel, x => x.StopBits);
			ControlBindings.AddBinding(_parity.LookUpEdit, x => x.EditValue, viewModel, x => x.Parity);

			// The error manager reads its errors from the same view model whose properties the
			// editors are bound to.
			ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

			// The keys are the view model's property names, and the values are the captions shown
			// on screen.
			viewModel.FieldNames["ComPort"] = _comPort.Caption;
			viewModel.FieldNames["BaudRate"] = _baudRate.Caption;
			viewModel.FieldNames["DataBits"] = _dataBits.Caption;
			viewModel.FieldNames["StopBits"] = _stopBits.Caption;
			viewModel.FieldNames["Parity"] = _parity.Caption;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ComPortConfigView));
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._comPort = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._baudRate = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._dataBits = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._stopBits = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._parity = new Garvanex.Controls.UserControls.CscLookupEditBox();
            this._table.SuspendLayout();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._comPort, 0, 0);
            this._table.Controls.Add(this._baudRate, 0, 1);
            this._table.Controls.Add(this._dataBits, 0, 2);
            this._table.Controls.Add(this._stopBits, 0, 3);
            this._table.Controls.Add(this._parity, 0, 4);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _comPort
            // 
            resources.ApplyResources(this._comPort, "_comPort");
            this._comPort.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._comPort.Name = "_comPort";
            // 
            // _baudRate
            // 
            resources.ApplyResources(this._baudRate, "_baudRate");
            this._baudRate.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._baudRate.Name = "_baudRate";
            // 
            // _dataBits
            // 
            resources.ApplyResources(this._dataBits, "_dataBits");
            this._dataBits.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._dataBits.Name = "_dataBits";
            // 
            // _stopBits
            // 
            resources.ApplyResources(this._stopBits, "_stopBits");
            this._stopBits.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._stopBits.Name = "_stopBits";
            // 
            // _parity
            // 
            resources.ApplyResources(this._parity, "_parity");
            this._parity.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._parity.Name = "_parity";
            // 
            // ComPortConfigView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "ComPortConfigView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
		}
		#endregion

        /// <summary>
        /// These are created in InitializeComponent and placed in table rows 0 to 4 in the order
        /// port, baud rate, data bits, stop bits, parity.
        /// </summary>
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscLookupEditBox _baudRate;
        private Garvanex.Controls.UserControls.CscLookupEditBox _dataBits;
        private Garvanex.Controls.UserControls.CscLookupEditBox _stopBits;
        private Garvanex.Controls.UserControls.CscLookupEditBox _parity;
        private Garvanex.Controls.UserControls.CscLookupEditBox _comPort;
	}
}
