/*
 * Builds a small settings page whose text box and check box, laid out in a two-row table, edit the
 * port and device-timestamp values of a plugin page view model. InitializeComponent creates the
 * controls first; once a view model is bound, each control's edit value is bound to the matching
 * property and its caption is recorded under that property's name.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.BaseUserControls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Device.Plugins
{
    public class MobotixVaxAlprOnvifPluginPageView : DetailView
    {
        private IContainer components;
        private CscTableLayoutPanel _table;
        private CscTextBox _port;
        private CscCheckBox _useDeviceTimestamp;

        public MobotixVaxAlprOnvifPluginPageView()
        {
            InitializeComponent();
            // Binding waits for this event because the handler reads and casts ViewModel.
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, System.EventArgs e)
        {
            // The cast throws if a view model of another type is bound.
            var viewModel = (MobotixVaxAlprOnvifPluginPageViewModel)ViewModel;

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

            // OnPropertyChanged writes each edit to the view model immediately instead of on
            // validation.
            ControlBindings.AddBinding(_port.Edit, x => x.EditValue, viewModel, x => x.Port, null, null, DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddBinding(_useDeviceTimestamp.Edit, x => x.EditValue, viewModel, x => x.UseDeviceTimestamp, null, null, DataSourceUpdateMode.OnPropertyChanged);

            // Keys match the bound property names, pairing each with its visible caption.
            viewModel.FieldNames["Port"] = _port.Caption;
            viewModel.FieldNames["UseDeviceTimestamp"] = _useDeviceTimestamp.Caption;
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control"/> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // InitializeComponent never assigns components, so it may still be null here.
            if (disposing && components != null)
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MobotixVaxAlprOnvifPluginPageView));
            _table = new CscTableLayoutPanel();
            _useDeviceTimestamp = new CscCheckBox();
            _port = new CscTextBox();
            _table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_useDeviceTimestamp.CheckEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_port.TextEditProperties)).BeginInit();
            SuspendLayout();
            // 
            // _table
            // 
            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(_useDeviceTimestamp, 0, 1);
            _table.Controls.Add(_port, 0, 0);
            _table.LineColor = Color.Empty;
            _table.LineWidth = 0F;
            _table.Name = "_table";
            // 
            // _useDeviceTimestamp
            // 
            _useDeviceTimestamp.Appearance.BackColor = (Color)resources.GetObject("_useDeviceTimestamp.Appearance.BackColor");
            _useDeviceTimestamp.Appearance.Options.UseBackColor = true;
            resources.ApplyResources(_useDeviceTimestamp, "_useDeviceTimestamp");
            _useDeviceTimestamp.Checked = false;
            _useDeviceTimestamp.CheckEditProperties.AutoHeight = (bool)resources.GetObject("_useDeviceTimestamp.CheckEditProperties.AutoHeight");
            _useDeviceTimestamp.CheckEditProperties.AutoWidth = true;
            _useDeviceTimestamp.CheckEditProperties.Caption = resources.GetString("_useDeviceTimestamp.CheckEditProperties.Caption");
            _useDeviceTimestamp.CheckEditProperties.FullFocusRect = true;
            _useDeviceTimestamp.CheckStyle = ((DevExpress.XtraEditors.Controls.CheckStyles)(((DevExpress.XtraEditors.Controls.CheckStyles.Radio | DevExpress.XtraEditors.Controls.CheckStyles.UserDefined) | DevExpress.XtraEditors.Controls.CheckStyles.Native)));
            _useDeviceTimestamp.IsDescriptionVisible = true;
            _useDeviceTimestamp.Name = "_useDeviceTimestamp";
            // 
            // _port
            // 
            resources.ApplyResources(_port, "_port");
            _port.EditMaximumSize = new Size(380, 0);
            _port.Name = "_port";
            // 
            // MobotixVaxAlprOnvifPluginPageView
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(_table);
            Name = "MobotixVaxAlprOnvifPluginPageView";
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_useDeviceTimestamp.CheckEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_port.TextEditProperties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
