/*
 * Object-level view model for a server storage record in the main database, registering a single
 * Details page. After the base load, it hands the loaded object to each page view model that
 * implements ICSObjectPageViewModel, passing no response. A new record gets its Id from the
 * session's id generator and is tied to the current context's server.
 */
using CentralServer;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.ServerStorage
{
    public class ServerStorageViewModel : CSObjectViewModel<CentralServer.ServerStorage>
    {
        #region Constructors and Destructor

        public ServerStorageViewModel() : base(DatabaseType.Main)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }

        #endregion

        #region Methods

        protected override void Load(CentralServer.ServerStorage resource)
        {
            base.Load(resource);
            // Pages whose view model does not implement ICSObjectPageViewModel are skipped by the
            // null-conditional call.
            foreach (var kvp in PageViewModelInfos)
            {
                (kvp.Value.ViewModel as ICSObjectPageViewModel)?.Load(CsObject, null);
            }
        }

        protected override CentralServer.ServerStorage GetNewItem()
        {
            var newServerStorage = new CentralServer.ServerStorage();
            newServerStorage.Id = Globals.CurrentSession.IdGenerator.GetNextId();
            newServerStorage.ServerId = Context.Server.Id;
            return newServerStorage;
        }

        #endregion
    }
}
