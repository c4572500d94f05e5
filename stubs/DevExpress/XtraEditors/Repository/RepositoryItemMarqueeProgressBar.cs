// Stand-in for DevExpress XtraEditors.Repository RepositoryItemMarqueeProgressBar: settings of an endless progress bar (animation speed, paused).

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        public override string EditorTypeName => "MarqueeProgressBarControl";

        public int MarqueeAnimationSpeed { get; set; } = 100;

        public bool Stopped { get; set; }

        public bool ShowTitle { get; set; }
    }
}
