using System.ComponentModel;
using DevExpress.XtraEditors.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Drop-down list of texts to pick from.
    /// </summary>
    public class CscComboBoxEdit : DevExpress.XtraEditors.ComboBoxEdit, ICscControl
    {
        private TextEditStyles _fullTextEditStyle;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();

        /// <summary>How much the editor shows: Full shows its text box and button, Minimum only the button.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DetailLevel DetailLevel { get; private set; } = DetailLevel.Full;

        /// <summary>Shows the editor at <paramref name="detailLevel"/> (see <see cref="DetailLevel"/>).</summary>
        public void UpdateDetailLevel(DetailLevel detailLevel)
        {
            if (DetailLevel == detailLevel)
                return;
            if (detailLevel == DetailLevel.Minimum)
            {
                _fullTextEditStyle = Properties.TextEditStyle;
                Properties.TextEditStyle = TextEditStyles.HideTextEditor;
            }
            else
            {
                Properties.TextEditStyle = _fullTextEditStyle;
            }
            DetailLevel = detailLevel;
            MaskBox.Visible = detailLevel != DetailLevel.Minimum;
        }
    }
}
