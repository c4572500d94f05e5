/*
 * Grid model for the event list, owned by a page view model. Create builds a new row and hands it
 * to the parent's editor instead of adding it to Items. Delete removes the selected rows from
 * Items inside the parent's update monitor.
 */
using System;
using System.Linq;
using ActiveGuard.Serialization;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.ExternalService.ActiveGuard
{
    public class ActiveGuardEventsTableViewModel : BaseGridViewModel<ActiveGuardEventTableItem>
    {
        public ActiveGuardEventsTableViewModel(ActiveGuardEventsPageViewModel parent) : base(null)
        {
            Parent = parent;

            DeleteCommand = new HardCommand(ExecuteDeleteCommand, CanExecuteDeleteCommand);
            CreateCommand = new HardCommand(ExecuteCreateCommand, CanExecuteCreateCommand);
        }

        #region Commands

        public ICommand CreateCommand { get; }

        /// <summary>
        /// Creating is enabled only after the parent has received its data.
        /// </summary>
        private bool CanExecuteCreateCommand() => Parent.IsDataReceived;

        public ICommand DeleteCommand { get; }

        private bool CanExecuteDeleteCommand() => this.GetSelectedItems().Any();

        private void ExecuteCreateCommand()
        {
            // A new event gets a hyphenated GUID as Id, an empty name and the lowest alarm type
            // the service describes, or the default AlarmType when there is no description.
            var @event = new ActiveGuardEventTableItem()
            {
                IsNew = true,
                Id = Guid.NewGuid().ToString("D"),
                Name = "",
                AlarmType = Parent.ServiceDescriptionResponse?.AlarmDescriptions?.Select(x => x.AlarmType).OrderBy(x => x).FirstOrDefault() ?? default(AlarmType)
            };

            Parent.EditorViewModel.Item = @event;
        }

        private void ExecuteDeleteCommand()
        {
            // The selection is copied first, so removing rows does not change the sequence being
            // walked.
            var items = GetSelectedItems().ToList();
            // All removals happen inside one UpdateMonitor scope, which is disposed after the last
            // removal.
            using (Parent.UpdateMonitor.Use())
            {
                foreach (var item in items)
                {
                    Items.Remove(item);
                }
            }
        }

        #endregion

        #region Properties

        public ActiveGuardEventsPageViewModel Parent { get; private set; }

        #endregion
    }
}
