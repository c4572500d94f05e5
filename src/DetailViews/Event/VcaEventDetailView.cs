/*
 * Binds the VCA event form's controls to a VcaEventDetailViewModel when a view model is attached,
 * and drops every binding when it is detached. The event type box and its button are bound through
 * the parent EventViewModel. Title, source, reload and VCA rule controls bind to the detail view
 * model itself. An error manager shows the view model's validation errors, and the VCA caption is
 * registered for use in those messages.
 */
using Garvanex.Controls.Helpers;
using Csc.Data.Localization;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Globals = Garvanex.Shell.Globals;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public partial class VcaEventDetailView : Garvanex.Controls.Controls.CscXtraView
    {
        #region Constructors

        public VcaEventDetailView()
        {
            InitializeComponent();
            // Prompt shown in the event type box while it has no value.
            _eventType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.EventDetailView_BindViewModel_NullValuePrompt;
            ViewModelBinding += VcaEventDetailView_ViewModelBinding;
            ViewModelUnbinding += VcaEventDetailView_ViewModelUnbinding;
        }

        #endregion

        #region EventHandlers

        private void VcaEventDetailView_ViewModelBinding(object sender, System.EventArgs e)
        {
            var vm = (VcaEventDetailViewModel) ViewModel;

            #region CscEventType Binding

            // The event type lives on the parent view model, which is cast to EventViewModel. The
            // value is shown through the enum display-name formatter.
            ControlBindings.AddBinding(_eventType.CscIconTextEditButton.IconTextEdit, x => x.EditValue, ((EventViewModel)vm.ParentViewModel), x => x.EventType, x => Csc.Infrastructure.Utililities.Conversion.FormatWith(x, Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_eventType.CscIconTextEditButton.SimpleButton, ((EventViewModel)vm.ParentViewModel).SelectEventTypeCommand);
            #endregion

            #region Title Binding

            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, vm, x => x.Title);

            #endregion

            #region Source Binding

            // A source id of 0 shows the None text and no image. Any other id shows the resource's
            // display name and a 16-pixel icon for its resource type, and the image also refreshes
            // on property-change notification.
            ControlBindings.AddOneWayBinding(_source.CscIconTextEditButton.IconTextEdit, x => x.EditValue, vm, x => x.SourceId, x => x == 0 ? Resources.None : Csc.Infrastructure.Utililities.Conversion.FormatWith(x, Globals.Formatters.ResourceDisplayNameFormatter));
            ControlBindings.AddOneWayNotifyPropertyChangedBinding(_source.CscIconTextEditButton.IconTextEdit, x => x.Image, vm, x => x.SourceId, x => x != 0 ? ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)) : null);
            ControlBindings.AddCommandBinding(_source.CscIconTextEditButton.SimpleButton, vm.ChangeSourceCommand);
            ControlBindings.AddCommandBinding(_reload, vm.LoadServerDataCommand);
            // The reload button is visible only while the view model reports a server.
            ControlBindings.AddBinding(_reload, x => x.Visible, vm, x => x.HasServer);

            #endregion
            
            #region Vca Binding

            ControlBindings.AddCommandBinding(_vca.CscIconTextEditButton.SimpleButton, vm.SelectVcaRuleCommand);
            // The shown text is VcaTitle, read when VcaId changes, rather than a value formatted
            // from the id.
            ControlBindings.AddOneWayBinding(_vca.CscIconTextEditButton.IconTextEdit, x => x.EditValue, vm, x => x.VcaId, x => vm.VcaTitle);

            #endregion

            #region Validation

            ControlBindings.Register(new DxPropertyErrorManager(this)
                                     {
                                             DataSource = ViewModel
                                     });
            // Maps the VcaId property to the VCA box caption for error messages.
            vm.FieldNames["VcaId"] = _vca.Caption;

            #endregion
        }

        private void VcaEventDetailView_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            var vm = (VcaEventDetailViewModel) ViewModel;
            // Removes every binding added in the binding handler, so the next bind starts from
            // scratch.
            ControlBindings.Clear();
        }

        #endregion
    }
}
