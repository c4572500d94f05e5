/*
 * Shows the detail page for events of unknown type. Its only field is the event type, bound to the
 * parent `EventViewModel` rather than to this page's own view model. Editing the type, or pressing
 * the button that runs the parent's select command, sets `EventType` on the parent, which replaces
 * this page with the page for the new type. Bindings are made when a view model is attached and
 * cleared when it is detached.
 */
using System;

using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.DetailViews.Event
{
  [CscLifecycle(UseViewModelType = typeof(UnknownEventDetailViewModel))]
  public partial class UnknownEventDetailView : CscXtraView
  {
    public UnknownEventDetailView()
    {
      InitializeComponent();

      // Gets rid of the "Required Field" message"
      _eventType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;

      ViewModelBinding += UnknownEventDetailView_ViewModelBinding;
      ViewModelUnbinding += UnknownEventDetailView_ViewModelUnbinding;
    }

    private void UnknownEventDetailView_ViewModelBinding(object sender, EventArgs e)
    {
      var viewModel = (EventDetailViewModel)ViewModel;

      // The display text is the enum's display name, and the value written back is the parent's
      // `EventType`.
      ControlBindings.AddBinding(
        _eventType.CscIconTextEditButton.IconTextEdit,
        x => x.EditValue,
        (EventViewModel)viewModel.ParentViewModel,
        x => x.EventType,
        x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));

      // The button opens the same type selector that the parent shows for new events.
      ControlBindings.AddCommandBinding(_eventType.CscIconTextEditButton.SimpleButton, ((EventViewModel)viewModel.ParentViewModel).SelectEventTypeCommand);
      ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
    }

    private void UnknownEventDetailView_ViewModelUnbinding(object sender, EventArgs e)
    {
      // This removes every binding, including the error manager, so the next bind starts clean.
      ControlBindings.Clear();
    }
  }
}
