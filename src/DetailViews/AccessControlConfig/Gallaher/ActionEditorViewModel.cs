/*
 * Edits one access-control action held by an ActionGridItem. Setting Item copies the action's
 * fields into tracked properties, and Apply writes them back into that same Action object and
 * raises Saved. The type and door pickers take their lists from the shared AccessControlContext
 * and store the chosen entry's Href. Every validation rule passes while no item is loaded, so an
 * empty editor never reports errors. Cancel changes no fields itself; it only raises Cancelled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Gallaher
{
    public class ActionEditorViewModel : ChangeableViewModel
    {
        public ActionEditorViewModel(AccessControlContext context)
        {
            AccessControlContext = context;
            Validation = ValidationType.Automatic | ValidationType.Manual;

            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand);
            SelectTypeCommand = new HardCommand(ExecuteSelectTypeCommand, CanExecuteSelectTypeCommand);
            SelectDoorCommand = new HardCommand(ExecuteSelectDoorCommand, CanExecuteSelectDoorCommand);

            AddValidationRule(() => Title,
                x => this,
                x => !HasItem || !String.IsNullOrWhiteSpace(x.Title),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

            AddValidationRule(() => Type,
                x => this,
                x => !HasItem || !String.IsNullOrWhiteSpace(x.Type),
                x => string.Format(Resources.GenericValidation_FieldValueIsNotSelected_ErrorFormat));

            // This is a warning, not an error. A type missing from the context's EventTypes is
            // flagged. If EventTypes is null the rule passes, and a null type is left to the rule
            // above.
            AddValidationRule(() => Type,
                x => this,
                x => !HasItem || x.Type is null || (AccessControlContext.EventTypes?.ContainsKey(x.Type) ?? true),
                x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat),
                ValidationSeverity.Warning);

            // A set priority is checked with ValidationHelpers.IsInRange against 1 and 9. A null
            // priority passes, and so does any value when no item is loaded.
            AddValidationRule(() => Priority,
                x => this,
                x => HasItem ? x.Priority.HasValue ? ValidationHelpers.IsInRange(x.Priority.Value, 1, 9) : true : true,
                x => string.Format(Resources.GenericValidation_FieldMustBeInRange_ErrorFormat, 1, 9));

            AddValidationRule(() => Message,
                x => this,
                x => !HasItem || !String.IsNullOrWhiteSpace(x.Message),
                x => string.Format(Resources.GenericValidation_FieldCannotBeEmptyOrSpaces_ErrorFormat));

            // Unlike the type check, a door missing from Doors is an error at default severity. A
            // null door is allowed and means no door.
            AddValidationRule(() => Door,
                x => this,
                x => !HasItem || x.Door is null || (AccessControlContext.Doors?.ContainsKey(x.Door) ?? true),
                x => string.Format(Resources.GenericValidation_FieldValueNotInList_ErrorFormat));

            // Registers IsNew as a source of IsChanged, so a freshly created item counts as
            // changed before any edit. That keeps Apply enabled, since CanExecuteApplyCommand
            // returns IsChanged.
            RegisterGetIsChangedDelegate(() => IsNew);
        }

        public AccessControlContext AccessControlContext { get; }
        public ICommand SelectTypeCommand { get; }
        public ICommand SelectDoorCommand { get; }
        public ICommand ApplyCommand { get; }
        public ICommand CancelCommand { get; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Id
        {
            get => _id;
            private set => SetField(ref _id, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Title
        {
            get => _title;
            set => SetField(ref _title, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Type { get; set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Door { get; set; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int? Priority
        {
            get => _priority;
            set => SetField(ref _priority, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Message
        {
            get => _message;
            set => SetField(ref _message, value);
        }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public string Details
        {
            get => _details;
            set => SetField(ref _details, value);
        }

        [NotifyPropertyChanged(false)]
        public ActionGridItem Item
        {
            get => _item;
            // Every assignment, even of the same item, runs Read. Read reloads all fields and
            // resets change tracking, so any unapplied edits are lost.
            set
            {
                _item = value;
                Read();
            }
        }

        [NotifyPropertyChanged(false)]
        public bool HasItem => _item != null;

        /// <summary>
        /// False when no item is loaded.
        /// </summary>
        bool IsNew => _item?.IsNew ?? false;

        public void Activate()
        {
            OnActivated();
        }

        public event EventHandler Activated;
        public event EventHandler Cancelled;
        public event EventHandler Saved;

        protected virtual void OnActivated()
        {
            Activated?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnCancelled()
        {
            Cancelled?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnSaved()
        {
            Saved?.Invoke(this, EventArgs.Empty);
        }

        bool CanExecuteApplyCommand()
        {
            return IsChanged;
        }

        bool CanExecuteSelectDoorCommand()
        {
            return true;
        }

        bool CanExecuteSelectTypeCommand()
        {
            return true;
        }

        void ExecuteApplyCommand()
        {
            // Without an item there is nothing to write. If validation fails, the edits stay in
            // the fields and only the error is raised.
            if (!HasItem)
            {
                return;
            }

            if (!Validate())
            {
                RaiseValidationError();
                return;
            }

            Save();
            Read();
        }

        void ExecuteCancelCommand()
        {
            OnCancelled();
        }

        void ExecuteSelectDoorCommand()
        {
            SingleItemSelectorViewModel<AccessControlItem> viewModel;
            AccessControlItem initialItem;

            // Preselects the current door when its value is found in the context's Doors. An empty
            // value or one not found starts with no selection.
            initialItem = !string.IsNullOrEmpty(Door) ? AccessControlContext.Doors?.GetValueOrDefault(Door) : null;
            // ToList gives a separate list, so inserting the placeholder does not touch the
            // definition's door list. With no definition, the list holds only the placeholder.
            var doors = AccessControlContext.AccessControlDefinition?.Doors?.ToList() ?? new List<AccessControlItem>();
            // The Resources.None entry goes first so it can be picked like a door. Door then takes
            // whatever Href this new item carries.
            doors.Insert(0, new AccessControlItem
            {
                Name = Resources.None
            });

            viewModel = new SingleItemSelectorViewModel<AccessControlItem>(doors)
            {
                Current = initialItem
            };

            using (var form = new ViewWrapper
            {
                View = new AccessControlItemSelectorView
                {
                    ViewModel = viewModel,
                    TableCaption = Resources.ActionEditorViewModel_Available_doors
                },
                ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.DialogMode
            })
            {
                // Door changes only when the dialog is confirmed with a selection. Cancelling, or
                // confirming with nothing selected, keeps the old value.
                if (DialogUtils.ShowDialogView(form) && (viewModel.Current != null))
                {
                    Door = viewModel.Current.Href;
                    Update();
                }
            }
        }

        void ExecuteSelectTypeCommand()
        {
            SingleItemSelectorViewModel<AccessControlItem> viewModel;
            AccessControlItem initialItem;

            initialItem = !string.IsNullOrEmpty(Type) ? AccessControlContext.EventTypes?.GetValueOrDefault(Type) : null;
            // No placeholder entry is added here, so this dialog can only pick one of the defined
            // event types.
            viewModel = new SingleItemSelectorViewModel<AccessControlItem>(AccessControlContext.AccessControlDefinition?.EventTypes?.ToList() ?? new List<AccessControlItem>())
            {
                Current = initialItem
            };

            using (var form = new ViewWrapper
            {
                View = new AccessControlItemSelectorView
                {
                    ViewModel = viewModel,
                    TableCaption = Resources.ActionEditorViewModel_Available_actions
                },
                ViewHeaderControlMode = Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.DialogMode
            })
            {
                if (DialogUtils.ShowDialogView(form) && (viewModel.Current != null))
                {
                    Type = viewModel.Current.Href;
                    Update();
                }
            }
        }

        /// <summary>
        /// Copies the item's action into the properties, or nulls them all when there is no item.
        /// ResetChanges then makes these values the unchanged baseline for IsChanged.
        /// </summary>
        void Read()
        {
            if (HasItem)
            {
                Action action = _item.Action;

                Id = action.Id;
                Title = action.Title;
                Type = action.Type;
                Priority = action.Priority;
                Message = action.Message;
                Details = action.Details;
                Door = action.Door;
            }
            else
            {
                Id = null;
                Title = null;
                Type = null;
                Priority = null;
                Message = null;
                Details = null;
                Door = null;
            }

            ResetChanges();
            Update();
            NotifyProperties();
        }

        /// <summary>
        /// Writes directly into the item's Action, so the grid item sees the new values without
        /// being replaced; ExecuteApplyCommand has already checked that an item is loaded. Saved is
        /// raised before Read so a handler can clear IsNew first. The ResetChanges in Read then
        /// leaves IsChanged false, and Apply disables.
        /// </summary>
        void Save()
        {
            Action action = _item.Action;

            action.Id = Id;
            action.Title = Title;
            action.Type = Type;
            action.Priority = Priority;
            action.Message = Message;
            action.Details = Details;
            action.Door = Door;
            OnSaved();

            Read();
        }

        /// <summary>
        /// Backing fields for the properties set through SetField; Type and Door are
        /// auto-properties with no field here.
        /// </summary>
        string _details;
        string _id;
        ActionGridItem _item;
        string _message;
        int? _priority;
        string _title;
    }
}
