/*
 * Edits the history database id of a server object. Load clones the incoming server, copies its id
 * into VAHistoryDatabaseId and clears change tracking. The change command lets the user pick
 * another id, using the clone as its context. Save then writes the id back onto the target server.
 */
using System;
using Csc.Data;
using Csc.Infrastructure;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Csc.Views;
using CentralServer;

namespace Garvanex.Shell.Views.DetailViews.Server {
    public class ExternalDatabasesViewModel : GarvanexPageViewModel, ICSObjectPageViewModel {
        #region Data elements

        /// <summary>
        /// Starts as an empty server, so the change command has a context even before Load runs.
        /// </summary>
        private CentralServer.Server _resource = new CentralServer.Server();        
        #endregion
        #region Ctor        

        public ExternalDatabasesViewModel() {
            //Create the commands
            ChangeVaHistoryDatabaseIdCommand = new HardCommand(ExecuteChangeVaHistoryDatabaseIdCommand);            
        }
        #endregion
        #region Properties

        public ICommand ChangeVaHistoryDatabaseIdCommand { get; }

        [NotifyPropertyChanged(false)]
        [TrackChanges]
        public int VAHistoryDatabaseId { get; set; }
        #endregion
        #region ICSObject Support

        public void Load(ICSObject resource, ObjectResult response) {
            //clone the resource
            _resource = (CentralServer.Server)((ICloneable)resource).Clone();

            VAHistoryDatabaseId = _resource.VAHistoryDatabaseId;
           

            //Reset our dirty tracking
            ResetChanges();

            //Notify the view of the state changes
            UpdateState();
        }

        /// <summary>
        /// If the caller passes the cloned instance itself, nothing is written.
        /// </summary>
        public void Save(ICSObject resource, UpdateRequest request) {
            //Update if the objects aren't the same instance            
            if (!ReferenceEquals(resource, _resource)) {

                //Set our properties
                ((CentralServer.Server)resource).VAHistoryDatabaseId = VAHistoryDatabaseId;                
            }
        }
        #endregion
        #region Commands

        private void ExecuteChangeVaHistoryDatabaseIdCommand() {
            // A property cannot be passed by ref, so the id goes through a local and is written
            // back only when the selection returns true.
            var id = VAHistoryDatabaseId;
            var context = new ResourceContext {
                Server = _resource
            };

            if (Utils.SelectExternalDatabase(ref id, CentralServer.ExternalDatabase.ExternalDatabaseType.History, true, context, true))
                VAHistoryDatabaseId = id;

            // Update runs even when the selection returns false.
            Update();
        }
        #endregion


    }
}
