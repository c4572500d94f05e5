using System.ComponentModel;
using System.Drawing;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Panel of the console's screens. With <see cref="OverrideGetPreferredSize"/> set its
    /// preferred size is its own size rather than its contents'; with
    /// <see cref="BindMinimumSizeToParent"/> set it is never narrower than its parent's client area.
    /// </summary>
    public class CscPanel : PanelControl, ICscControl
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();

        [DefaultValue(false)]
        public bool OverrideGetPreferredSize { get; set; }

        /// <summary>Offset of the panel's background image.</summary>
        public Point ContentImageOffset { get; set; }

        [DefaultValue(false)]
        public bool BindMinimumSizeToParent { get; set; }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return OverrideGetPreferredSize ? Size : DockLayout.GetPreferredSize(this);
        }

        protected override void OnParentChanged(System.EventArgs e)
        {
            base.OnParentChanged(e);
            if (Parent != null)
                Parent.Resize += (s, a) => UpdateMinimumSize();
            UpdateMinimumSize();
        }

        private void UpdateMinimumSize()
        {
            if (BindMinimumSizeToParent && Parent != null)
                MinimumSize = new Size(Parent.ClientSize.Width, MinimumSize.Height);
        }
    }
}
