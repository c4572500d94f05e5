// Stand-in for DevExpress XtraEditors MarqueeProgressBarControl: an endless progress bar (WinForms marquee ProgressBar).
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class MarqueeProgressBarControl : BaseEdit
    {
        private readonly ProgressBar _progressBar;

        public MarqueeProgressBarControl()
        {
            // Hosts a docked WinForms marquee ProgressBar, where DevExpress paints the bar with
            // its own skin.
            _progressBar = new ProgressBar { Dock = DockStyle.Fill, Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 100 };
            Controls.Add(_progressBar);
            Size = new Size(100, 18);
        }

        public new RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)base.Properties;

        public override string EditorTypeName => "MarqueeProgressBarControl";

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMarqueeProgressBar();

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            _progressBar.MarqueeAnimationSpeed = Properties.Stopped ? 0 : Properties.MarqueeAnimationSpeed;
        }
    }
}
