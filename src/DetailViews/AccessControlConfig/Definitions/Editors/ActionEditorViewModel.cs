/*
 * Edits one action item. Read copies its display name, VisibleInMonitor flag and HTML parameters
 * into the view model and resets change tracking. Save writes the flag back to the action and
 * raises Saved. Setting Item triggers Read, so an item must be assigned before other members are
 * used. Apply validates and saves only when something changed, while Cancel only raises Cancelled.
 */
using System;
using System.ComponentModel;
using CentralServer;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;

namespace Garvanex.Shell.Views.DetailViews.AccessControlConfig.Definitions.Editors
{
    [View(typeof(ActionEditorView), Cache = true)]
    public class ActionEditorViewModel : ChangeableViewModel, IItemEditorViewModel
    {
        private string _displayName;
        private bool _isVisibleInMonitor;
        private Item.ActionItem _item;

        [NotifyPropertyChanged(false)]
        public BindingList<string> HtmlParameters { get; } = new BindingList<string>();

        public ActionEditorViewModel()
        {
            Validation = ValidationType.All;

            ApplyCommand = new HardCommand(ExecuteApplyCommand, CanExecuteApplyCommand);
            CancelCommand = new HardCommand(ExecuteCancelCommand);
        }

        public event EventHandler Cancelled;

        public event EventHandler Saved;

        public ICommand ApplyCommand { get; }

        public ICommand CancelCommand { get; }

        [NotifyPropertyChanged(false)]
        public CentralServer.ResourceType ResourceType => _item.Action.Type;

        [NotifyPropertyChanged(false), TrackChanges]
        public bool IsNew { get; }

        [NotifyPropertyChanged(false), TrackChanges]
        public string DisplayName
        {
            get => _displayName;
            set => SetField2(ref _displayName, value);
        }

        [NotifyPropertyChanged(false), TrackChanges]
        public bool IsVisibleInMonitor
        {
            get => _isVisibleInMonitor;
            set
            {
                // Only a real change runs Apply, so toggling the checkbox validates and saves at
                // once.
                if (SetField2(ref _isVisibleInMonitor, value))
                    ApplyCommand.Execute(null);
            }
        }

        [UsedImplicitly]
        public Item Item
        {
            get => _item;
            set
            {
                // A null value throws, and a value that is not an ActionItem fails the cast.
                _item = (Item.ActionItem)value ?? throw new InvalidOperationException();
                Read();
            }
        }

        protected virtual void OnCancelled()
        {
            Cancelled?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnSaved()
        {
            Saved?.Invoke(this, EventArgs.Empty);
        }

        private bool CanExecuteApplyCommand()
        {
            return IsChanged;
        }

        private void ExecuteApplyCommand()
        {
            if (Validate())
                Save();
            else
                RaiseValidationError();
        }

        private void ExecuteCancelCommand()
        {
            OnCancelled();
        }

        private void Read()
        {
            var item = _item;

            // Fields are written directly, not through the setters, so no change is recorded and
            // Apply does not run during a read.
            _displayName = Clt.DomainResources.AccessControls.Localization.AccessControlsLocalization.GetActionTitle(item.Action.Token, item.Action.Title);
            _isVisibleInMonitor = item.Action.Flags.HasFlag(SecurityActionFlags.VisibleInMonitor);

            Csc.Infrastructure.Bindings.Helpers.Reset(HtmlParameters, item.HtmlParameters);

            // Change tracking is reset after the fields are filled, so the read values count as
            // unchanged and Apply stays disabled until an edit.
            ResetChanges();
            UpdateState();

            // The setters were bypassed, so bindings are refreshed here explicitly.
            this.NotifyProperties(true);
        }

        private void Save()
        {
            var item = _item;

            // Only the VisibleInMonitor flag is written to the action, and its other flags keep
            // their values.
            item.Action.Flags = item.Action.Flags.SetFlag(SecurityActionFlags.VisibleInMonitor, IsVisibleInMonitor);

            OnSaved();
            // Reading again after Saved bases change tracking on the saved state.
            Read();
        }
    }
}
