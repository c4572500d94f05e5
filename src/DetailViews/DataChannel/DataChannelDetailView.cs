/*
 * Lays out the editor for one data channel as a six-row table and, once a view model is attached,
 * binds each field to DataChannelDetailViewModel. Title and data id are two-way text bindings and
 * the source GUID is one-way. The data source, recording config and storage boxes are read-only
 * icon edits whose buttons run the view model's select commands, so those three values change only
 * through the commands. Validation errors are shown by an error manager registered after all
 * bindings.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Csc.Views;
using Color = System.Drawing.Color;
using Image = System.Drawing.Image;
using Size = System.Drawing.Size;

namespace Garvanex.Shell.Views.DetailViews.DataChannel
{
    public class DataChannelDetailView : DetailView
    {
        private IContainer components = null;
        private CscTableLayoutPanel _table;
        private Controls.UserControls.CscTextBox _title;
        private Controls.UserControls.CscTextBox _dataId;
        private Controls.UserControls.CscIconEditBox _dataSourceId;
        private Controls.UserControls.CscTextBox _sourceGuid;
        private Controls.UserControls.CscIconEditBox _mainstreamStorage;
        private Controls.UserControls.CscIconEditBox _recordingConfig;

        public DataChannelDetailView()
        {
            InitializeComponent();

            ViewModelBinding += OnViewModelBinding;
        }

        /// <summary>
        /// Runs on the ViewModelBinding event hooked in the constructor. The cast throws
        /// InvalidCastException if any other view model type is attached.
        /// </summary>
        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var vm = (DataChannelDetailViewModel)ViewModel;

            // Title and DataId bind two-way on EditValue. SourceGuid below is one-way, and the
            // view model's SourceGuid setter is private.
            ControlBindings.AddBinding<CscTextEdit, object, DataChannelDetailViewModel, string>(_title.TextEdit, x => x.EditValue, vm, x => x.Title);
            ControlBindings.BindResourceId(_dataSourceId.CscIconTextEditButton.IconTextEdit, vm, x => x.DataSourceId);
            ControlBindings.AddCommandBinding<CscSimpleButton, DataChannelDetailViewModel, ICommand>(_dataSourceId.CscIconTextEditButton.SimpleButton, vm, x => x.SelectDataSourceCommand, BindingOptions.OneWay, BindingOptions.Command);
            ControlBindings.AddBinding<CscTextEdit, object, DataChannelDetailViewModel, string>(_dataId.TextEdit, x => x.EditValue, vm, x => x.DataId);
            ControlBindings.BindResourceId(_recordingConfig.CscIconTextEditButton.IconTextEdit, vm, x => x.MainstreamRecordingConfigId);
            ControlBindings.AddCommandBinding(_recordingConfig.CscIconTextEditButton.SimpleButton, vm.SelectRecordingConfigCommand, BindingOptions.Command);
            ControlBindings.BindServerStorageId(_mainstreamStorage.CscIconTextEditButton.IconTextEdit, vm, x => x.MainstreamStorageId);
            ControlBindings.AddCommandBinding(_mainstreamStorage.CscIconTextEditButton.SimpleButton, vm.SelectStorageCommand, BindingOptions.Command);
            ControlBindings.AddOneWayBinding<CscTextEdit, object, DataChannelDetailViewModel, string>(_sourceGuid.TextEdit, x => x.EditValue, vm, x => x.SourceGuid);

            // Maps property names to the captions shown beside their editors. Only Title,
            // DataSourceId and DataId get entries.
            vm.FieldNames["Title"] = _title.Caption;
            vm.FieldNames["DataSourceId"] = _dataSourceId.Caption;
            vm.FieldNames["DataId"] = _dataId.Caption;
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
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
        /// Builds the six editors between BeginInit/EndInit and SuspendLayout/ResumeLayout pairs,
        /// so layout and property initialisation wait until every setting is made. Rows from top
        /// are title, data source, data id, recording config, storage and source GUID. Each edit is
        /// capped at a maximum width of 380.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(DataChannelDetailView));
            _table = new CscTableLayoutPanel();
            _sourceGuid = new Controls.UserControls.CscTextBox();
            _mainstreamStorage = new Controls.UserControls.CscIconEditBox();
            _recordingConfig = new Controls.UserControls.CscIconEditBox();
            _dataSourceId = new Controls.UserControls.CscIconEditBox();
            _title = new Controls.UserControls.CscTextBox();
            _dataId = new Controls.UserControls.CscTextBox();
            _table.SuspendLayout();
            this._sourceGuid.TextEditProperties.BeginInit();
            this._mainstreamStorage.IconTextEditProperties.BeginInit();
            this._recordingConfig.IconTextEditProperties.BeginInit();
            this._dataSourceId.IconTextEditProperties.BeginInit();
            this._title.TextEditProperties.BeginInit();
            this._dataId.TextEditProperties.BeginInit();
            this.SuspendLayout();
            resources.ApplyResources(this._table, "_table");
            _table.Controls.Add(this._sourceGuid, 0, 5);
            _table.Controls.Add(this._mainstreamStorage, 0, 4);
            _table.Controls.Add(this._recordingConfig, 0, 3);
            _table.Controls.Add(this._dataSourceId, 0, 1);
            _table.Controls.Add(this._title, 0, 0);
            _table.Controls.Add(this._dataId, 0, 2);
            _table.LineColor = Color.Empty;
            _table.LineWidth = 0F;
            _table.Name = "_table";
            resources.ApplyResources(this._sourceGuid, "_sourceGuid");
            this._sourceGuid.EditMaximumSize = new Size(380, 0);
            this._sourceGuid.Name = "_sourceGuid";
            this._sourceGuid.TextEditProperties.ReadOnly = true;
            resources.ApplyResources(this._mainstreamStorage, "_mainstreamStorage");
            this._mainstreamStorage.EditMaximumSize = new Size(380, 0);
            this._mainstreamStorage.IconTextEditButtonMaximumSize = new Size(0, 0);
            this._mainstreamStorage.IconTextEditProperties.Image = null;
            this._mainstreamStorage.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Right;
            this._mainstreamStorage.IconTextEditProperties.ReadOnly = true;
            this._mainstreamStorage.IsButtonVisible = true;
            this._mainstreamStorage.Name = "_mainstreamStorage";
            resources.ApplyResources(this._recordingConfig, "_recordingConfig");
            this._recordingConfig.EditMaximumSize = new Size(380, 0);
            this._recordingConfig.IconTextEditButtonMaximumSize = new Size(0, 0);
            this._recordingConfig.IconTextEditProperties.Image = null;
            this._recordingConfig.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Right;
            this._recordingConfig.IconTextEditProperties.ReadOnly = true;
            this._recordingConfig.IsButtonVisible = true;
            this._recordingConfig.Name = "_recordingConfig";
            resources.ApplyResources(this._dataSourceId, "_dataSourceId");
            this._dataSourceId.EditMaximumSize = new Size(380, 0);
            this._dataSourceId.IconTextEditButtonMaximumSize = new Size(0, 0);
            this._dataSourceId.IconTextEditProperties.Image = null;
            this._dataSourceId.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Right;
            this._dataSourceId.IconTextEditProperties.ReadOnly = true;
            this._dataSourceId.IsButtonVisible = true;
            this._dataSourceId.Name = "_dataSourceId";
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new Size(380, 0);
            this._title.Name = "_title";
            resources.ApplyResources(this._dataId, "_dataId");
            this._dataId.EditMaximumSize = new Size(380, 0);
            this._dataId.Name = "_dataId";
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(_table);
            this.Name = "DataChannelDetailView";
            _table.ResumeLayout(false);
            _table.PerformLayout();
            this._sourceGuid.TextEditProperties.EndInit();
            this._mainstreamStorage.IconTextEditProperties.EndInit();
            this._recordingConfig.IconTextEditProperties.EndInit();
            this._dataSourceId.IconTextEditProperties.EndInit();
            this._title.TextEditProperties.EndInit();
            this._dataId.TextEditProperties.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
