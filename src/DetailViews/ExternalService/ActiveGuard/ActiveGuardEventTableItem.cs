/*
 * Grid row for one event: a string Id, an IsNew flag, a name, watchlists and an alarm type, built
 * with a null base argument.
 */
using ActiveGuard.Serialization;
using Csc.Views.Grids;

namespace Garvanex.Shell.Views.DetailViews.ExternalService.ActiveGuard
{
    public class ActiveGuardEventTableItem : ValidatableGridItem
    {
        public ActiveGuardEventTableItem() : base(null)
        {
        }

        public string Id { get; set; }

        public bool IsNew { get; set; }

        public string Name { get; set; }

        public Watchlist[] Watchlists { get; set; }
        public AlarmType AlarmType { get; set; }
    }
}
