/*
 * Table row for subjects of type SubjectLpr or SubjectFr. Both constructors just pass the entity
 * to ResourceTableItem, so the row carries only the shared resource data.
 */
using CentralServer;
using Csc.Infrastructure.Utililities;
using Csc.Resources;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views;
using DevExpress.Utils;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Subjects
{
    public class SubjectsTableItem : ResourceTableItem
    {
        #region Constructor

        /// <summary>
        /// For CS_LPR
        /// </summary>
        public SubjectsTableItem(SubjectLpr subject) : base(subject)
        {
        }

        /// <summary>
        /// For CS_FR
        /// </summary>
        public SubjectsTableItem(SubjectFr subject) : base(subject)
        {
        }

        #endregion Constructor
    }
}
