// Stand-in for DevExpress XtraEditors.Repository RepositoryItemProgressBar: settings of a progress bar (range, step, title).
using System.Drawing;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int _minimum;
        private int _maximum = 100;

        public override string EditorTypeName => "ProgressBarControl";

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

        public int Step { get; set; } = 10;

        public bool ShowTitle { get; set; }

        public bool PercentView { get; set; } = true;

        public Color StartColor { get; set; }

        public Color EndColor { get; set; }

        /// <summary>
        /// This stub adds no Assign override for range, step and colours; the DevExpress Assign
        /// copies them.
        /// </summary>
        public override BaseEdit CreateEditor()
        {
            var edit = new ProgressBarControl();
            edit.Properties.Assign(this);
            return edit;
        }
    }
}
