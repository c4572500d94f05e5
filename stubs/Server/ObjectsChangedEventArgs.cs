// Stand-in for the video management server's change notification: which objects a saved request created, changed
// or deleted.

using System;
using System.Collections.Generic;

namespace CentralServer
{
    public class ObjectsChangedEventArgs : EventArgs
    {
        public ObjectsChangedEventArgs(IList<CsId> created, IList<CsId> updated, IList<CsId> deleted)
        {
            Created = created;
            Updated = updated;
            Deleted = deleted;
        }

        public IList<CsId> Created { get; }

        public IList<CsId> Updated { get; }

        public IList<CsId> Deleted { get; }
    }
}
