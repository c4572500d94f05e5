/*
 * Edits a video wall event by binding a set of editors to a VideoWallEventDetailViewModel, with
 * the event type coming from its parent EventViewModel. The constructor prepares the two lookup
 * editors and subscribes to the binding and unbinding events. On binding, the handler wires value,
 * image and command bindings, fills both lookup lists and registers field captions with an error
 * manager. On unbinding, all bindings are cleared and the lookup lists are detached, so each bind
 * starts with no bindings in place.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using DevExpress.XtraGrid.Columns;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public class VideoWallEventDetailView : CscXtraView
    {
        private System.ComponentModel.IContainer components;
        private CscScrollableControl Scrollable;
        private CscPanel Panel;
        private CscTableLayoutPanel Table;
        private CscIconEditBox _source;
        private CscTextBox _title;
        protected CscIconEditBox _eventType;
        private CscTextBox _viewPortIndex;
        private CscLookupEditBox _screenIndex;
        private CscIconEditBox _object;
        private CscLookupEditBox2 _mode;

        #region Built-in

        public VideoWallEventDetailView()
        {
            InitializeComponent();
            _eventType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;
            // Both lookups get the shared styling and entry formatting here, once per view; their
            // data sources are attached only while a view model is bound.
            LookupHelpers.DefaultUi(_screenIndex.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_screenIndex.LookUpEdit.Properties);
            _screenIndex.LookUpEdit.HandleEmptyText = true;
            _screenIndex.LookUpEdit.HandleNotInList = true;

            LookupHelpers.DefaultUi(_mode.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_mode.LookUpEdit.Properties);
            _mode.LookUpEdit.HandleEmptyText = true;
            _mode.LookUpEdit.HandleNotInList = true;

            ViewModelBinding += OpcClientEventDetailView_ViewModelBinding;
            ViewModelUnbinding += OpcClientEventDetailView_ViewModelUnbinding;
        }

        #endregion

        #region Event handlers

        private void OpcClientEventDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws if ViewModel is not a VideoWallEventDetailViewModel, and the event
            // type binding below also requires ParentViewModel to be an EventViewModel.
            var viewModel = (VideoWallEventDetailViewModel)ViewModel;
            // EventType is shown through the enum display-name formatter and pushed back on each
            // property change; the button next to it runs the parent's SelectEventTypeCommand.
            ControlBindings.AddBinding(
                this._eventType.CscIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                (EventViewModel)viewModel.ParentViewModel,
                x => x.EventType,
                x => Conversion.FormatWith(x, Globals.Formatters.EnumDisplayNameFormatter, null),
                null,
                DataSourceUpdateMode.OnPropertyChanged);
            ControlBindings.AddCommandBinding(_eventType.CscIconTextEditButton.SimpleButton, ((EventViewModel)viewModel.ParentViewModel).SelectEventTypeCommand);

            ControlBindings.AddBinding(this._title.TextEdit, x => x.EditValue, viewModel, x => x.Title);

            // Source is shown one way only, since its text box is read-only and
            // ChangeSourceCommand changes it. For example, SourceId 0 shows the None resource
            // string and no image, while any other id shows that resource's display name.
            ControlBindings.AddOneWayBinding(
                this._source.CscIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                viewModel,
                x => x.SourceId,
                x => x == 0 ? Properties.Resources.None : Conversion.FormatWith(x, Globals.Formatters.ResourceDisplayNameFormatter, null));
            // The icon comes from the resource's image type, looked up in the current session's
            // cache; id 0 clears it.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(
                this._source.CscIconTextEditButton.IconTextEdit,
                x => x.Image,
                viewModel,
                x => x.SourceId,
                x => x == 0 ? null :
                  ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)));
            ControlBindings.AddCommandBinding(_source.CscIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand);

            // The mode list is rebuilt from every VideoWallEventMode value on each bind, with
            // display names as entry text.
            _mode.LookUpEdit.Properties.DataSource = Enum.GetValues(typeof(CentralServer.VideoWallEventMode)).OfType<CentralServer.VideoWallEventMode>().ToList().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);
            ControlBindings.AddBinding(this._mode.LookUpEdit, x => x.EditValue, viewModel, x => x.Mode);

            // Screen choices come from the view model, so the list is only as current as
            // ScreenIndices was at bind time.
            _screenIndex.LookUpEdit.Properties.DataSource = viewModel.ScreenIndices;
            ControlBindings.AddBinding(this._screenIndex.LookUpEdit, x => x.EditValue, viewModel, x => x.ScreenIndex);

            ControlBindings.AddBinding(this._viewPortIndex.TextEdit, x => x.EditValue, viewModel, x => x.ViewPortId);

            // ObjectId 0 is shown as the "any resource" string instead of a resource name.
            ControlBindings.AddOneWayBinding(
                this._object.CscIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                viewModel,
                x => x.ObjectId,
                x => x == 0 ? Properties.Resources.Strings_Any_resource : Conversion.FormatWith(x, Globals.Formatters.ResourceDisplayNameFormatter, null));
            ControlBindings.AddNotifyPropertyChangedBinding(
                this._object.CscIconTextEditButton.IconTextEdit,
                x => x.Image,
                viewModel,
                x => x.ObjectId,
                x => x == 0 ? null :
                  ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)));
            ControlBindings.AddCommandBinding(_object.CscIconTextEditButton.SimpleButton, viewModel.SelectObjectCommand);

            // Keys use nameof, so renaming a view model property keeps its caption entry in step.
            viewModel.FieldNames[nameof(viewModel.ScreenIndex)] = this._screenIndex.Caption;
            viewModel.FieldNames[nameof(viewModel.ViewPortId)] = this._viewPortIndex.Caption;
            viewModel.FieldNames[nameof(viewModel.ObjectId)] = this._object.Caption;
            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        private void OpcClientEventDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Bindings are removed first, and then the lookup lists are nulled so the editors stop
            // referencing the old view model's data.
            ControlBindings.Clear();
            _mode.LookUpEdit.Properties.DataSource = null;
            _screenIndex.LookUpEdit.Properties.DataSource = null;
        }

        #endregion

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout as one table column. Rows 0 to 6 hold event type, title, source, mode,
        /// screen index, viewport and object, and the source and object text fields are read-only.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VideoWallEventDetailView));
            this.Scrollable = new CscScrollableControl();
            this.Panel = new CscPanel();
            this.Table = new CscTableLayoutPanel();
            this._object = new CscIconEditBox();
            this._screenIndex = new CscLookupEditBox();
            this._viewPortIndex = new CscTextBox();
            this._source = new CscIconEditBox();
            this._title = new CscTextBox();
            this._eventType = new CscIconEditBox();
            this._mode = new CscLookupEditBox2();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._object.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewPortIndex.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._source.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._mode.LookUpEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Scrollable
            // 
            this.Scrollable.Panel.Controls.Add(this.Panel);
            resources.ApplyResources(this.Scrollable, "Scrollable");
            this.Scrollable.Name = "Scrollable";
            this.Scrollable.TabStop = false;
            // 
            // Panel
            // 
            resources.ApplyResources(this.Panel, "Panel");
            this.Panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.Panel.ContentImageOffset = new System.Drawing.Point(0, 0);
            this.Panel.Controls.Add(this.Table);
            this.Panel.Name = "Panel";
            // 
            // Table
            // 
            resources.ApplyResources(this.Table, "Table");
            this.Table.Controls.Add(this._mode, 0, 3);
            this.Table.Controls.Add(this._object, 0, 6);
            this.Table.Controls.Add(this._screenIndex, 0, 4);
            this.Table.Controls.Add(this._viewPortIndex, 0, 5);
            this.Table.Controls.Add(this._source, 0, 2);
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this._eventType, 0, 0);
            this.Table.Name = "Table";
            // 
            // _object
            // 
            resources.ApplyResources(this._object, "_object");
            this._object.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._object.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._object.IconTextEditProperties.Image = null;
            this._object.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._object.IconTextEditProperties.ReadOnly = true;
            this._object.IsButtonVisible = true;
            this._object.Name = "_object";
            // 
            // _screenIndex
            // 
            resources.ApplyResources(this._screenIndex, "_screenIndex");
            this._screenIndex.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._screenIndex.Name = "_screenIndex";
            // 
            // _viewPortIndex
            // 
            resources.ApplyResources(this._viewPortIndex, "_viewPortIndex");
            this._viewPortIndex.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._viewPortIndex.Name = "_viewPortIndex";
            // 
            // _source
            // 
            resources.ApplyResources(this._source, "_source");
            this._source.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._source.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._source.IconTextEditProperties.Image = null;
            this._source.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._source.IconTextEditProperties.ReadOnly = true;
            this._source.IsButtonVisible = true;
            this._source.Name = "_source";
            // 
            // _title
            // 
            resources.ApplyResources(this._title, "_title");
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Name = "_title";
            // 
            // _eventType
            // 
            resources.ApplyResources(this._eventType, "_eventType");
            this._eventType.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._eventType.Name = "_eventType";
            // 
            // _mode
            // 
            resources.ApplyResources(this._mode, "_mode");
            this._mode.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._mode.LookUpEditProperties.AutoHeight = ((bool)(resources.GetObject("_fileType.LookUpEditProperties.AutoHeight")));
            this._mode.LookUpEditProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("_fileType.LookUpEditProperties.Buttons"))))});
            this._mode.Name = "_mode";
            // 
            // VideoWallEventDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "VideoWallEventDetailView";
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._object.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._viewPortIndex.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._source.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._mode.LookUpEditProperties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
