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

        private static bool _entering;
        private bool _passing;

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

        /// <summary>
        /// Tab and Shift+Tab go through the control's parts as on .NET. Mono selects a user control
        /// always as with Tab, also one that Shift+Tab reaches from its own first part, so the
        /// direction is taken from the Shift key; the focus goes on past the control when the user
        /// leaves it backwards or when no part of it takes the focus (a header without commands),
        /// and into its last part when Shift+Tab comes round to it again. While a part takes the
        /// focus, Mono selects the control again: that changes nothing.
        /// </summary>
        protected override void Select(bool directed, bool forward)
        {
            var form = FindForm();
            if (!directed || form == null)
            {
                base.Select(directed, forward);
                return;
            }
            forward = (ModifierKeys & System.Windows.Forms.Keys.Shift) == 0;
            if (_entering && ContainsFocus)
            {
                base.Select(false, forward);
                return;
            }
            if (forward || !ContainsFocus || _passing)
            {
                var entering = _entering;
                _entering = true;
                try
                {
                    base.Select(true, forward);
                }
                finally
                {
                    _entering = entering;
                }
                if (!Focused || _passing)
                    return;
            }
            _passing = true;
            try
            {
                form.SelectNextControl(this, forward, true, true, true);
            }
            finally
            {
                _passing = false;
            }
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
