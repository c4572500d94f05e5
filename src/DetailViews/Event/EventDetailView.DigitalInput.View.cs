/*
 * Binds a digital-input event's detail form to its view model. The constructor sets up the input
 * and mode lookups and subscribes to the view's binding events. On binding, the event type comes
 * from the parent EventViewModel, while title, source, input and mode come from the
 * DigitalInputEventDetailViewModel. The source box is one-way: both its text and its image are
 * derived from SourceId, and its button runs ChangeSourceCommand. Unbinding clears the whole
 * ControlBindings set, so a later binding starts from nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CentralServer;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Csc.Data.Formatters;

namespace Garvanex.Shell.Views.DetailViews.Event
{
    public partial class DigitalInputEventDetailView : CscXtraView
    {
        #region Construction

        public DigitalInputEventDetailView()
        {
            InitializeComponent();

            // Prompt shown in the event type box while it holds no value.
            _eventType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Shell.Properties.Resources.EventDetailView_BindViewModel_NullValuePrompt;

            LookupHelpers.DefaultUi(_input.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_input.LookUpEdit.Properties);
            // Both lookups get the same setup: an empty selection shows the None text and maps to
            // an empty string value, and a value that is not in the list is handled rather than
            // rejected.
            _input.LookUpEdit.HandleEmptyText = true;
            _input.LookUpEdit.HandleNotInList = true;
            _input.LookUpEdit.EmptyText = Shell.Properties.Resources.None;
            _input.LookUpEdit.EmptyValue = string.Empty;

            LookupHelpers.DefaultUi(_mode.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_mode.LookUpEdit.Properties);
            _mode.LookUpEdit.HandleEmptyText = true;
            _mode.LookUpEdit.HandleNotInList = true;
            _mode.LookUpEdit.EmptyText = Shell.Properties.Resources.None;
            _mode.LookUpEdit.EmptyValue = string.Empty;

            // All binding work happens in these handlers, which read ViewModel at the time the
            // event is raised.
            ViewModelBinding += DigitalInputEventDetailView_ViewModelBinding;
            ViewModelUnbinding += DigitalInputEventDetailView_ViewModelUnbinding;
        }

        #endregion

        #region Member Events (ViewModel Bindings)

        private void DigitalInputEventDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws unless the bound view model is a DigitalInputEventDetailViewModel.
            // The event type bindings below also cast its ParentViewModel to EventViewModel.
            var vm = (DigitalInputEventDetailViewModel)ViewModel;

            // The event type belongs to the parent event view model and is shown through the enum
            // display-name formatter.
            ControlBindings.AddBinding
            (
                _eventType.CscIconTextEditButton.IconTextEdit, x => x.EditValue,
                ((EventViewModel)vm.ParentViewModel), x => x.EventType, x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter)
            );

            ControlBindings.AddCommandBinding(_eventType.CscIconTextEditButton.SimpleButton, ((EventViewModel)vm.ParentViewModel).SelectEventTypeCommand);

            ControlBindings.AddBinding
            (
                _title.TextEdit, x => x.EditValue,
                vm, x => x.Title
            );

            // A SourceId of 0 means no source, so the box shows the None text; any other id shows
            // the resource's display name.
            ControlBindings.AddOneWayBinding
            (
                _source.CscIconTextEditButton.IconTextEdit, x => x.EditValue,
                vm, x => x.SourceId, x => x == 0 ? Shell.Properties.Resources.None : x.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)
            );

            // The image follows SourceId through property-changed notification. For 0 it is
            // cleared; otherwise it is the GetImage16 image for the resource's type, as read from
            // the session cache.
            ControlBindings.AddOneWayNotifyPropertyChangedBinding
            (
                _source.CscIconTextEditButton.IconTextEdit, x => x.Image,
                vm, x => x.SourceId,
                x => x != 0 ? ImageHelper.GetImage16(CsObjectHelpers.GetResourceImageType(x, Globals.CurrentSession.DataReader.Cache)) : null
            );

            ControlBindings.AddCommandBinding(_source.CscIconTextEditButton.SimpleButton, vm.ChangeSourceCommand);
           
            // Lookup rows are built from vm.Inputs at binding time, keyed by each item's Id.
            _input.LookUpEdit.Properties.DataSource
                = vm.Inputs.ToLookupEntryList(x => x.Id, new IdTitlePairFormatter(), null);

            // When InputId matches no row, the editor displays vm.InputTitle instead.
            _input.LookUpEdit.Properties.RepositoryItemLookUpEditManager.HandleNotInList(x => vm.InputTitle);

            ControlBindings.AddBinding
            (
                _input.LookUpEdit, x => x.EditValue,
                vm, x => x.InputId
            );
       
            _mode.LookUpEdit.Properties.DataSource
                = vm.Modes.ToLookupEntryList(x => x.Id, new IdTitlePairFormatter(), null);

            _mode.LookUpEdit.Properties.RepositoryItemLookUpEditManager.HandleNotInList(x => vm.ModeTitle);

            ControlBindings.AddBinding
            (
                _mode.LookUpEdit, x => x.EditValue,
                vm, x => x.ModeId
            );
            // Captions are stored under the property names so the view model can refer to these
            // fields by the labels the user sees.
            vm.FieldNames[nameof(vm.InputId)] = _input.Caption;
            vm.FieldNames[nameof(vm.ModeId)] = _mode.Caption;
            // The error manager reads property errors from the current view model and shows them
            // on this view. Because it is registered with ControlBindings, the Clear call on
            // unbinding covers it as well.
            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = ViewModel
            });
        }

        private void DigitalInputEventDetailView_ViewModelUnbinding(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }

        #endregion
    }
}
