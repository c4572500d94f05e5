/*
 * Binds the access-control event detail form to its view model. The constructor builds the
 * designer controls and hooks the binding and unbinding handlers. On binding, each editor is wired
 * to a view-model property or command; the event type and its selection command come from the
 * parent EventViewModel rather than from this view's own model. On unbinding, every collected
 * binding is cleared so the view can later be bound again.
 */
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.DetailViews.Event
{
  public partial class AccessControlEventDetailView : Garvanex.Controls.Controls.CscXtraView
  {
    public AccessControlEventDetailView()
    {
      InitializeComponent();

      _eventType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;

      ViewModelBinding += BolidOrionEventDetailView_ViewModelBinding;
      ViewModelUnbinding += BolidOrionEventDetailView_ViewModelUnbinding;
    }

    private void BolidOrionEventDetailView_ViewModelBinding(object sender, System.EventArgs e)
    {
      // The casts here and below assume ViewModel is an AccessControlEventDetailViewModel whose
      // ParentViewModel is an EventViewModel; anything else throws InvalidCastException.
      var viewModel = (AccessControlEventDetailViewModel)ViewModel;

      ControlBindings.AddBinding(
        _eventType.CscIconTextEditButton.IconTextEdit,
        x => x.EditValue,
        (EventViewModel)viewModel.ParentViewModel,
        x => x.EventType,
        x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));

      ControlBindings.AddCommandBinding(_eventType.CscIconTextEditButton.SimpleButton, ((EventViewModel)viewModel.ParentViewModel).SelectEventTypeCommand);

      ControlBindings.AddBinding(
        _title.TextEdit,
        x => x.EditValue,
        viewModel,
        x => x.Title);

      // A source id of 0 shows the None text instead of a formatted resource name, and the image
      // binding below shows no icon for 0.
      ControlBindings.AddOneWayBinding(
        _source.CscIconTextEditButton.IconTextEdit,
        x => x.EditValue,
        viewModel,
        x => x.SourceId,
        x => x == 0 ? Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter));

      ControlBindings.AddOneWayNotifyPropertyChangedBinding(
        _source.CscIconTextEditButton.IconTextEdit,
        x => x.Image,
        viewModel,
        x => x.SourceId,
            x => x == 0 ? null : x.GetResourceImageType(Globals.CurrentSession.DataReader.Cache).GetImage16());

      ControlBindings.AddCommandBinding(_source.CscIconTextEditButton.SimpleButton, viewModel.ChangeSourceCommand);

      ControlBindings.AddOneWayBinding(
        _code.CscIconTextEditButton.IconTextEdit,
        x => x.EditValue,
        viewModel,
        x => x.AccessControlEvent,
        x => x?.Description);

      ControlBindings.AddCommandBinding(
        _code.CscIconTextEditButton.SimpleButton,
        viewModel,
        x => x.SelectAccessControlCodeCommand);

      // Registers the code field's caption under the AccessControlEvent property name in the view
      // model's FieldNames.
      viewModel.FieldNames[nameof(AccessControlEventDetailViewModel.AccessControlEvent)] = _code.Caption;

      // Registered after all bindings, with the view model as its data source.
      ControlBindings.Register(new DxPropertyErrorManager(this) {DataSource = ViewModel});
    }

    private void BolidOrionEventDetailView_ViewModelUnbinding(object sender, System.EventArgs e)
    {
      // Emptying ControlBindings means a later bind starts from nothing and adds no duplicate
      // bindings.
      ControlBindings.Clear();
    }
  }
}
