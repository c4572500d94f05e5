/*
 * Lists Tag objects from CallDB with create, edit and delete actions. TagsTableView adds the
 * resource columns, a colour column and a banner. TagsTableViewModel reads every Tag and wraps
 * each as a TagsTableItem.
 */
using CentralServer;
using Garvanex.Controls;
using Garvanex.Controls.Grids.Helpers;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Utililities.Controls;
using Garvanex.Shell.Data;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using DevExpress.Utils;
using System;
using System.Linq;
using System.Drawing;
using Threading = System.Threading;

namespace Garvanex.Shell.Views.TableViews.EventsActions.Tags
{
    public class TagsTableView : TableView<TagsTableItem, TagsTableViewModel>
    {
        #region Constructor

        public TagsTableView() : base()
        {
            // The colour column turns each Color into HTML text through
            // ColorToHtmlStringFormatter. AllowHtmlDraw lets the grid render that markup instead
            // of showing it as plain text, and the cell is centred.
            GridViewBinder
                // Add Resource columns
                .AddResourceColumns<TagsTableItem>(DatabaseType.CallDB)
                .AddColumn(c => c.NewColumn<TagsTableItem, Color>(GridColumnType.Color, "Color", 100, x => x.Color, null)
                    .FormatWith(Globals.Formatters.ColorToHtmlStringFormatter)
                    .AllowHtmlDraw()
                    .AlignCellText(DevExpress.Utils.HorzAlignment.Center));

            // Set banner
            BannerDelegate = delegate
            {
                return new TableViewBannerView
                {
                    ViewModel = new TableViewBannerViewModel(
                        informationViewModel: new InformationViewModel(ViewType.Tags.GetEnumDisplayName(), UiGlobals.ToUi(Resources.TagsTableView_TableViewBanner_Infomration_Content)),
                        limitiationViewModel: new LimitiationViewModel(ViewType.Tags.GetEnumDisplayName(), UiGlobals.ToUi(Resources.TagsTableView_TableViewBanner_Limitiation_Content)))
                };
            };
        }

        #endregion Constructor
    }

    [Id("{F9A598EB-C623-432F-A9ED-D2FA3DBFF4E0}")]
    public class TagsTableViewModel : EventsActionsTableViewModel<TagsTableItem>
    {
        #region Constructor

        /// <summary>
        /// Folder filtering is off. A create action for Tag is added before the shared edit and
        /// delete actions.
        /// </summary>
        public TagsTableViewModel() : base(isFolderFilterAvailable: false)
        {
            AddDefaultCreateUserActions(CSObjectTypes.Tag);
            AddDefaultEditAction();
            AddDefaultDeleteAction();
        }

        #endregion Constructor

        #region Protected Methods

        /// <summary>
        /// Requests go to CallDB, the same database that GetResourceData reads from and that the
        /// resource columns are bound to.
        /// </summary>
        protected override DatabaseType GetRequestDatabaseType()
        {
            return DatabaseType.CallDB;
        }

        protected override async Threading.Tasks.Task<GetDataResponse> GetResourceData(GetDataOptions options, Threading.CancellationToken cancellationToken)
        {
            // Only Tag objects are requested. A null set yields a null response rather than an
            // empty list.
            var entitySet = await Globals.CurrentSession.DataReader.GetDataAsync(
                new System.Collections.Generic.List<CSObjectTypes>
                {
                    CSObjectTypes.Tag
                }, DatabaseType.CallDB, cancellationToken);
            if (entitySet == null)
                return null;

            var entityMap = entitySet.GetReadOnlyEntityMap<Tag>();

            var items = new System.Collections.Generic.List<TagsTableItem>();
            items.AddRange(entityMap.Select(x => new TagsTableItem(x.Value)));

            // Unlike the counters and variables views, rows are returned unsorted, in map order.
            return new GetDataResponse(items);
        }

        #endregion Protected Methods
    }
}
