// Stand-in for DevExpress XtraRichEdit.API.Native SearchOptions: how a document search matches text.
using System;

namespace DevExpress.XtraRichEdit.API.Native
{
    [Flags]
    public enum SearchOptions
    {
        None = 0,
        CaseSensitive = 1,
        WholeWord = 2
    }
}
