using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.Editors.CustomIconTextEdit
{
    /// <summary>
    /// Settings of an icon text editor: the icon and where it is drawn, and whether a changed
    /// value shows in the changed-field colour.
    /// </summary>
    public class RepositoryItemCustomIconTextEdit : RepositoryItemTextEdit
    {
        [DefaultValue(null)]
        public Image Image { get; set; }

        [DefaultValue(ImageHorizontalAlignment.Default)]
        public ImageHorizontalAlignment ImageHorizontalAlignment { get; set; }
    }
}
