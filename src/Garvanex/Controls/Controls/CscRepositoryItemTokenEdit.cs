using System.ComponentModel;
using System.Linq;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Token cell editor; <see cref="SeparatorArray"/> gives the separators between tokens as one
    /// array.
    /// </summary>
    public class CscRepositoryItemTokenEdit : RepositoryItemTokenEdit
    {
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string[] SeparatorArray
        {
            get { return Separators.Cast<string>().ToArray(); }
            set
            {
                Separators.Clear();
                if (value != null)
                    Separators.AddRange(value);
            }
        }
    }
}
