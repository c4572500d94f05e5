/*
 * Binds a detail-view form for a PTZ preset action to its view model. The constructor prepares the
 * priority lookup and hooks the binding events, and OnViewModelBinding wires each editor, button
 * and lookup to view-model properties and commands. The preset lookup is rebuilt each time the
 * view model raises DataReceived, and that subscription is removed again on unbinding. A priority
 * value that is not in the lookup list is shown as its own text.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Utililities;
using static Garvanex.Shell.Events;
using Garvanex.Shell.Helpers;
using Csc.Views;
using RepositoryItemLookUpEditManager = Garvanex.Controls.Helpers.LookupHelpers.RepositoryItemLookUpEditManager;
using Resources = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public partial class ActivatePtzPresetActionDetailView : DetailView
    {
        /// <summary>
        /// Created once in the constructor and reused across bindings, unlike _ptzManager, which is
        /// replaced each time a view model is bound.
        /// </summary>
        private readonly RepositoryItemLookUpEditManager _ptzPriorityManager;
        private RepositoryItemLookUpEditManager _ptzManager;

        public ActivatePtzPresetActionDetailView()
        {
            InitializeComponent();

            _actionType.CscIconTextEditButton.IconTextEdit.Properties.NullValuePrompt = Resources.ActionDetailView_BindViewModel_NullValuePrompt;
            _ptzPriority.LookUpEdit.Properties.FormatForLookupEntry();
            // The manager wraps the same properties that were formatted on the previous line, so
            // the formatting has to be applied first.
            _ptzPriorityManager = new RepositoryItemLookUpEditManager(_ptzPriority.LookUpEdit.Properties);

            ViewModelBinding += OnViewModelBinding;
            ViewModelUnbinding += OnViewModelUnbinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if a view model of another type is bound.
            var viewModel = (ActivatePtzPresetActionDetailViewModel) ViewModel;

            // The action type editor binds to the parent ActionViewModel rather than this view
            // model, and shows the enum through its display-name formatter.
            ControlBindings.AddBinding(_actionType.CscIconTextEditButton.IconTextEdit,
                x => x.EditValue,
                ((ActionViewModel)viewModel.ParentViewModel),
                x => x.ActionType,
                x => x.FormatWith(Globals.Formatters.EnumDisplayNameFormatter));

            ControlBindings.AddCommandBinding(_actionType.CscIconTextEditButton.SimpleButton, ((ActionViewModel)viewModel.ParentViewModel).SelectActionTypeCommand);

            ControlBindings.AddBinding(_title.TextEdit,
                x => x.Text,
                viewModel,
                x => x.Title);

            ControlBindings.BindResourceId(_target.CscIconTextEditButton.IconTextEdit,
                viewModel,
                x => x.TargetId);
            ControlBindings.AddCommandBinding(_target.CscIconTextEditButton.SimpleButton, viewModel.ChangeTargetCommand);

            viewModel.DataReceived += ViewModel_DataReceived;

            // An empty key shows the None text. Keys that are not in the list show the stored
            // preset title, so a saved preset still has readable text while the preset list is
            // empty.
            _ptzManager = _ptz.LookUpEdit.Properties
                .BindLookupEditSource(viewModel.PtzPresets)
                .HandleEmpty("", Resources.None)
                .HandleNotInList(viewModel.PtzPresetTitle);

            // Reapplies the not-in-list text whenever PtzPresetTitle changes, so the fallback
            // always matches the latest title.
            ControlBindings.AddActionBinding(this, viewModel, x => x.PtzPresetTitle, (view, model) => _ptzManager.HandleNotInList(model.PtzPresetTitle));

            ControlBindings.AddBinding(_ptz.LookUpEdit, x => x.EditValue, viewModel, x => x.PtzPresetId);
            ControlBindings.AddBinding(_ptz.LookUpEdit, x => x.Enabled, viewModel, x => x.IsPtzEditable);

            ControlBindings.AddCommandBinding(_reload, viewModel.LoadServerDataCommand);
            ControlBindings.AddBinding(_reload, x => x.Visible, viewModel, x => x.HasServer);

            _ptzPriorityManager.BindLookupEditSource(viewModel.PtzPriorities);
            // The fallback is null here, so the NotInList handler subscribed on the next line
            // supplies the text.
            _ptzPriorityManager.HandleNotInList(null);
            _ptzPriorityManager.NotInList += PtzPriorityManagerNotInList;
            ControlBindings.AddBinding(_ptzPriority.LookUpEdit,
                x => x.EditValue,
                viewModel,
                x => x.PtzPriority);

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        /// <summary>
        /// Unsubscribing stops the old view model from calling back into this view after it has
        /// been unbound.
        /// </summary>
        private void OnViewModelUnbinding(object sender, EventArgs e)
        {
            ((ActivatePtzPresetActionDetailViewModel) ViewModel).DataReceived -= ViewModel_DataReceived;
        }

        private void PtzPriorityManagerNotInList(object sender, RepositoryItemLookUpEditManager.NotInListEventArgs e)
        {
            // For example, a stored priority of 12, which is outside the 0–10 entries, is shown as
            // "12".
            e.DisplayText = e.Value.ToString();
        }

        private void ViewModel_DataReceived(object sender, EventArgs e)
        {
            var viewModel = (ActivatePtzPresetActionDetailViewModel)ViewModel;
            // PtzPresets returns the same list instance, refilled in place, so binding it again
            // makes the lookup pick up the new entries.
            _ptzManager.BindLookupEditSource(viewModel.PtzPresets);
        }
    }
}
