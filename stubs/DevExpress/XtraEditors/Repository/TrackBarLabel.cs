// Stand-in for DevExpress XtraEditors.Repository TrackBarLabel: a label shown at a value of a track bar.
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class TrackBarLabel
    {
        public TrackBarLabel()
        {
        }

        public TrackBarLabel(string label, int value)
        {
            Label = label;
            Value = value;
        }

        public string Label { get; set; }

        public int Value { get; set; }

        public bool Visible { get; set; } = true;
    }
}
