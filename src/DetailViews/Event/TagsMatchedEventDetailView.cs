/*
 * Shows a tags-matched event as three stacked rows: event type, title and source. When a
 * TagsMatchedEventDetailViewModel is attached, these rows are bound to it and to its parent
 * EventViewModel. The source box shows only a name and an icon, both computed from SourceId, and
 * changes only through the bound command. The bindings are cleared on unbinding.
 */
using System;
using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    /// <summary>
    /// Page of a tags-matched event: event type, title and source, one per row.
    /// </summary>
    public class TagsMatchedEventDetailView : CscXtraView
    {
        private readonly CscIconEditBox _eventType;
        private readonly CscTextBox _title;
        private readonly CscIconEditBox _source;

        public TagsMatchedEventDetailView()
        {
            SuspendLayout();
            // The editor width is capped at 380. The box is read-only, so the event type changes
            // only through its button.
            _eventType = new CscIconEditBox { Name = "_eventType", Caption = "Event type", Dock = DockStyle.Fill, EditMaximumSize = new System.Drawing.Size(380, 0), IsButtonVisible = true };
            _eventType.IconTextEditProperties.ReadOnly = true;
            _title = new CscTextBox { Name = "_title", Caption = "Title", Dock = DockStyle.Fill, EditMaximumSize = new System.Drawing.Size(380, 0) };
            _source = new CscIconEditBox { Name = "_source", Caption = "Source", Dock = DockStyle.Fill, EditMaximumSize = new System.Drawing.Size(380, 0), IsButtonVisible = true };
            _source.IconTextEditProperties.ReadOnly = true;

            // A single column of three rows, one control per row, docked to the top and sized to
            // its content.
            var table = new CscTableLayoutPanel { Name = "Table", Dock = DockStyle.Top, AutoSize = true, ColumnCount = 1, RowCount = 3 };
            table.Controls.Add(_eventType, 0, 0);
            table.Controls.Add(_title, 0, 1);
            table.Controls.Add(_source, 0, 2);
            Controls.Add(table);
            Name = "TagsMatchedEventDetailView";
            ResumeLayout(false);
            // Runs the layout that was held back while the controls were added.
            PerformLayout();

            // Prompt shown while no event type has been chosen.
            _eventType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;
            ViewModelType = typeof(TagsMatchedEventDetailViewModel);
            ViewModelBinding += View_ViewModelBinding;
            ViewModelUnbinding += View_ViewModelUnbinding;
        }

        private void View_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (TagsMatchedEventDetailViewModel)ViewModel;

            // The event type and its selection command belong to the parent EventViewModel.
            ControlBindings.AddBinding(_eventType.CscIconTextEditButton.IconTextEdit, x => x.EditValue,
                (EventViewModel)viewModel.ParentViewModel, x => x.EventType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            // Unlike the OPC client page, this passes no binding options to the command binding.
            ControlBindings.AddCommandBinding(_eventType.CscIconTextEditButton.SimpleButton,
                ((EventViewModel)viewModel.ParentViewModel).SelectEventTypeCommand);
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);
            // A SourceId of 0 means no source: the text shows None and no icon.
            ControlBindings.AddOneWayBinding(_source.CscIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel, x => x.SourceId,
                x => x == 0 ? Properties.Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));
            // No image is shown for a SourceId of 0. For any other id, the resource's image type
            // is read from the current session's cache and its 16-size image is shown.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_source.CscIconTextEditButton.IconTextEdit, x => x.Image, viewModel, x => x.SourceId,
                x => x != 0 ? ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)) : null);
            ControlBindings.AddCommandBinding(_source.CscIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand);
            // Maps the property names Title and SourceId to the captions shown on the page.
            viewModel.FieldNames["Title"] = _title.Caption;
            viewModel.FieldNames["SourceId"] = _source.Caption;
            // Registered after the field names are set, with the view model as the source of field
            // errors.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        private void View_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Drops every binding made in the binding handler.
            ControlBindings.Clear();
        }
    }
}
