/*
 * Table row for a Variable that adds its parent id and VariableName to the shared resource data.
 */
using CentralServer;
using Csc.Infrastructure.Utililities;
using Csc.Resources;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views;
using DevExpress.Utils;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Variables
{
    public class VariablesTableItem : ResourceTableItem
    {
        #region Constructor

        public VariablesTableItem(Variable variable) : base(variable)
        {
            // A ParentId of 0 means no parent, so the property stays null instead of holding 0.
            if (variable.ParentId != 0)
            {
                ParentId = variable.ParentId;
            }

            VariableName = variable.VariableName;
        }

        #endregion Constructor

        #region Public Properties

        public int? ParentId { get; private set; }

        public string VariableName { get; private set; }

        #endregion Public Properties
    }
}
