// Stand-in for the receiver of an archive request's progress.
using System;
using System.Collections.Generic;

namespace Clt
{
    public interface IManagedManageArchiveHandler
    {
        void OnManageArchiveProgress(ManageArchiveHandlerArgs args);
    }
}
