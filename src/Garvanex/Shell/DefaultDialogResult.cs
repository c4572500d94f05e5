using System;
using System.Windows.Forms;

namespace Garvanex.Shell
{
    /// <summary>
    /// A remembered answer of the dialog with this Id; ExpiresOn (UTC) ends it, null never does.
    /// </summary>
    [Serializable]
    public class DefaultDialogResult
    {
        public string Id { get; set; }

        public DateTime? ExpiresOn { get; set; }

        public DialogResult DialogResult { get; set; }
    }
}
