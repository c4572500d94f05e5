using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Label of the console's screens. When <see cref="IsCopyTextAllowed"/> and
    /// <see cref="ShowPopupMenu"/> are set, a right click offers to copy its text.
    /// </summary>
    public class CscLabel : LabelControl, ICscControl
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();

        [DefaultValue(false)]
        public bool IsCopyTextAllowed { get; set; }

        [DefaultValue(false)]
        public bool ShowPopupMenu { get; set; }

        /// <summary>The text, its [Tags] given as the product strings they name (see <see cref="UiGlobals.ToUi"/>).</summary>
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value.ToUi(); }
        }

        /// <summary>Whether clicking a link of the HTML text opens it.</summary>
        [DefaultValue(false)]
        public bool OpenHyperlinks { get; set; }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Right || !IsCopyTextAllowed || !ShowPopupMenu || string.IsNullOrEmpty(Text))
                return;
            var menu = new ContextMenuStrip();
            menu.Items.Add("Copy", null, (s, a) => Clipboard.SetText(Text));
            menu.Closed += (s, a) => menu.Dispose();
            menu.Show(this, e.Location);
        }
    }
}
