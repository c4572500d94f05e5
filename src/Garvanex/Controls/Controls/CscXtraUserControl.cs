using System.ComponentModel;
using Csc.Infrastructure.Bindings;
using System.Drawing;
using DevExpress.XtraEditors;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Base of the console's user controls: owns the control's bindings, which are disposed with it.
    /// </summary>
    public class CscXtraUserControl : XtraUserControl, ICscControl
    {
        private ControlBindings _controlBindings;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();

        /// <summary>
        /// The bindings between this control's parts and its data; cleared and disposed with the
        /// control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ControlBindings ControlBindings
        {
            get { return _controlBindings ?? (_controlBindings = new ControlBindings(this)); }
        }

        /// <summary>
        /// The size its docked parts need, as on the .NET Framework.
        /// </summary>
        public override Size GetPreferredSize(Size proposedSize)
        {
            return DockLayout.GetPreferredSize(this);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && _controlBindings != null)
            {
                _controlBindings.Dispose();
                _controlBindings = null;
            }
            base.Dispose(disposing);
        }
    }
}
