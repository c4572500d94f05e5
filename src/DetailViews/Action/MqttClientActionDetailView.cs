/*
 * Builds the editor for an MQTT client action. The constructor fills the QoS lookup, attaches
 * field menus and a field popup manager to the topic and text editors, then subscribes to
 * ViewModelBinding. Once a view model is bound, the handler links each editor and the action-type
 * and target buttons to the view model or its parent, and registers an error manager that reads
 * the view model.
 */
using System;
using System.Linq;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers;
using Csc.Views;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Action {
    public partial class MqttClientActionDetailView : DetailView
    {
        #region Constructors

        public MqttClientActionDetailView()
        {
            InitializeComponent();

            _actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Properties.Resources.ActionDetailView_BindViewModel_NullValuePrompt;

            LookupHelpers.DefaultUi(_qoS.LookUpEdit.Properties);
            LookupHelpers.FormatForLookupEntry(_qoS.LookUpEdit.Properties);
            // The lookup lists every MqttClientWillQoS value, each shown through the enum
            // display-name formatter.
            _qoS.LookUpEdit.Properties.DataSource = EnumHelpers.GetEnumValues<MqttClientWillQoS>().ToList().ToLookupEntryList(Globals.Formatters.EnumDisplayNameFormatter);


            FieldMenu.CreateAndAttach(_topic.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.Actions));
            FieldMenu.CreateAndAttach(_text.Edit, FieldMenu.GetFieldMap(FieldMenuPopupType.Actions));

            FieldPopupManager manager = FieldPopupManager.Create(Panel, FieldMenu.GetFieldMap(FieldMenuPopupType.Actions));
            manager.Register(_topic.TextEdit);
            manager.Register(_text.MemoEdit);

            // Bindings wait for this event because the ViewModel is not set when the constructor
            // runs.
            ViewModelBinding += OnViewModelBinding;
        }

        #endregion
        #region Event Handlers

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws if the bound view model is of another type, and so does the
            // ParentViewModel cast below.
            var viewModel = (MqttClientActionDetailViewModel)ViewModel;

            // The action type belongs to the parent ActionViewModel, and its editor is read-only,
            // so it changes only through the button bound below.
            ControlBindings.AddBinding(_actionType.CscIconTextEditButton.IconTextEdit, x => x.EditValue, ((ActionViewModel)viewModel.ParentViewModel), x => x.ActionType, x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));
            ControlBindings.AddCommandBinding(_actionType.CscIconTextEditButton.SimpleButton, ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand, BindingOptions.ForceUpdateOnClick);
            ControlBindings.AddBinding(_title.TextEdit, x => x.Text, viewModel, x => x.Title);
            ControlBindings.BindResourceId(_target.CscIconTextEditButton.IconTextEdit, viewModel, x => x.TargetId);
            ControlBindings.AddCommandBinding(_target.CscIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand, BindingOptions.ForceUpdateOnClick);
            ControlBindings.AddBinding(_topic.TextEdit, x => x.EditValue, viewModel, x => x.Topic);
            ControlBindings.AddBinding(_text.MemoEdit, x => x.EditValue, viewModel, x => x.Text);
            ControlBindings.AddBinding(_qoS.LookUpEdit, x => x.EditValue, viewModel, x => x.QoS);

            // Errors come from the view model's validation rules, such as the blank topic and text
            // checks.
            ControlBindings.Register(new DxPropertyErrorManager(this)
            {
                DataSource = viewModel
            });
        }

        #endregion
    }
}
