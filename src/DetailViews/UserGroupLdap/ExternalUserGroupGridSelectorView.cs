/*
 * Grid selector that lists external user groups in one read-only column showing each group's full
 * name under the title caption. Only one row can be selected at a time.
 */
using CentralServer;
using Garvanex.Controls.Grids.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.UserGroupLdap
{
    public class ExternalUserGroupGridSelectorView : GridSelectorViewBase
    {
        #region Constructors and Destructor

        public ExternalUserGroupGridSelectorView()
        {
            GridViewBinder.AddColumn(c => c.NewColumn<ExternalUserGroup, string>(GridColumnType.ReadOnly, Resources.TitleColumn_Caption,
                200, x => x.FullName));

            _gridView.SingleSelect();
        }
        #endregion
    }
}
