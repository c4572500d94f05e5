using System.ComponentModel;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Style settings of a console control: adds the control's style kind to the named style.
    /// </summary>
    public class CscControlProperties : CscBaseControlProperties
    {
        private ControlStyleKind _controlStyle;

        [DefaultValue(ControlStyleKind.Default)]
        public ControlStyleKind ControlStyle
        {
            get { return _controlStyle; }
            set
            {
                if (_controlStyle == value)
                    return;
                _controlStyle = value;
                OnChanged();
            }
        }

        public override string ToString()
        {
            return ControlStyle + ", " + UiStyleConrtollerStyle;
        }
    }
}
