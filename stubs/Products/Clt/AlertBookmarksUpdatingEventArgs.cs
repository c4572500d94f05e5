// Stand-in for the video client library's notice that alert bookmarks changed.
using System;
using System.Collections.Generic;

namespace Clt
{
    public class AlertBookmarksUpdatingEventArgs
    {
    }
}
