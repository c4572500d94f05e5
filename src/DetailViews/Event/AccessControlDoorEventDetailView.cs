/*
 * Shows an access control door event in four editor rows (event type, title, source, access
 * control code) and connects them to an AccessControlDoorEventDetailViewModel. The bindings are
 * added when the view model is bound and dropped when it is unbound. The event type row binds to
 * the parent EventViewModel rather than to this view's own view model. The source and code boxes
 * are read-only, so they change only through their buttons' commands.
 */
using Csc.Infrastructure.Utililities;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using DevExpress.XtraEditors.Controls;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public class AccessControlDoorEventDetailView : CscXtraView
    {
        IContainer components;
        CscScrollableControl Scrollable;
        CscPanel Panel;
        CscTableLayoutPanel Table;
        CscIconEditBox _source;
        CscTextBox _title;
        protected CscIconEditBox _eventType;
        CscIconEditBox _code;

        /// <summary>
        /// The null prompt is set after InitializeComponent because the editor instance does not
        /// exist before that call.
        /// </summary>
        public AccessControlDoorEventDetailView()
        {
            InitializeComponent();
            ((CustomIconTextEditControl) _eventType.CscIconTextEditButton.IconTextEdit).Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;
            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
        }

        void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws if any other view model type is bound to this view.
            var viewModel = (AccessControlDoorEventDetailViewModel)ViewModel;

            // The value is formatted through the enum display-name formatter, so the box shows a
            // display name rather than the raw enum.
            ControlBindings.AddBinding(_eventType.CscIconTextEditButton.IconTextEdit,
                x => x.EditValue, ((EventViewModel)viewModel.ParentViewModel),
                x => x.EventType, x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));

            ControlBindings.AddCommandBinding(_eventType.CscIconTextEditButton.SimpleButton,
                ((EventViewModel)viewModel.ParentViewModel).SelectEventTypeCommand);

            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);

            // A source id of 0 means no source is chosen. In that case the box shows
            // Resources.None instead of a formatted resource name.
            ControlBindings.AddOneWayBinding(_source.CscIconTextEditButton.IconTextEdit,
                x => x.EditValue, viewModel, vm => vm.SourceId,
                x => x == 0 ? Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));

            // With no source (id 0) the icon is cleared. Otherwise the image comes from the
            // resource type looked up in the current session's data cache.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_source.CscIconTextEditButton.IconTextEdit,
                x => x.Image, viewModel, x => x.SourceId, x => x == 0 ? null : x.GetResourceImageType(Globals.CurrentSession.DataReader.Cache).GetImage16());

            ControlBindings.AddCommandBinding(_source.CscIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand);

            // A null AccessControlEvent shows an empty value because of the null-conditional
            // Description.
            ControlBindings.AddOneWayBinding(_code.CscIconTextEditButton.IconTextEdit,
                x => x.EditValue, viewModel, vm => vm.AccessControlEvent, x => x?.Description);

            ControlBindings.AddCommandBinding(_code.CscIconTextEditButton.SimpleButton, viewModel, 
                x => x.SelectAccessControlCodeCommand, 
                BindingOptions.SuppressDataErrors, 
                BindingOptions.AlwaysEnabled);

            // Stores the code row's caption under the property name "AccessControlEvent", which
            // the validation rule on that property is keyed by.
            viewModel.FieldNames["AccessControlEvent"] = _code.Caption;

            // The error manager reads errors from the bound view model and is registered with the
            // other bindings, so ControlBindings.Clear on unbind also covers it.
            ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        void OnViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended on every container and BeginInit is called on the editors'
        /// properties before configuration, then resumed and ended in the same nesting at the end.
        /// The table places event type, title, source and code in rows 0 to 3 of column 0.
        /// </summary>
        void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(AccessControlDoorEventDetailView));
            Scrollable = new CscScrollableControl();
            Panel = new CscPanel();
            Table = new CscTableLayoutPanel();
            _code = new CscIconEditBox();
            _source = new CscIconEditBox();
            _title = new CscTextBox();
            _eventType = new CscIconEditBox();
            Scrollable.SuspendLayout();
            ((ISupportInitialize)Panel).BeginInit();
            Panel.SuspendLayout();
            Table.SuspendLayout();
            ((ISupportInitialize)_code.IconTextEditProperties).BeginInit();
            ((ISupportInitialize)_source.IconTextEditProperties).BeginInit();
            ((ISupportInitialize)_title.TextEditProperties).BeginInit();
            SuspendLayout();

            // Scrollable
            Scrollable.Panel.Controls.Add(Panel);
            resources.ApplyResources(Scrollable, "Scrollable");
            Scrollable.Name = "Scrollable";
            Scrollable.TabStop = false;

            // Panel
            resources.ApplyResources(Panel, "Panel");
            Panel.BorderStyle = BorderStyles.NoBorder;
            Panel.ContentImageOffset = new Point(0, 0);
            Panel.Controls.Add(Table);
            Panel.Name = "Panel";

            // Table
            resources.ApplyResources(Table, "Table");
            Table.Controls.Add(_code, 0, 3);
            Table.Controls.Add(_source, 0, 2);
            Table.Controls.Add(_title, 0, 1);
            Table.Controls.Add(_eventType, 0, 0);
            Table.Name = "Table";

            // _code
            resources.ApplyResources(_code, "_code");
            _code.EditMaximumSize = new Size(380, 0);
            _code.IconTextEditButtonMaximumSize = new Size(0, 0);
            _code.IconTextEditProperties.Image = null;
            _code.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            _code.IconTextEditProperties.ReadOnly = true;
            _code.IsButtonVisible = true;
            _code.Name = "_code";

            // _source
            resources.ApplyResources(_source, "_source");
            _source.EditMaximumSize = new Size(380, 0);
            _source.IconTextEditButtonMaximumSize = new Size(0, 0);
            _source.IconTextEditProperties.Image = null;
            _source.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Left;
            _source.IconTextEditProperties.ReadOnly = true;
            _source.IsButtonVisible = true;
            _source.Name = "_source";

            // _title
            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new Size(380, 0);
            _title.Name = "_title";

            // _eventType
            resources.ApplyResources(_eventType, "_eventType");
            _eventType.EditMaximumSize = new Size(380, 0);
            _eventType.Name = "_eventType";

            // AccessControlDoorEventDetailView
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(Scrollable);
            Name = "AccessControlDoorEventDetailView";
            Scrollable.ResumeLayout(false);
            Scrollable.PerformLayout();
            ((ISupportInitialize)Panel).EndInit();
            Panel.ResumeLayout(false);
            Panel.PerformLayout();
            Table.ResumeLayout(false);
            Table.PerformLayout();
            ((ISupportInitialize)_code.IconTextEditProperties).EndInit();
            ((ISupportInitialize)_source.IconTextEditProperties).EndInit();
            ((ISupportInitialize)_title.TextEditProperties).EndInit();
            ResumeLayout(false);
        }
    }
}
