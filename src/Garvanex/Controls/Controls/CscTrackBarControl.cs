using System.ComponentModel;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Slider editor of a number within a range.
    /// <see cref="IsChanged"/> tells whether the user changed the value since IsChanged was last
    /// cleared.
    /// </summary>
    public class CscTrackBarControl : DevExpress.XtraEditors.TrackBarControl, ICscControl
    {
        public CscTrackBarControl()
        {
            EditValueChanged += (s, e) =>
            {
                if (Focused)
                    IsChanged = true;
            };
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsChanged { get; set; }
    }
}
