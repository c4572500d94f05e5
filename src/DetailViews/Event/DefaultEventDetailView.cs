/*
 * Shows an event's type, title and source in a three-row table inside a scrollable panel. The
 * constructor builds the controls and hooks the binding events. When a view model is bound, the
 * event-type editor and its button bind to the parent EventViewModel, while the title, its
 * read-only state, the source id and the change-source button bind to the detail view model. An
 * error manager displays that model's validation errors. Unbinding clears the bindings.
 */
using System;
using System.ComponentModel;
using System.Linq.Expressions;
using System.Windows.Forms;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Csc.Data.Localization;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <exclude />
    public class DefaultEventDetailView : CscXtraView
    {
        private System.ComponentModel.IContainer components;
        private Garvanex.Controls.Controls.CscScrollableControl Scrollable;
        private Garvanex.Controls.Controls.CscPanel Panel;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel Table;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        protected Garvanex.Controls.UserControls.CscIconEditBox _eventType;
        private Garvanex.Controls.UserControls.CscIconEditBox _source;

        public DefaultEventDetailView()
        {
            InitializeComponent();

            // This prompt appears in the event-type editor while no event type is set.
            _eventType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Garvanex.Shell.Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;
            ViewModelBinding += DefaultActionDetailView_ViewModelBinding;
            ViewModelUnbinding += DefaultActionDetailView_ViewModelUnbinding;
        }

        private void DefaultActionDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast requires a DefaultEventDetailViewModel, and the next lines require its
            // ParentViewModel to be an EventViewModel; otherwise binding throws
            // InvalidCastException.
            var vm = (DefaultEventDetailViewModel) ViewModel;

            // The event type lives on the parent model and is shown through the enum display-name
            // formatter.
            ControlBindings.AddBinding(_eventType.CscIconTextEditButton.IconTextEdit, x => x.EditValue,
                (EventViewModel) vm.ParentViewModel, x => x.EventType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_eventType.CscIconTextEditButton.SimpleButton,
                ((EventViewModel) vm.ParentViewModel).SelectEventTypeCommand, BindingOptions.UseAlways);
            ControlBindings.AddBinding(_title.Edit, x => x.EditValue, vm, x => x.Title);
            // The title becomes read-only for system events.
            ControlBindings.AddBinding(_title.Edit, x => x.ReadOnly, vm, x => x.IsSystem);
            ControlBindings.BindResourceId(_source.CscIconTextEditButton.IconTextEdit, vm, x => x.SourceId);
            ControlBindings.AddCommandBinding(_source.CscIconTextEditButton.SimpleButton, vm.ChangeSourceCommand,
                BindingOptions.UseAlways);
            ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = vm});
            // Uses the source field's caption as the display name of the SourceId property.
            vm.FieldNames["SourceId"] = _source.Caption;
        }

        private void DefaultActionDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Drops the bindings made on binding, so the previous view model is no longer wired to
            // these controls.
            ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// In the table, the event type sits in row 0, the title in row 1 and the source in row 2,
        /// all in column 0.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DefaultEventDetailView));
            this.Scrollable = new Garvanex.Controls.Controls.CscScrollableControl();
            this.Panel = new Garvanex.Controls.Controls.CscPanel();
            this.Table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._source = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._eventType = new Garvanex.Controls.UserControls.CscIconEditBox();
            this.Scrollable.Panel.SuspendLayout();
            this.Scrollable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).BeginInit();
            this.Panel.SuspendLayout();
            this.Table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._source.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._eventType.IconTextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Scrollable
            // 
            this.Scrollable.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this.Scrollable, "Scrollable");
            this.Scrollable.Name = "Scrollable";
            // 
            // Scrollable.Panel
            // 
            this.Scrollable.Panel.Controls.Add(this.Panel);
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
            this.Table.Controls.Add(this._source, 0, 2);
            this.Table.Controls.Add(this._title, 0, 1);
            this.Table.Controls.Add(this._eventType, 0, 0);
            this.Table.LineColor = System.Drawing.Color.Empty;
            this.Table.LineWidth = 0F;
            this.Table.Name = "Table";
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
            this._eventType.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._eventType.IconTextEditProperties.Image = null;
            this._eventType.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._eventType.IconTextEditProperties.ReadOnly = true;
            this._eventType.IsButtonVisible = true;
            this._eventType.Name = "_eventType";
            // 
            // DefaultEventDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.Scrollable);
            this.Name = "DefaultEventDetailView";
            this.Scrollable.Panel.ResumeLayout(false);
            this.Scrollable.Panel.PerformLayout();
            this.Scrollable.ResumeLayout(false);
            this.Scrollable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Panel)).EndInit();
            this.Panel.ResumeLayout(false);
            this.Panel.PerformLayout();
            this.Table.ResumeLayout(false);
            this.Table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._source.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._eventType.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
