using CentralServer;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Views.Common;
using System.Windows.Forms;
using static Garvanex.Controls.UiGlobals;
using Garvanex.Shell.Views.DetailViews.Shared.Audit;
using Csc.Views;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    #region MultiPageDialog

    /// <summary>
    /// Display view for <see cref="FilterMultiPageDialogViewModel"/>
    /// </summary>
    public partial class FilterMultiPageDialogView
    {
    }
    #endregion

    #region Resources

    /// <summary>
    /// Entry point for displaying resource selection content.
    /// </summary>
    public partial class FilterResourcesPageView { }
    #endregion

    #region Events
    /// <summary>
    /// Entry-point for displaying event selection content.
    /// </summary>
    public partial class FilterEventsPageView
    {
    }
    #endregion
}
