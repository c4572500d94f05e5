/*
 * Edits one event table item through a detached copy of its name, alarm type and selected
 * watchlists, and hands the item back through the Saved or Cancelled events. Assigning Item copies
 * its fields into the editable properties and resets change tracking. Apply validates, writes the
 * properties back, raises Saved and reads the item again. The alarm type choices and the
 * watchlists offered for the current alarm type both come from the parent page's service
 * description response, and they are refreshed whenever the parent reports that this response
 * changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using ActiveGuard.Serialization;
using Garvanex.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Validation;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Tools;
using Garvanex.Shell.Views.Common.ItemListEditor;
using Garvanex.Shell.Properties;
using Csc.Data;


namespace Garvanex.Shell.Views.DetailViews.ExternalService.ActiveGuard
{
    public class ActiveGuardEventsEditorViewModel : ChangeableViewModel
    {
        #region Fields

        private AlarmType? _alarmType;

        private ActiveGuardEventTableItem _item;

        private string _name;

        #endregion


        /*============================================================================*/
        #region Constructors And Destructor

        public ActiveGuardEventsEditorViewModel(ActiveGuardEventsPageViewModel parent)
        {
            // The property is get-only, so views always bind to this one list instance, which
            // UpdateConfig refills through Reset.
            AlarmTypes = new BindingList<AlarmType>();

            // Validate everything
            this.Validation = ValidationType.Field;

            // Edit is enabled only when the current alarm type has a description with a watchlist
            // array, which needs the parent to have received data.
            EditWatchlistCommand = new HardCommand(ExecuteEditWatchlistCommand, CanExecuteEditWatchlistCommand);
            // Apply is enabled whenever an item is loaded; the validation check happens inside the
            // command, not here.
            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand);

            // Parent must be set before UpdateConfig below, which reads its service description
            // response.
            Parent = parent;

            // Validation Rules
            this.AddValidationRule(() => Name, () => this, x => Name == null || Name.Trim() != "",
                         x => string.Format(Resources.GenericValidation_FieldCannotBeEmpty_ErrorFormat));
            // The alarm type rule always passes while the parent has no data; once data arrives
            // the value must be non-null and one of AlarmTypes. The rule above accepts a null Name
            // but rejects empty or whitespace-only text.
            this.AddValidationRule(() => AlarmType, () => this, x => !x.Parent.IsDataReceived || x.AlarmType != null && x.AlarmTypes.Contains(x.AlarmType.Value),
                         x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));

            UpdateConfig();

            // When the parent replaces its service description response, the alarm type list and
            // the available watchlists are rebuilt.
            Parent.PropertyChanged += Parent_PropertyChanged;
        }

        #endregion


        /*============================================================================*/
        #region Events

        public event EventHandler<EditItemEventArgs> Cancelled;

        public event EventHandler<EditItemEventArgs> Saved;

        protected virtual void OnCancelled(EditItemEventArgs e)
        {
            Cancelled?.Invoke(this, e);
        }

        protected virtual void OnSaved(EditItemEventArgs e)
        {
            Saved?.Invoke(this, e);
        }

        public class EditItemEventArgs : EventArgs
        {
            public EditItemEventArgs(IList<ActiveGuardEventTableItem> items)
            {
                Items = items;
            }

            public IList<ActiveGuardEventTableItem> Items { get; }
        }

        #endregion


        /*============================================================================*/
        #region Properties

        [TrackChanges(typeof(EqualityComparer))]
        [NotifyPropertyChanged(false)]
        public Watchlist[] Watchlists { get; private set; }

        [NotifyPropertyChanged(false)]
        public Watchlist[] AvailableWatchlists { get; private set; }

        [NotifyPropertyChanged(false)]
        public ICommand EditWatchlistCommand { get; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public AlarmType? AlarmType
        {
            get { return _alarmType; }
            set
            {
                // When SetField2 reports no change, the current watchlist selection is kept.
                if (!SetField2(ref _alarmType, value)) return;

                // Offers the description's watchlists if there are any; otherwise null, except
                // when data is missing and the item already has watchlists, which gives an empty
                // array. For example, with no data and an item holding two watchlists, the result
                // is an empty array.
                AvailableWatchlists = GetAlarmDescription()?.Watchlists
                    ?? (Parent.IsDataReceived || !(_item?.Watchlists?.Length > 0) ? null : Array.Empty<Watchlist>());
                // Any real alarm type change clears the selection, so Read has to assign
                // Watchlists only after AlarmType.
                Watchlists = null;
            }
        }

        public BindingList<AlarmType> AlarmTypes { get; }

        public ICommand ApplyCommand { get; }

        public ICommand CancelCommand { get; }

        [NotifyPropertyChanged(false)]
        public bool HasItem => _item != null;

        [NotifyPropertyChanged(false)]
        public bool IsNew { get; private set; }

        [NotifyPropertyChanged(false)]
        public ActiveGuardEventTableItem Item
        {
            get { return _item; }
            set
            {
                // Assigning even the same instance re-reads it, which discards unsaved edits.
                _item = value;
                Read();
            }
        }

        public ActiveGuardEventsPageViewModel Parent { get; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Name
        {
            get { return _name; }
            set { SetField2(ref _name, value); }
        }

        #endregion


        /*============================================================================*/
        #region Methods

        private bool CanExecuteApplyCommand()
            => HasItem;

        private bool CanExecuteEditWatchlistCommand()
            => GetAlarmDescription()?.Watchlists != null;

        private void ExecuteApplyCommand()
        {
            if (!HasItem) return;

            // On failure nothing is written to the item and no event is raised.
            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            _item.Name = Name;
            // A null alarm type is stored as 0, and Read maps 0 back to null.
            _item.AlarmType = AlarmType ?? 0;
            // ToArray makes a new array, so the item never shares the editor's array instance.
            _item.Watchlists = Watchlists?.ToArray();
            OnSaved(new EditItemEventArgs(new[] { _item }));
            // Reading again after Saved makes the saved values the new unchanged baseline.
            Read();
        }

        private void ExecuteCancelCommand()
        {
            // The editor's fields are not reverted here; the event carries the current item, which
            // may be null.
            OnCancelled(new EditItemEventArgs(new[] { _item }));
        }

        private void ExecuteEditWatchlistCommand()
        {
            var items = new List<ItemListEditorGridItem>();

            // All of the watchlists on this connection
            var all = new Dictionary<string, ItemListEditorGridItem>();
            // Each available watchlist becomes an unselected, available row. The dictionary keyed
            // by Id lets selected watchlists find their row below; if two share an Id, both rows
            // are listed but only the later one can be matched.
            foreach (var i in AvailableWatchlists)
            {
                var plainText = i.Name;
                var htmlText = DxHtmlTools.EscapeHtmlTags(plainText);
                var item = new ItemListEditorGridItem
                {
                    DataItem = i,
                    HtmlText = htmlText,
                    PlainText = plainText,
                    IsAvailable = true
                };

                items.Add(item);

                all[i.Id] = item;
            }

            // Some of the selected watchlists may not be on this connection
            // (so we would not have seen them above).  Add them here.
            foreach (var watchlist in Watchlists.EmptyIfNull())
            {
                // A selected watchlist with a known Id ticks the existing row; otherwise it is
                // appended greyed, ticked and unavailable. For example, with A and B available and
                // B and C selected, the rows are A, B (ticked) and C (grey, ticked).
                if (all.GetValueOrDefault(watchlist.Id) is { } allInstance)
                {
                    allInstance.IsSelected = true;
                }
                else
                {
                    var plainText = watchlist.Name;
                    var htmlText = DxHtmlTools.Color(DxHtmlTools.EscapeHtmlTags(plainText), UiGlobals.DisabledTextColor);
                    var item = new ItemListEditorGridItem
                    {
                        DataItem = watchlist,
                        HtmlText = htmlText,
                        PlainText = plainText,
                        IsSelected = true,
                        IsAvailable = false
                    };

                    items.Add(item);
                }
            }

            // The new selection is taken only when the dialog returns true. It follows row order,
            // so the example above gives [B, C]. Update still runs if the dialog is cancelled.
            if (ItemListEditorDialogView.EditList(items, Resources.ActiveGuardEventsEditorViewModel_Watchlist, ImageType.Text_16).Value)
            {
                Watchlists = items
                    .Where(x => x.IsSelected)
                    .Select(x => (Watchlist)x.DataItem)
                    .ToArray();
            }

            Update();
        }

        private AlarmDescription GetAlarmDescription()
        {
            // Without data there is no description, which disables the edit command and makes the
            // alarm type rule pass.
            if (!Parent.IsDataReceived)
            {
                return null;
            }

            return Parent.ServiceDescriptionResponse.AlarmDescriptions.FirstOrDefault(x => x.AlarmType == AlarmType);
        }

        private void Parent_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Parent.ServiceDescriptionResponse))
            {
                UpdateConfig();
            }
        }

        private void Read()
        {
            if (HasItem)
            {
                Name = _item.Name;
                // 0 stands for no alarm type.
                AlarmType = _item.AlarmType != 0 ? (AlarmType?)_item.AlarmType : null;
                Watchlists = _item.Watchlists;
            }
            else
            {
                // With no item, the editor is cleared to an empty name and no selection.
                Name = "";
                AlarmType = null;
                Watchlists = null;
            }

            // Resetting after the assignments makes the loaded values the baseline for change
            // tracking.
            ResetChanges();
            Update();
            // Many properties here carry NotifyPropertyChanged(false), so the view learns of their
            // new values through this bulk notification.
            this.NotifyProperties(true);
        }

        private void UpdateConfig()
        {
            // Alarm types come from the response's descriptions in sorted order, and the list is
            // emptied when there is no response.
            AlarmTypes.Reset(Parent.ServiceDescriptionResponse?.AlarmDescriptions.Select(x => x.AlarmType).OrderBy(x => x)
                ?? Enumerable.Empty<AlarmType>());

            // Uses the same formula as the AlarmType setter, but leaves Watchlists untouched, so
            // the selection survives a response refresh.
            AvailableWatchlists = GetAlarmDescription()?.Watchlists
                ?? (Parent.IsDataReceived || !(_item?.Watchlists?.Length > 0) ? null : Array.Empty<Watchlist>());
        }

        #endregion
    }
}
