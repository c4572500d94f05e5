/*
 * Connects four editors to an ExternalEventDetailViewModel each time a view model is attached, and
 * drops those bindings when it is detached. The event type editor is bound to the parent view
 * model cast to EventViewModel, so ParentViewModel must be of that type. The source editor is
 * one-way: its text and icon are derived from SourceId, and changes go only through
 * ChangeSourceCommand. Once all bindings exist, an error manager is registered so that view model
 * errors show on this view.
 */
using System;

using System.Windows.Forms;
using Garvanex.Shell.Helpers;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.BaseUserControls;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Views.Common;
using CentralServer;
using Csc.Data;
using Csc.Data.Localization;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public partial class ExternalEventDetailView : CscXtraView
    {
        public ExternalEventDetailView()
        {
            InitializeComponent();

            // The prompt shown by the event type editor while it has no value.
            _eventType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;

            ViewModelBinding += OpcClientEventDetailView_ViewModelBinding;
            ViewModelUnbinding += OpcClientEventDetailView_ViewModelUnbinding;
        }

        private void OpcClientEventDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (ExternalEventDetailViewModel)ViewModel;

            // Both event type bindings read from the parent view model, so that object must be an
            // EventViewModel or the cast fails.
            ControlBindings.AddBinding(_eventType.CscIconTextEditButton.IconTextEdit, x => x.EditValue, (EventViewModel) viewModel.ParentViewModel, x => x.EventType, x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_eventType.CscIconTextEditButton.SimpleButton, ((EventViewModel) viewModel.ParentViewModel).SelectEventTypeCommand);

            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);

            ControlBindings.AddOneWayBinding(_source.CscIconTextEditButton.IconTextEdit, x => x.EditValue, viewModel, x => x.SourceId, x =>
            {
                // A SourceId of 0 means no source, so the None text is shown instead of a
                // formatted resource name.
                return x == 0 ? Properties.Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter);
            });

            // This binding follows SourceId changes so the icon stays in step with the text
            // binding above; 0 clears the icon.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_source.CscIconTextEditButton.IconTextEdit, x => x.Image, viewModel, x => x.SourceId, x =>
            {
                if (x == 0)
                {
                    return null;
                }
                else
                {
                    return ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache));
                }
            });
            ControlBindings.AddCommandBinding(_source.CscIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand);

            ControlBindings.AddBinding(_eventId.TextEdit, x => x.EditValue, viewModel, x => x.EventId);
            // Stores this editor's caption under the key "EventId" in the view model's FieldNames.
            viewModel.FieldNames["EventId"] = _eventId.Caption;

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        private void OpcClientEventDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes every binding added in the binding handler, so the next view model starts
            // from an empty set.
            ControlBindings.Clear();
        } 
    }
}
