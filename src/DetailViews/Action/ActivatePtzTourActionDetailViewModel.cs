/*
 * Edits an action that starts a PTZ tour on a channel target. The user picks a tour from the list
 * that the channel's server reports, and that choice is validated, shown in the title and encoded
 * into the action on save. Load decodes any stored tour, resets change tracking and starts an
 * asynchronous reload. A target change clears the tour and the list, and marks the next reload to
 * open the picker. A shared busy flag disables both commands while a reload runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Csc.Data;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using static Csc.Infrastructure.Bindings.ValidatableViewModel;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Csc.Views;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Action
{
    public class ActivatePtzTourActionDetailViewModel : ActionDetailViewModel
    {
        /// <summary>
        /// True while ExecuteReloadCommand runs; both CanExecute methods return false during that
        /// time.
        /// </summary>
        bool _busy;

        /// <summary>
        /// Tours fetched for the current target, with empty ids removed. Null until a reload gets a
        /// list, and null again after a target change.
        /// </summary>
        List<PtzTour> _ptzTours;
        /// <summary>
        /// Set only by OnTargetChanged, so a reload started by Load never opens the picker on its
        /// own.
        /// </summary>
        bool _select;

        public ActivatePtzTourActionDetailViewModel()
            : base(ActionTypes.ActivatePtzTour, UseOption.Required)
        {
            Validation = ValidationType.Mixed;
            AddValidationRule(() => PtzTour, () => this, x => x.PtzTour != null, x => string.Format(Properties.Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat), ValidationSeverity.Error);
            // Fails only when a non-empty list is loaded and lacks the selected id. A stored tour
            // therefore passes while the list is still null.
            AddValidationRule(() => PtzTour, () => this, x => PtzTour == null || _ptzTours == null || _ptzTours.Count == 0 || _ptzTours.Any(ca => ca.Id == PtzTour.Id), x => string.Format(Properties.Resources.GenericValidation_FieldValueNotInList_ErrorFormat), ValidationSeverity.Error);

            SelectPtzTourCommand = new HardCommand(ExecuteSelectPtzTourCommand, CanExecuteSelectPtzTourCommand);
            ReloadCommand = new HardCommand(ExecuteReloadCommand, CanExecuteReloadCommand);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges(typeof(Csc.Infrastructure.Utililities.EqualityComparer))]
        public PtzTour PtzTour { get; private set; }

        [NotifyPropertyChanged(false)]
        public ICommand ReloadCommand { get; }

        [NotifyPropertyChanged(false)]
        public ICommand SelectPtzTourCommand { get; }

        public override void Load(ICSObject resource, ObjectResult response)
        {
            var action = (CentralServer.Action)resource;
            // A saved action of another type is ignored. A new one is loaded anyway, with PtzTour
            // set to null.
            if (!resource.IsNew() && action.ActionType != MyActionType)
                return;

            base.Load(resource, response);
            PtzTour = action.ActionType == MyActionType
                ? ParameterHelper.DecodeAsPtzTourData(action)
                : null;
            // Resetting after PtzTour is assigned makes the decoded tour the baseline, so it does
            // not count as an edit.
            ResetChanges();
            Update();
            ReloadCommand.Execute(null);
        }

        public override void Save(ICSObject resource, UpdateRequest request)
        {
            base.Save(resource, request);
            var action = (CentralServer.Action)resource;
            ParameterHelper.Encode(PtzTour, action);
        }

        protected override string GenerateTitle()
        {
            var target = GetTarget()?.Title;
            var channelAction = Csc.Data.Localization.Utils.GetDisplayName(MyActionType);
            var ptzTour = PtzTour?.Title;
            return string.Format(Properties.Resources.ChannelActionDetailViewModel_GenerateTitle_Format, target, channelAction, ptzTour);
        }

        protected override void OnTargetChanged()
        {
            // The old tour belongs to the previous channel, so it and the cached list are dropped
            // before reloading.
            PtzTour = null;
            _ptzTours = null;
            _select = true;
            ReloadCommand.Execute(null);
        }

        bool CanExecuteReloadCommand()
        {
            if (_busy)
                return false;
            // Reload needs a nonzero TargetId.
            return TargetId != 0;
        }

        bool CanExecuteSelectPtzTourCommand()
        {
            return !_busy;
        }

        async void ExecuteReloadCommand()
        {
            try
            {
                _busy = true;
                Update();

                // Server objects are refreshed first, so the cached channel's IsEnabled and
                // ServerId are current when read below.
                await Globals.CurrentSession.DataReader.RefreshAsync(new[] { CSObjectTypes.Server }, CancellationToken.None);
                var dc = Globals.CurrentSession.DataReader.GetCachedItem<DeviceChannel>(TargetId, DatabaseType.Channel);
                // This early return skips the picker and leaves _select set. The next reload that
                // gets this far will still open the picker.
                if (dc == null || !dc.IsEnabled || dc.ServerId == 0)
                    return;
                var tours = await GetPtzTours(dc.Id);
                _ptzTours = tours?.Where(a => !string.IsNullOrEmpty(a.Id)).ToList();

                if (_select)
                {
                    try
                    {
                        SelectPtzTourCommand.Execute(null);
                    }
                    finally
                    {
                        // Cleared in finally, so the picker opens at most once per target change,
                        // even if it throws.
                        _select = false;
                    }
                }
            }
            catch (OperationCanceledException)
            {
            }
            catch (Exception ex)
            {
                DialogUtils.ShowError(ex.Message);
            }
            finally
            {
                _busy = false;
                Update();
            }
        }

        void ExecuteSelectPtzTourCommand()
        {
            var source = _ptzTours;
            // The selection is matched by id so the selector highlights the list's own instance.
            // If there is no match, nothing is highlighted.
            var current = PtzTour == null || string.IsNullOrEmpty(PtzTour.Id)
                ? null
                : source?.FirstOrDefault(x => x.Id == PtzTour.Id);
            var viewModel = new SingleItemSelectorViewModel<PtzTour>(
                (source ?? Enumerable.Empty<PtzTour>()).Where(x => !string.IsNullOrEmpty(x.Id)), null)
            {
                Current = current
            };

            var view = new ViewWrapper
            {
                View = new PtzTourGridSelectorView {ViewModel = viewModel, TableCaption = Properties.Resources.ActivatePtzTourActionDetailViewModel_ExecuteSelectPtzTour_TableCation},
                ViewHeaderControlMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Title
            };

            // The tour changes only on a true dialog result with an item chosen. Cancelling keeps
            // the previous tour.
            if (DialogUtils.ShowDialogView(view, null) == true && viewModel.Current != null)
            {
                PtzTour = viewModel.Current;
                Update();
            }
        }

        /// <summary>
        /// Returns null when the channel is not cached or has a ServerId of 0. Otherwise it queries
        /// that server with a channel object carrying only the id.
        /// </summary>
        async Task<List<PtzTour>> GetPtzTours(int channelId, CancellationToken token = default(CancellationToken))
        {
            var dc = Globals.CurrentSession.DataReader.GetCachedItem<DeviceChannel>(channelId, DatabaseType.Channel);
            if (dc == null)
                return null;
            if (dc.ServerId == 0)
                return null;
            return await ServerHelpers.ExecuteAsync(dc.ServerId, x => x.GetPTZTours(new DeviceChannel { Id = channelId }), token);
        }

        class PtzTourGridSelectorView : GridSelectorViewBase
        {
            public PtzTourGridSelectorView()
            {
                // A single Title text column, 200 wide, with single-row selection.
                GridViewBinder.AddColumn(c => c.NewColumn<ChannelAction, string>(Garvanex.Controls.Grids.Helpers.GridColumnType.Text, Properties.Resources.TitleColumn_Caption, 200, x => x.Title, null));

                _gridView.SingleSelect();
            }
        }
    }
}
