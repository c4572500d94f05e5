/*
 * Exposes a bindable list of UI commands for a channel editor.
 */
using System.ComponentModel;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    public interface IUiCommandsProvider
    {
        BindingList<UiCommand> UiCommands { get; }
    }
}
