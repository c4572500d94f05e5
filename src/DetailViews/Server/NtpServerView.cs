/*
 * Edits NTP settings through a configuration mode picker, a server text box, and an interval value
 * with a unit picker. The constructor builds the designer layout and prepares both lookup editors.
 * The ViewModelBinding handler then reads the view model, fills the lookups from its enum lists,
 * and binds each editor both ways. It also ties the visibility of the server and interval rows to
 * manual mode and registers the error manager.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using static CentralServer.Server;
using Garvanex.Controls.Helpers;
using Garvanex.Shell;
using Csc.Infrastructure.Extensions;
using Garvanex.Controls;

namespace Garvanex.Shell.Views.DetailViews.Server
{
    public class NtpServerView : Csc.Views.DetailView
    {
        #region Public functions

        public NtpServerView()
        {
            // The editors configured below are created here, so this call must come first.
            InitializeComponent();
            _configMode.Edit.Properties.DefaultUi();
            _configMode.Edit.Properties.FormatForLookupEntry();
            _configMode.Edit.HandleEmptyText = true;
            _configMode.Edit.HandleNotInList = true;

              _ntpIntervalUnit.Properties.DefaultUi();
            _ntpIntervalUnit.Properties.FormatForLookupEntry();
            _ntpIntervalUnit.HandleEmptyText = true;
            _ntpIntervalUnit.HandleNotInList = true;
            
            // Binding waits for this event because the handler reads ViewModel, which the
            // constructor never sets.
            ViewModelBinding += NtpServerView_ViewModelBinding;
        }


        #endregion

        #region Private functions

        void NtpServerView_ViewModelBinding(object sender, EventArgs e)
        {
            // A view model of any other type makes this cast throw InvalidCastException.
            var viewModel = (NtpServerViewModel)ViewModel;

            // Entries come from the view model's enum values and are captioned by the enum
            // display-name formatter.
            _configMode.Edit.Properties.DataSource = viewModel.ConfigModes.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
           

            _ntpIntervalUnit.Properties.DataSource = viewModel.IntervalUnits.ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);

            ControlBindings.AddBinding(_configMode.Edit, x => x.EditValue, viewModel, x => x.ConfigMode);

            ControlBindings.AddBinding(_ntpServer.Edit, x => x.EditValue, viewModel, x => x.NtpServer);

            ControlBindings.AddBinding(_ntpInterval, x => x.EditValue, viewModel, x => x.Interval);

            ControlBindings.AddBinding(_ntpIntervalUnit, x => x.EditValue, viewModel, x => x.IntervalUnit);


            // Worked case: ConfigMode.Manual gives true and shows the server box, while any other
            // mode hides it. The comparison is boxed because the converter returns object.
            ControlBindings.AddOneWayBinding(_ntpServer, x => x.Visible, viewModel, x => x.ConfigMode, x => (object)(x == ConfigMode.Manual));
            // The same rule hides the interval value and its unit together, since both sit in the
            // flow panel inside this wrapper.
            ControlBindings.AddOneWayBinding(_ntpIntervalWrapper, x => x.Visible, viewModel, x => x.ConfigMode, x => (object)(x == ConfigMode.Manual));


            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

            // Captions are stored under the bound property names. Mode and unit get no entry.
            viewModel.FieldNames["NtpServer"] = _ntpServer.Caption;
            viewModel.FieldNames["Interval"] = _ntpIntervalWrapper.Caption;
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Contained components are released only when disposing is true, not on the finalizer
            // path.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NtpServerView));
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._configMode = new Garvanex.Controls.UserControls.CscLookupEditBox2();
            this._ntpServer = new Garvanex.Controls.UserControls.CscTextBox();
            this._ntpIntervalWrapper = new Garvanex.Controls.BaseUserControls.EditorWrapper();
            this.garvanexFlowLayoutPanel1 = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._ntpInterval = new Garvanex.Controls.Controls.CscTextEdit();
            this._ntpIntervalUnit = new Garvanex.Controls.Controls.CscLookupEdit();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._configMode.LookUpEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ntpServer.TextEditProperties)).BeginInit();
            this._ntpIntervalWrapper.Panel.SuspendLayout();
            this._ntpIntervalWrapper.SuspendLayout();
            this.garvanexFlowLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ntpInterval.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ntpIntervalUnit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._configMode, 0, 0);
            this._table.Controls.Add(this._ntpServer, 0, 1);
            this._table.Controls.Add(this._ntpIntervalWrapper, 0, 2);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _configMode
            // 
            resources.ApplyResources(this._configMode, "_configMode");
            this._configMode.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._configMode.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_configMode.LookUpEditProperties.AutoHeight")));
            this._configMode.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_configMode.LookUpEditProperties.Buttons"))))});
            this._configMode.Name = "_configMode";
            // 
            // _ntpServer
            // 
            resources.ApplyResources(this._ntpServer, "_ntpServer");
            this._ntpServer.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._ntpServer.Name = "_ntpServer";
            // 
            // _ntpIntervalWrapper
            // 
            resources.ApplyResources(this._ntpIntervalWrapper, "_ntpIntervalWrapper");
            this._ntpIntervalWrapper.Name = "_ntpIntervalWrapper";
            // 
            // _ntpIntervalWrapper.Panel
            // 
            this._ntpIntervalWrapper.Panel.Controls.Add(this.garvanexFlowLayoutPanel1);
            // 
            // garvanexFlowLayoutPanel1
            // 
            resources.ApplyResources(this.garvanexFlowLayoutPanel1, "garvanexFlowLayoutPanel1");
            this.garvanexFlowLayoutPanel1.Controls.Add(this._ntpInterval);
            this.garvanexFlowLayoutPanel1.Controls.Add(this._ntpIntervalUnit);
            this.garvanexFlowLayoutPanel1.Name = "garvanexFlowLayoutPanel1";
            // 
            // _ntpInterval
            // 
            this._ntpInterval.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Change;
            this._ntpInterval.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.EditControl;
            resources.ApplyResources(this._ntpInterval, "_ntpInterval");
            this._ntpInterval.Name = "_ntpInterval";
            this._ntpInterval.Properties.AutoHeight = ((bool)(resources.GetObject("_ntpInterval.Properties.AutoHeight")));
            this._ntpInterval.Properties.Mask.AutoComplete = ((DevExpress.XtraEditors.Mask.AutoCompleteType)(resources.GetObject("_ntpInterval.Properties.Mask.AutoComplete")));
            this._ntpInterval.Properties.Mask.EditMask = resources.GetString("_ntpInterval.Properties.Mask.EditMask");
            this._ntpInterval.Properties.Mask.MaskType = ((DevExpress.XtraEditors.Mask.MaskType)(resources.GetObject("_ntpInterval.Properties.Mask.MaskType")));
            this._ntpInterval.Properties.Mask.ShowPlaceHolders = ((bool)(resources.GetObject("_ntpInterval.Properties.Mask.ShowPlaceHolders")));
            // 
            // _ntpIntervalUnit
            // 
            this._ntpIntervalUnit.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Change;
            this._ntpIntervalUnit.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.EditControl;
            resources.ApplyResources(this._ntpIntervalUnit, "_ntpIntervalUnit");
            this._ntpIntervalUnit.Name = "_ntpIntervalUnit";
            this._ntpIntervalUnit.Properties.AutoHeight = ((bool)(resources.GetObject("_ntpIntervalUnit.Properties.AutoHeight")));
            this._ntpIntervalUnit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_ntpIntervalUnit.Properties.Buttons"))))});
            // 
            // NtpServerView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "NtpServerView";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._configMode.LookUpEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ntpServer.TextEditProperties)).EndInit();
            this._ntpIntervalWrapper.Panel.ResumeLayout(false);
            this._ntpIntervalWrapper.Panel.PerformLayout();
            this._ntpIntervalWrapper.ResumeLayout(false);
            this._ntpIntervalWrapper.PerformLayout();
            this.garvanexFlowLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ntpInterval.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ntpIntervalUnit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscTextBox _ntpServer;
        private Garvanex.Controls.UserControls.CscLookupEditBox2 _configMode;
        private Garvanex.Controls.BaseUserControls.EditorWrapper _ntpIntervalWrapper;
        private Garvanex.Controls.Layouts.CscFlowLayoutPanel garvanexFlowLayoutPanel1;
        private Garvanex.Controls.Controls.CscTextEdit _ntpInterval;
        private Garvanex.Controls.Controls.CscLookupEdit _ntpIntervalUnit;

      #endregion
    }
}
