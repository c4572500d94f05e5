/*
 * Turns a SoftwareCounter or a VcaCounter into one kind of table row, so both can sit in a single
 * counters grid. Each constructor hands the entity to ResourceTableItem, then fills ParentId and,
 * for VcaCounter only, VcaCounterName.
 */
using CentralServer;
using Csc.Infrastructure.Utililities;
using Csc.Resources;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views;
using DevExpress.Utils;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Counters
{
    public class CountersTableItem : ResourceTableItem
    {
        #region Constructor

        public CountersTableItem(VcaCounter counter) : base(counter)
        {
            // A ParentId of 0 is left as null, so the row carries no parent rather than a zero id.
            if (counter.ParentId != 0)
            {
                ParentId = counter.ParentId;
            }

            VcaCounterName = counter.VcaCounterName;
        }

        public CountersTableItem(SoftwareCounter counter) : base(counter)
        {
            if (counter.ServerId != 0)
            {
                ParentId = counter.ServerId;
            }
        }

        #endregion Constructor

        #region Public Properties

        public int? ParentId { get; private set; }

        public string VcaCounterName { get; private set; }

        #endregion Public Properties
    }
}
