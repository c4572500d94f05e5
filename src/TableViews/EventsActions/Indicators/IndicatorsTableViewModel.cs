/*
 * Table model for indicators that registers a default create action limited to the Indicator
 * object type, plus the default edit and delete actions, and builds its rows from the server's
 * Indicator entities. A created indicator goes into the current context's parent group, and the
 * outcome is passed to ProcessResult. Loaded rows are sorted by item type and then by title.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Csc.Data;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Extensions;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Shell.Views.TableViews.EventsActions.Indicators;
using CentralServer;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Indicators
{
    /// <summary>
    /// View model of indicators view.
    /// </summary>
    [Id("{DB8354BE-F79A-40F8-A828-B50F2F5DFD01}")]
    public class IndicatorsTableViewModel : EventsActionsTableViewModel<IndicatorsTableItem>
    {
        #region constructors...........................................................................

        /// <summary>
        /// Constructor
        /// </summary>
        public IndicatorsTableViewModel()
            : base(true)
        {

            // The action's title is taken from the object info for Indicator.
            this.Actions.Add(new UserAction(this.ExecuteCreateIndicatorCommand)
            {
                Text = ServerModelHelpers.GetCsObjectInfo(CSObjectTypes.Indicator).NewItemCommandTitle,
                ActionType = UserActionType.Create,
                IsDefault = true,
                Restrictions =
                {
                    new ObjectTypesRestriction(CSObjectTypes.Indicator),
                }
            });

            this.AddDefaultEditAction();
            this.AddDefaultDeleteAction();
        }
        #endregion

        #region commands...............................................................

        /// <summary>
        /// Create indicator
        /// </summary>
        public void ExecuteCreateIndicatorCommand()
        {
            var result = Views.Common.Utils.CreateResource<Indicator>(new ResourceContext { ParentGroup = this.Context.ParentGroup });
            this.ProcessResult(result);
        }
        #endregion

        #region model access...........................................................................

        /// <summary>
        /// Gets the view resources data
        /// </summary>
        protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
        {
            // Asks for indicators together with ServerRights; when the server data call yields
            // null, null is returned instead of an empty response.
            var res = await this.GetServerDataAsync(new List<CSObjectTypes> { CSObjectTypes.Indicator, ServerRights }, cancellationToken);
            if (res == null)
            {
                return null;
            }

            var indicators = res.GetReadOnlyEntityMap<Indicator>();

            var items = new List<IndicatorsTableItem>();
            // One row is built per entry of the entity map, from the entry's value.
            items.AddRange(
                from x in indicators
                select new IndicatorsTableItem(x.Value));

            // Example: rows of the same item type appear together, ordered by title within each
            // type.
            return new GetDataResponse(items.OrderBy(x => x.ItemType).ThenBy(x => x.Title).ToList());
        }



        #endregion
    }
}
