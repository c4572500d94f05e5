/*
 * Wraps either a UserButton or a UserButtonGroup as one table row type, so buttons and their
 * groups share a single grid.
 */
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.Configuration.UserButtons
{
    public class UserButtonsTableItem : ResourceTableItem
    {
        public UserButtonsTableItem(UserButtonGroup userButtonGroup)
            : base(resource: userButtonGroup)
        {
        }

        public UserButtonsTableItem(UserButton userButton)
            : base(resource: userButton)
        {
        }
    }
}
