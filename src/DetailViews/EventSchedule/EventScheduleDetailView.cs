/*
 * Edits an event schedule in two interchangeable editors: a visual schedule editor and a list
 * grid, shown one at a time in a single-control panel. When a view model binds, the view wires the
 * title and user-calendar controls to it, fills the schedule editor from its Items list and hands
 * the grid its own item view model. Changes move both ways: list changes reload the schedule
 * editor, and the schedule editor's DataUpdated pushes its items back through SetItems. The
 * _itemsUpdate flag keeps a reload from echoing straight back into the view model.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using CentralServer;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.EventSchedule
{
    public class EventScheduleDetailView : CscXtraView
    {
        public EventScheduleDetailView()
        {
            this.InitializeComponent();

            ViewModelType = typeof(GarvanexPageViewModel);
            // Binding and unbinding handlers attach and detach the per-view-model wiring, so one
            // view instance can be rebound to another view model.
            this.ViewModelBinding += this.OnViewModelBinding;
            this.ViewModelUnbinding += this.ReportDetailPageView_ViewModelUnbinding;
            _scheduleEditor.DataUpdated += _scheduleEditor_DataUpdated;

            // InitializeComponent selects the schedule editor first, so this sets the toggle
            // button to its list-view caption.
            UpdateControls();
        }

        private void _scheduleEditor_DataUpdated(object sender, EventArgs e)
        {
            // True only while Items_ListChanged is reloading the editor; skipping here stops a
            // reload from writing the same items back into the list it came from.
            if (_itemsUpdate) return;
            ((EventScheduleDetailViewModel)ViewModel).SetItems(this._scheduleEditor.GetCurrentItems());
        }

        /// <summary>
        /// Toggles the visible editor; the toggle button's Click is wired to this in
        /// InitializeComponent.
        /// </summary>
        private void cscSimpleButton1_Click(object sender, EventArgs e)
        {
            if (_singleControl.SelectedControl == _scheduleEditor)
            {
                _singleControl.SelectedControl = _gridEditor;
            }
            else
            {
                _singleControl.SelectedControl = _scheduleEditor;
                ((EventScheduleDetailViewModel)ViewModel).SetItems(this._scheduleEditor.GetCurrentItems());
            }
            this.UpdateControls();
        }

        private bool _itemsUpdate;

        /// <summary>
        /// Rebuilds the whole schedule editor from the view model's Items on every list change,
        /// whatever the change type.
        /// </summary>
        private void Items_ListChanged(object sender, ListChangedEventArgs e)
        {
            EventScheduleDetailViewModel viewModel = (EventScheduleDetailViewModel)ViewModel;

            _itemsUpdate = true;

            // The finally clears the flag even if LoadScheduleItems throws, so later DataUpdated
            // events are not silently dropped.
            try
            {
                _scheduleEditor.LoadScheduleItems(viewModel.Items.Select(x => new ScheduleItem(x.TimeFrom, x.TimeTo, 1)).ToList());
            }
            finally
            {
                _itemsUpdate = false;
            }
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            EventScheduleDetailViewModel viewModel = (EventScheduleDetailViewModel)this.ViewModel;

            // OnPropertyChanged writes Title on every edit rather than when the text box loses
            // focus.
            this.ControlBindings.AddBinding(_titleDetailedTextbox.TextEdit, x => x.Text, viewModel, x => x.Title, null, null, DataSourceUpdateMode.OnPropertyChanged, false);

            ControlBindings.BindResourceId(_userCalendar.CscIconTextEditButton.IconTextEdit, viewModel, x => x.UserCalendarId);

            ControlBindings.AddCommandBinding(_userCalendar.CscIconTextEditButton.SimpleButton, viewModel.ChangeUserCalendarCommand);

            // Initial fill; the ListChanged subscription below keeps the editor in step after
            // this.
            this._scheduleEditor.LoadScheduleItems(viewModel.Items.Select(x => new ScheduleItem(x.TimeFrom, x.TimeTo, 1)).ToList());

            _gridEditor.ViewModel = viewModel.ItemsViewModel;
            
            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = viewModel });
            viewModel.Items.ListChanged += this.Items_ListChanged;
        }

        private void ReportDetailPageView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // The as-cast and null check let unbinding run without throwing when no schedule view
            // model is bound.
            EventScheduleDetailViewModel viewModel = this.ViewModel as EventScheduleDetailViewModel;
            if (viewModel != null)
            {
                viewModel.Items.ListChanged -= this.Items_ListChanged;
            }

            _gridEditor.ViewModel = null;
            // Clearing the bindings also drops the error manager registered during binding.
            ControlBindings.Clear();
        }

        private void UpdateControls()
        {
            // The caption names the editor the button switches to, not the one on screen.
            _changeEditor.Text = _singleControl.SelectedControl == this._scheduleEditor ? Resources.ScheduleDetailView_UpdateControls_View_list : Resources.ScheduleDetailView_UpdateControls_View_editor;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets SelectedControl to _scheduleEditor; the constructor's UpdateControls call and the
        /// toggle logic compare against that instance.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EventScheduleDetailView));
            this.Header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._container = new Garvanex.Controls.Controls.CscScrollableControl();
            this._singleControl = new Garvanex.Controls.Layouts.SingleControlPanel();
            this._scheduleEditor = new EventScheduleEditor();
            this._gridEditor = new EventScheduleListEditor();
            this.cscLine2 = new Garvanex.Controls.UserControls.CscLine();
            this.cscTableLayoutPanel1 = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._editorCaption = new Garvanex.Controls.Controls.CscLabel();
            this._changeEditor = new Garvanex.Controls.Controls.CscSimpleButton();
            this.cscLine1 = new Garvanex.Controls.UserControls.CscLine();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._titleDetailedTextbox = new Garvanex.Controls.UserControls.CscTextBox();
            this._userCalendar = new Garvanex.Controls.UserControls.CscIconEditBox();
            this._container.Panel.SuspendLayout();
            this._container.SuspendLayout();
            this._singleControl.SuspendLayout();
            this.cscTableLayoutPanel1.SuspendLayout();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._titleDetailedTextbox.TextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._userCalendar.IconTextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // Header
            // 
            resources.ApplyResources(this.Header, "Header");
            resources.ApplyResources(this.Header.ControlPanel, "Header.Panel");
            this.Header.ControlPanel.Name = "Panel";
            this.Header.DrawLine = true;
            this.Header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.OnlyCaption2;
            this.Header.IsFormHeader = true;
            this.Header.Name = "Header";
            // 
            // _container
            // 
            this._container.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(this._container, "_container");
            this._container.Name = "_container";
            this._container.Panel.Controls.Add(this._singleControl);
            this._container.Panel.Controls.Add(this.cscLine2);
            this._container.Panel.Controls.Add(this.cscTableLayoutPanel1);
            this._container.Panel.Controls.Add(this.cscLine1);
            this._container.Panel.Controls.Add(this._table);
            this._container.Panel.Controls.Add(this.Header);
            // 
            // _singleControl
            // 
            this._singleControl.Controls.Add(this._scheduleEditor);
            this._singleControl.Controls.Add(this._gridEditor);
            resources.ApplyResources(this._singleControl, "_singleControl");
            this._singleControl.Name = "_singleControl";
            this._singleControl.SelectedControl = this._scheduleEditor;
            this._singleControl.SelectedIndex = 0;
            // 
            // _scheduleEditor
            // 
            resources.ApplyResources(this._scheduleEditor, "_scheduleEditor");
            this._scheduleEditor.Name = "_scheduleEditor";
            // 
            // _gridEditor
            // 
            resources.ApplyResources(this._gridEditor, "_gridEditor");
            this._gridEditor.Name = "_gridEditor";
            // 
            // cscLine2
            // 
            resources.ApplyResources(this.cscLine2, "cscLine2");
            this.cscLine2.LineWidth = 1;
            this.cscLine2.Name = "cscLine2";
            this.cscLine2.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // cscTableLayoutPanel1
            // 
            resources.ApplyResources(this.cscTableLayoutPanel1, "cscTableLayoutPanel1");
            this.cscTableLayoutPanel1.Controls.Add(this._editorCaption, 0, 0);
            this.cscTableLayoutPanel1.Controls.Add(this._changeEditor, 1, 0);
            this.cscTableLayoutPanel1.Name = "cscTableLayoutPanel1";
            // 
            // _editorCaption
            // 
            this._editorCaption.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.CaptionLabel;
            this._editorCaption.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ParagraphCaption;
            resources.ApplyResources(this._editorCaption, "_editorCaption");
            this._editorCaption.Name = "_editorCaption";
            // 
            // _changeEditor
            // 
            resources.ApplyResources(this._changeEditor, "_changeEditor");
            this._changeEditor.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.SimpleButtonDefault;
            this._changeEditor.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.DefaultButton;
            this._changeEditor.Name = "_changeEditor";
            this._changeEditor.Click += new System.EventHandler(this.cscSimpleButton1_Click);
            // 
            // cscLine1
            // 
            resources.ApplyResources(this.cscLine1, "cscLine1");
            this.cscLine1.LineWidth = 1;
            this.cscLine1.Name = "cscLine1";
            this.cscLine1.Orientation = Garvanex.Controls.Editors.Orientation.Horizontal;
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.Controls.Add(this._userCalendar, 0, 1);
            this._table.Controls.Add(this._titleDetailedTextbox, 0, 0);
            this._table.Name = "_table";
            // 
            // _titleDetailedTextbox
            // 
            resources.ApplyResources(this._titleDetailedTextbox, "_titleDetailedTextbox");
            this._titleDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._titleDetailedTextbox.Name = "_titleDetailedTextbox";
            // 
            // _userCalendar
            // 
            resources.ApplyResources(this._userCalendar, "_userCalendar");
            this._userCalendar.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._userCalendar.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._userCalendar.IconTextEditProperties.Image = null;
            this._userCalendar.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.NoImage;
            this._userCalendar.IconTextEditProperties.ReadOnly = true;
            this._userCalendar.IsButtonVisible = true;
            this._userCalendar.Name = "_userCalendar";
            // 
            // EventScheduleDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._container);
            this.Name = "EventScheduleDetailView";
            this._container.Panel.ResumeLayout(false);
            this._container.Panel.PerformLayout();
            this._container.ResumeLayout(false);
            this._container.PerformLayout();
            this._singleControl.ResumeLayout(false);
            this.cscTableLayoutPanel1.ResumeLayout(false);
            this.cscTableLayoutPanel1.PerformLayout();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._titleDetailedTextbox.TextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._userCalendar.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Garvanex.Controls.Controls.CscScrollableControl _container;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;

        public Garvanex.Controls.UserControls.CscViewHeaderControl Header;
        private Garvanex.Controls.UserControls.CscTextBox _titleDetailedTextbox;
        private EventScheduleEditor _scheduleEditor;
        private CscLine cscLine1;
        private CscLine cscLine2;
        private CscTableLayoutPanel cscTableLayoutPanel1;
        private CscLabel _editorCaption;
        private CscSimpleButton _changeEditor;
        private EventScheduleListEditor _gridEditor;
        /// <summary>
        /// The panel holds both editors; its SelectedControl decides which one is visible and which
        /// caption the toggle button shows.
        /// </summary>
        private SingleControlPanel _singleControl;
        private CscIconEditBox _userCalendar;
    }
}
