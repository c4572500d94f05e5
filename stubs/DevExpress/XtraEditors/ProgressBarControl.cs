// Stand-in for DevExpress XtraEditors ProgressBarControl: shows a position (EditValue) in a WinForms ProgressBar within its range.
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Shows its position in a docked WinForms ProgressBar, with Minimum and Maximum put in order,
    /// unlike DevExpress, which paints the bar itself with its skin.
    /// </summary>
    public class ProgressBarControl : BaseEdit
    {
        private readonly ProgressBar _progressBar;

        public ProgressBarControl()
        {
            _progressBar = new ProgressBar { Dock = DockStyle.Fill };
            ForwardEvents(_progressBar);
            Controls.Add(_progressBar);
            Size = new Size(100, 18);
            SetEditValueSilently(0);
        }

        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;

        public override string EditorTypeName => "ProgressBarControl";

        public int Position
        {
            get => EditValue == null ? 0 : Convert.ToInt32(EditValue);
            set => EditValue = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, value));
        }

        public void Increment(int value) => Position += value;

        public void PerformStep() => Position += Properties.Step;

        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();

        protected override void UpdateDisplay()
        {
            _progressBar.Minimum = Math.Min(Properties.Minimum, Properties.Maximum);
            _progressBar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            _progressBar.Value = Math.Max(_progressBar.Minimum, Math.Min(_progressBar.Maximum, Position));
        }
    }
}
