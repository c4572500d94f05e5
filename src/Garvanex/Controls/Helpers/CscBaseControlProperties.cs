using System;
using System.ComponentModel;
using Garvanex.Controls.Helpers.StyleControllers;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// The style settings every console control carries: the kind of control it is within its
    /// screen and the named style the style controllers give it.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class CscBaseControlProperties
    {
        private Style _uiStyleConrtollerStyle;

        /// <summary>
        /// Raised when a setting changes, so the owning control can restyle itself.
        /// </summary>
        public event EventHandler Changed;

        [DefaultValue(Style.Default)]
        public Style UiStyleConrtollerStyle
        {
            get { return _uiStyleConrtollerStyle; }
            set
            {
                if (_uiStyleConrtollerStyle == value)
                    return;
                _uiStyleConrtollerStyle = value;
                OnChanged();
            }
        }

        protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }

        public override string ToString()
        {
            return UiStyleConrtollerStyle.ToString();
        }
    }
}
