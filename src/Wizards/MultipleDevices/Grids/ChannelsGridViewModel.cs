/*
 * Keeps the grid's items in step with the parent wizard model's channel list, wrapping each
 * DeviceChannel in a ChannelsGridItem that shares one validator. The validator holds two rules: a
 * channel title must not be blank, and the channel name must occur exactly once across the
 * persisted and local entity sets. A delete command removes the channels behind the given items
 * from the parent list.
 */
namespace Garvanex.Shell.Views.Wizards.MultipleDevices.Grids
{
    using CentralServer;
    using Csc.Data;
    using Csc.Infrastructure.Bindings;
    using Csc.Infrastructure.Bindings.Commands;
    using Csc.Infrastructure.Bindings.Commands.Generic;
    using Csc.Infrastructure.Validation;
    using Csc.Infrastructure.Validation.Generic;
    using Csc.Views.Grids;
    using System.Collections.Generic;
    using Garvanex.Shell.Helpers;

    public class ChannelsGridViewModel : GridViewModel<ChannelsGridItem>
    {
        private readonly HardCommand _deleteCommand;
        private readonly Validator<ChannelsGridItem> _validator = new Validator<ChannelsGridItem>();

        /// <summary>
        /// Initializes a new instance of the <see cref="ChannelsGridViewModel"/> class.
        /// </summary>
        public ChannelsGridViewModel(MultipleDeviceViewModel parentViewModel) : base(null)
        {
            ParentViewModel = parentViewModel;

            // The synchronization is started here, with the parent's Channels as the source, Items
            // as the target, and CreateItem as the factory for each new entry.
            Csc.Infrastructure.Bindings.Helpers.CreateSynchronizationManager(parentViewModel.Channels, Items, CreateItem).Start();

            _deleteCommand = new HardCommand<IEnumerable<ChannelsGridItem>>(ExecuteDeleteCommand, CanExecuteDeleteCommand);

            _validator.AddRule("Title", x => !string.IsNullOrWhiteSpace(x.DeviceChannel.Title), x => Properties.Resources.ChannelsGridViewModel_TitleField_Error);
            _validator.AddRule(x => x.ChannelName, x => IsChannelNameUnique(x), x => Properties.Resources.ChannelsGridViewModel_TitleField_Duplicated_Error);
        }

        public MultipleDeviceViewModel ParentViewModel { get; private set; }

        public ICommand DeleteCommand => _deleteCommand;

        private bool CanExecuteDeleteCommand(IEnumerable<ChannelsGridItem> parameter)
        {
            return false;
        }

        private void ExecuteDeleteCommand(IEnumerable<ChannelsGridItem> parameter)
        {
            // The removals happen inside a SuspendListChangedEvents scope on the parent's list,
            // and that scope ends when the using block is disposed.
            using (Csc.Infrastructure.Bindings.Helpers.SuspendListChangedEvents(ParentViewModel.Channels, true))
            {
                foreach (var device in parameter)
                {
                    ParentViewModel.Channels.Remove(device.DeviceChannel);
                }
            }
        }

        private ChannelsGridItem CreateItem(DeviceChannel c)
        {
            return new ChannelsGridItem(_validator, c, ParentViewModel);
        }

        private bool IsChannelNameUnique(ChannelsGridItem x)
        {
            // The rule passes only when the count over the persisted and local sets is exactly 1.
            // A second channel with the same title raises the count to 2 and fails the rule, and a
            // count of 0 fails too.
            return ParentViewModel.ResourceUniqueStringsManager.ValueCount<DeviceChannel>(new EntitySet[] { ParentViewModel.PersistedSet, ParentViewModel.LocalSet }, "Title", x.ChannelName) == 1;
        }
    }
}
