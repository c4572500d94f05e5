/*
 * Runs the dialog that reviews and saves a batch of access-control items before they are imported.
 * AddItems wraps each resource in an AccessControlItem and adds it to the bound list. Each list
 * change calls Update, so command availability follows the items. Switching ActiveViewType maps
 * the view to a grid type and raises events, and a subscriber supplies the grid view model through
 * the event args. OK validates every registered grid and jumps to the first one with errors. It
 * asks for confirmation when existing resources were edited, sends one update request with the
 * changed items, and closes with true only when every result reports success.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Properties;
using Csc.Views.Grids;
using Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItemsSync.Grids;
using Csc.Infrastructure.Utililities;
using System.Data;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.AccessControlItemsSync
{
    public partial class MultipleAccessControlItemsViewModel : DialogViewModel
    {
        #region Поля

        private object _activeGridViewModel;
        private MultipleItemsGridViewType _activeGridViewType;
        /// <summary>
        /// Only the Details view has a grid; any other view type maps to the default grid type
        /// through the failed lookup in the ActiveViewType setter.
        /// </summary>
        private readonly Dictionary<MultipleItemsViewType, MultipleItemsGridViewType> _viewGridViewMap
            = new Dictionary<MultipleItemsViewType, MultipleItemsGridViewType>
        {
            { MultipleItemsViewType.Details, MultipleItemsGridViewType.AccessControlItem }
        };
        private MultipleItemsViewType _activeViewType;

        #endregion

        public BindingList<AccessControlItem> AccessControlItems { get; } = new BindingList<AccessControlItem>();


        public Dictionary<MultipleItemsGridViewType, IValidatableGridViewModel> GridViewModelMap { get; } =
            new Dictionary<MultipleItemsGridViewType, IValidatableGridViewModel>();

        public Dictionary<MultipleItemsViewType, ChangeableViewModel> ViewModelMap { get; } =
            new Dictionary<MultipleItemsViewType, ChangeableViewModel>();

        /// <summary>
        /// Shared with AccessControlItemsSyncHelpers, which takes ids for new resources from this
        /// generator.
        /// </summary>
        public IdGenerator IdGenerator { get; set; } = new IdGenerator(-100);


        #region Конструктор

        public MultipleAccessControlItemsViewModel()
        {
            Caption = Resources.Caption_Import_access_control_items;

            OkCommand = new HardCommand(ExecuteOkCommand, CanExecuteOkCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand, CanExecuteCancelCommand);

            RefreshPersistedData();

            // The ListChanged handler is attached after RefreshPersistedData, so only later
            // changes to the list trigger Update.
            AccessControlItems.ListChanged += _channels_ListChanged;

            AccessControlItemsTable = new AccessControlItemsGridViewModel(this);
        }

        #endregion

        #region Свойства 

        /// <summary>
        ///     Тип активной отображаемой вью
        /// </summary>
        [UsedImplicitly]
        public MultipleItemsViewType ActiveViewType
        {
            get => _activeViewType;
            // Order matters: the view-changed event goes out before the grid switch, and the grid
            // event is raised only when the mapped grid type differs from the current one.
            set
            {
                if (value == _activeViewType)
                    return;

                _activeViewType = value;
                OnPropertyChanged(nameof(ActiveViewType));

                var eventArgs = new ViewChangedEventArgs<MultipleItemsViewType> { ViewType = _activeViewType };
                OnActiveViewChanged(eventArgs);

                _viewGridViewMap.TryGetValue(eventArgs.ViewType, out var viewType);
                if (viewType == _activeGridViewType)
                    return;

                _activeGridViewType = viewType;
                var gridEventArgs = new ViewChangedEventArgs<MultipleItemsGridViewType> { ViewType = _activeGridViewType };
                OnActiveGridViewChanged(gridEventArgs);
                // The grid view model is whatever a handler put into the event args; if none did,
                // it stays null and the Refresh call is skipped.
                _activeGridViewModel = gridEventArgs.ViewModel;
                ((IValidatableGridViewModel) _activeGridViewModel)?.Refresh();
            }
        }

        public ICommand ApplyCommand { get; }

        public ICommand CancelCommand { get; }

        public AccessControlItemsGridViewModel AccessControlItemsTable { get; private set; }

        public ICommand OkCommand { get; }

        #endregion
        #region Публичные методы

        /// <summary>
        /// Each item gets the raw source whose key matches its resource id, or null when the
        /// dictionary has no entry for that id.
        /// </summary>
        public void AddItems(IEnumerable<IResource> resources, Dictionary<int, SecurityItemRaw> securityItemRaws)
        {
            foreach (var res in resources)
            {
                var item = new AccessControlItem(res, this)
                {
                    SecurityItemRaw = securityItemRaws.GetValueOrDefault(res.Id)
                };
                // Resetting changes before Update gives each item a clean baseline, and each Add
                // raises ListChanged, which calls Update.
                item.ResetChanges();
                item.Update();

                AccessControlItems.Add(item);
            }
        }
        #endregion

        #region События

        public event EventHandler<ViewChangedEventArgs<MultipleItemsGridViewType>> ActiveGridViewChanged;

        public event EventHandler<ViewChangedEventArgs<MultipleItemsViewType>> ActiveViewChanged;

        protected virtual void OnActiveGridViewChanged(ViewChangedEventArgs<MultipleItemsGridViewType> e)
        {
            ActiveGridViewChanged?.Invoke(this, e);
        }

        protected virtual void OnActiveViewChanged(ViewChangedEventArgs<MultipleItemsViewType> e)
        {
            ActiveViewChanged?.Invoke(this, e);
        }

        private void _channels_ListChanged(object sender, ListChangedEventArgs e)
        {
            Update();
        }
        private bool CanExecuteCancelCommand()
        {
            return true;
        }

        private bool CanExecuteOkCommand()
        {
            // Хотя бы один элемент изменен
            return AccessControlItems.Count(x => x.IsChanged) > 0;
        }

        private void ExecuteCancelCommand()
        {
            Close(false);
        }

        /// <summary>
        /// Steps run in order: validate all grids, show the first invalid grid, confirm edits to
        /// existing resources, send one request, then close only on full success.
        /// </summary>
        private void ExecuteOkCommand()
        {
            // валидация переделывает состояние, и кнопка, начавшая валидацию, могла стать неактивной
            foreach (var pair in GridViewModelMap.Where(x => x.Value != null))
            {
                pair.Value.Validate();
            }
            UpdateState();

            // активизируем первую вкладку с ошибкой
            foreach (var pair in GridViewModelMap.Where(x => x.Value != null))
            {
                if (!pair.Value.IsValid)
                {
                    // When several views map to the failing grid, the lowest view type is chosen;
                    // when none does, the default view type is used.
                    var viewType = _viewGridViewMap
                        .Where(x => x.Value == pair.Key)
                        .Select(x => x.Key)
                        .OrderBy(x => x)
                        .FirstOrDefault();

                    ActiveViewType = viewType;
                    ((IValidatableGridViewModel) _activeGridViewModel).ActivateError();
                    return;
                }
            }

            // только если имеем в BulkEdit изменение только существующего Resources
            if (AccessControlItems.Any(x => !x.Resource.IsNew() && x.IsChanged))
            {
                // Shown only when at least one changed item wraps a resource that is not new; any
                // answer other than Yes leaves the dialog open without saving.
                var dialogResult = DialogUtils.ShowConfirmation(Resources.BulkEdit_ConfirmationQuestion,
                    Resources.BulkEdit_ConfirmationInfo, Resources.BulkEdit,
                    MessageBoxIcon.Question, "{391181D4-BFA4-4D24-9E58-C6FA0DF02980}");

                if (dialogResult != DialogResult.Yes)
                    return;
            }

            var updateRequest = new UpdateRequest();
            foreach (var retAccessControlItem in AccessControlItems)
            {
                // Unchanged items are left out of the request, so a dialog with one edited row
                // sends one update object.
                if (!retAccessControlItem.IsChanged)
                    continue;

                var ro = retAccessControlItem.Resource.ToUpdateRequestObject();
                updateRequest.UpdateRequestObjects.Add(ro);
            }
            Utils.AddTempTitles(updateRequest, Globals.CurrentSession.DataReader.Cache);

            const DatabaseType databaseType = DatabaseType.BaseDatabase;
            var updateResults = Utils.UpdateObjects(updateRequest.UpdateRequests, databaseType);

            // A null result list, a count that differs from the requests sent, or any null result
            // or nonzero ErrorCode leaves the dialog open.
            if (updateResults == null)
                return;

            if (updateResults.Count != updateRequest.UpdateRequests.Count)
                return;

            if (updateResults.Any(updateResult => updateResult == null || updateResult.ErrorCode != 0))
                return;

            // Closing with true is what AddSecurityItemsCommand receives as its result.
            Close(true);
        }
        #endregion
    }
}
