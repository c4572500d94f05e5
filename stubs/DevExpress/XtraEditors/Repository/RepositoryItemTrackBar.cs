// Stand-in for DevExpress XtraEditors.Repository RepositoryItemTrackBar: settings of a track bar (range, steps, ticks, labels).
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemTrackBar : RepositoryItem
    {
        private int _minimum;
        private int _maximum = 10;
        private int _tickFrequency = 1;
        private int _smallChange = 1;
        private int _largeChange = 5;
        private TickStyle _tickStyle = TickStyle.BottomRight;
        private Orientation _orientation = Orientation.Horizontal;

        public override string EditorTypeName => "TrackBarControl";

        public int Minimum
        {
            get => _minimum;
            set { _minimum = value; OnPropertiesChanged(); }
        }

        public int Maximum
        {
            get => _maximum;
            set { _maximum = value; OnPropertiesChanged(); }
        }

        public int TickFrequency
        {
            get => _tickFrequency;
            set { _tickFrequency = value; OnPropertiesChanged(); }
        }

        public int SmallChange
        {
            get => _smallChange;
            set { _smallChange = value; OnPropertiesChanged(); }
        }

        public int LargeChange
        {
            get => _largeChange;
            set { _largeChange = value; OnPropertiesChanged(); }
        }

        public TickStyle TickStyle
        {
            get => _tickStyle;
            set { _tickStyle = value; OnPropertiesChanged(); }
        }

        public Orientation Orientation
        {
            get => _orientation;
            set { _orientation = value; OnPropertiesChanged(); }
        }

        public bool ShowLabels { get; set; }

        public bool ShowValueToolTip { get; set; }

        public bool HighlightSelectedRange { get; set; }

        public bool AutoSize { get; set; } = true;

        public TrackBarLabelCollection Labels { get; } = new TrackBarLabelCollection();

        public AppearanceObject LabelAppearance { get; } = new AppearanceObject();

        public override void Assign(RepositoryItem item)
        {
            // Assign in this stub copies only the range, steps, tick style, orientation,
            // ShowLabels, ShowValueToolTip and Labels. DevExpress's Assign copies all of the
            // item's settings, but here HighlightSelectedRange, AutoSize and LabelAppearance are
            // left as they were.
            base.Assign(item);
            if (item is RepositoryItemTrackBar source)
            {
                _minimum = source._minimum;
                _maximum = source._maximum;
                _tickFrequency = source._tickFrequency;
                _smallChange = source._smallChange;
                _largeChange = source._largeChange;
                _tickStyle = source._tickStyle;
                _orientation = source._orientation;
                ShowLabels = source.ShowLabels;
                ShowValueToolTip = source.ShowValueToolTip;
                Labels.Clear();
                Labels.AddRange(source.Labels.ToArray());
            }
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new TrackBarControl();
            edit.Properties.Assign(this);
            return edit;
        }
    }
}
