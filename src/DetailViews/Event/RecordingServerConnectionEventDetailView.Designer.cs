using System;
using CentralServer;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using System.ComponentModel;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Controls;
using System.Windows.Forms;
using Garvanex.Controls.UserControls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public class RecordingServerConnectionEventDetailView : CscXtraView
    {
        private System.ComponentModel.IContainer components;
        private CscScrollableControl Scrollable;
        private CscPanel Panel;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel Table;
        private CscIconEditBox _source;
        private CscTextBox _title;
        protected CscIconEditBox _eventType;
        private CscIconEditBox _recordingServer;
        private CscLookupEditBox _eventConnectionType;

        public RecordingServerConnectionEventDetailView()
        {
            this.InitializeComponent();
            this._eventType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt =
                Garvanex.Shell.Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;
            LookupHelpers.DefaultUi((RepositoryItemLookUpEdit) this._eventConnectionType.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry((RepositoryItemLookUpEdit) this._eventConnectionType.LookUpEdit.Properties);
            this._eventConnectionType.LookUpEdit.HandleEmptyText = true;
            this._eventConnectionType.LookUpEdit.HandleNotInList = true;
            this.ViewModelBinding += new System.EventHandler(this.OnViewModelBinding);
            this.ViewModelUnbinding += new System.EventHandler(this.OnViewModelUnbinding);
        }

        private void OnViewModelBinding(object sender, System.EventArgs e)
        {
            RecordingServerConnectionEventDetailViewModel viewModel =
                (RecordingServerConnectionEventDetailViewModel) this.ViewModel;
            this.ControlBindings.AddBinding<CscIconTextEdit, object, EventViewModel, EventTypes>(this._eventType
                    .CscIconTextEditButton.IconTextEdit, (x => x.EditValue), (EventViewModel) viewModel.ParentViewModel,
                (x => x.EventType), (Func<EventTypes, object>) (x =>
                {
                    return Csc.Infrastructure.Utililities.Conversion.FormatWith((object) x,
                        (ICustomFormatter) Globals.Formatters.EnumDisplayNameFormatter, (string) null);
                }), null, DataSourceUpdateMode.OnPropertyChanged,
                false);
            this.ControlBindings.AddCommandBinding((Control) this._eventType.CscIconTextEditButton.SimpleButton,
                ((EventViewModel) viewModel.ParentViewModel).SelectEventTypeCommand,
                (Csc.Infrastructure.Bindings.Commands.BindingOptions) 2, (object) null);
            this.ControlBindings.AddBinding<CscTextEdit, object, RecordingServerConnectionEventDetailViewModel, string>(this._title.TextEdit, (x => x.EditValue), viewModel,
                (x => x.Title), null,
                null, DataSourceUpdateMode.OnPropertyChanged, false);
            this.ControlBindings.AddOneWayBinding<CscIconTextEdit, object, RecordingServerConnectionEventDetailViewModel, int>(this._source.CscIconTextEditButton.IconTextEdit, (x => x.EditValue),
                viewModel, (x => x.SourceId), (Func<int, object>) (x =>
                {
                    if (x == 0)
                        return (object) Garvanex.Shell.Properties.Resources.None;
                    return Csc.Infrastructure.Utililities.Conversion.FormatWith((object) x,
                        (ICustomFormatter) Globals.Formatters.ResourceDisplayNameFormatter, (string) null);
                }));
            this.ControlBindings
                .AddOneWayNotifyPropertyChangedBinding<CscIconTextEdit, object,
                    RecordingServerConnectionEventDetailViewModel, int>(this._source.CscIconTextEditButton
                    .IconTextEdit, (x => x.Image), viewModel, (x => x.SourceId),
                    (Func<int, object>) (x =>
                    {
                        if (x != 0)
                            return ImageHelper.GetImage16(
                                CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache));
                        return (object) null;
                    }));
            this.ControlBindings.AddCommandBinding((Control) this._source.CscIconTextEditButton.SimpleButton,
                viewModel.ChangeSourceCommand,
                (Csc.Infrastructure.Bindings.Commands.BindingOptions) 2, (object) null);
            this.ControlBindings.AddOneWayBinding<CscIconTextEdit, object, RecordingServerConnectionEventDetailViewModel, int>(this._recordingServer.CscIconTextEditButton.IconTextEdit, (x => x.EditValue),
                viewModel, (x => x.RecordingServerId), (Func<int, object>) (x =>
                {
                    if (x == 0)
                        return (object) Garvanex.Shell.Properties.Resources.Strings_Any_server;
                    return Csc.Infrastructure.Utililities.Conversion.FormatWith((object) x,
                        (ICustomFormatter) Globals.Formatters.ResourceDisplayNameFormatter, (string) null);
                }));
            this.ControlBindings
                .AddOneWayNotifyPropertyChangedBinding<CscIconTextEdit, object,
                    RecordingServerConnectionEventDetailViewModel, int>(this._recordingServer
                    .CscIconTextEditButton.IconTextEdit, (x => x.Image), viewModel, (x => x.RecordingServerId),
                    (Func<int, object>) (x =>
                    {
                        if (x != 0)
                            return ImageHelper.GetImage16(
                                CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache));
                        return (object) null;
                    }));
            this.ControlBindings.AddCommandBinding<CscSimpleButton, RecordingServerConnectionEventDetailViewModel,
                Csc.Infrastructure.Bindings.Commands.ICommand>(this._recordingServer.CscIconTextEditButton.SimpleButton,
                viewModel, (x => x.SelectServerCommand),
                (Csc.Infrastructure.Bindings.Commands.BindingOptions) 1,
                (Csc.Infrastructure.Bindings.Commands.BindingOptions) 2);
            ((RepositoryItemLookUpEditBase) this._eventConnectionType.LookUpEdit.Properties).DataSource =
                (object) viewModel.ConnectionStates.ToLookupEntryList<ConnectionState>(
                    Globals.Formatters.EnumDisplayNameFormatter, (Func<ConnectionState, object>) null, (string) null);
            this.ControlBindings
                .AddBinding<Garvanex.Controls.Controls.CscLookupEdit, object,
                    RecordingServerConnectionEventDetailViewModel, ConnectionState>(this._eventConnectionType
                    .LookUpEdit, x => x.EditValue, viewModel,
                    (x => x.ConnectionState),
                    null,
                    null, DataSourceUpdateMode.OnPropertyChanged,
                    false);
            this.ControlBindings.Register((IDisposable) new DxPropertyErrorManager((ContainerControl) this)
            {
                DataSource = (object) this.ViewModel
            });
        }

        private void OnViewModelUnbinding(object sender, System.EventArgs e)
        {
            this.ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (RecordingServerConnectionEventDetailView));
            this.Scrollable = new CscScrollableControl();
            this.Panel = new CscPanel();
            this.Table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._recordingServer = new CscIconEditBox();
            this._source = new CscIconEditBox();
            this._title = new CscTextBox();
            this._eventType = new CscIconEditBox();
            this._eventConnectionType = new CscLookupEditBox();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this.Panel).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize) this._recordingServer.IconTextEditProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this._source.IconTextEditProperties).BeginInit();
            ((System.ComponentModel.ISupportInitialize) this._title.TextEditProperties).BeginInit();
            this.SuspendLayout();
            this.Scrollable.Panel.Controls.Add((System.Windows.Forms.Control) this.Panel);
            resources.ApplyResources((object) this.Scrollable, "Scrollable");
            this.Scrollable.Name = "Scrollable";
            this.Scrollable.TabStop = false;
            resources.ApplyResources((object) this.Panel, "Panel");
            this.Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Panel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this.Panel.Controls.Add((System.Windows.Forms.Control) this.Table);
            this.Panel.Name = "Panel";
            resources.ApplyResources((object) this.Table, "Table");
            this.Table.Controls.Add((System.Windows.Forms.Control) this._eventConnectionType, 0, 4);
            this.Table.Controls.Add((System.Windows.Forms.Control) this._recordingServer, 0, 3);
            this.Table.Controls.Add((System.Windows.Forms.Control) this._source, 0, 2);
            this.Table.Controls.Add((System.Windows.Forms.Control) this._title, 0, 1);
            this.Table.Controls.Add((System.Windows.Forms.Control) this._eventType, 0, 0);
            this.Table.Name = "Table";
            resources.ApplyResources((object) this._recordingServer, "_recordingServer");
            this._recordingServer.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._recordingServer.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._recordingServer.IconTextEditProperties.Image = (System.Drawing.Image) null;
            this._recordingServer.IconTextEditProperties.ImageHorizontalAlignment =
                Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Right;
            this._recordingServer.IconTextEditProperties.ReadOnly = true;
            this._recordingServer.IsButtonVisible = true;
            this._recordingServer.Name = "_recordingServer";
            resources.ApplyResources((object) this._source, "_source");
            this._source.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._source.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._source.IconTextEditProperties.Image = (System.Drawing.Image) null;
            this._source.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Right;
            this._source.IconTextEditProperties.ReadOnly = true;
            this._source.IsButtonVisible = true;
            this._source.Name = "_source";
            resources.ApplyResources((object) this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            resources.ApplyResources((object) this._eventType, "_eventType");
            this._eventType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._eventType.Name = "_eventType";
            resources.ApplyResources((object) this._eventConnectionType, "_eventConnectionType");
            this._eventConnectionType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._eventConnectionType.Name = "_eventConnectionType";
            resources.ApplyResources((object) this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add((System.Windows.Forms.Control) this.Scrollable);
            this.Name = "RecordingServerConnectionEventDetailView";
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) this.Panel).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize) this._recordingServer.IconTextEditProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize) this._source.IconTextEditProperties).EndInit();
            ((System.ComponentModel.ISupportInitialize) this._title.TextEditProperties).EndInit();
            this.ResumeLayout(false);
        }
    }
}
