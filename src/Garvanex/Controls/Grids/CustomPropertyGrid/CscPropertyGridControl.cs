using System.ComponentModel;
using DevExpress.XtraVerticalGrid;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Grids.CustomPropertyGrid
{
    /// <summary>
    /// Property grid of the console's editors (map items, overlays): shows and edits the
    /// properties of its selected object(s).
    /// </summary>
    public class CscPropertyGridControl : PropertyGridControl, ICscControl
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();

        /// <summary>
        /// The console's usual property grid look: rows made from the object's properties, no
        /// border.
        /// </summary>
        public CscPropertyGridControl DefaultUi()
        {
            AutoGenerateRows = true;
            BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            return this;
        }
    }
}
