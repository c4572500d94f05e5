/*
 * Resource view model for mail server objects in the configuration database, registering only the
 * Details page that MailServerView provides a view for.
 */
using CentralServer;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.MailServer
{
    public class MailServerViewModel : ResourceViewModel<CentralServer.MailServer>
    {
        public MailServerViewModel()
            : base(DatabaseType.Configuration)
        {
            this.PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }
    }
}
