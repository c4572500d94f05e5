using System.ComponentModel;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// The header of a table: a view header whose command area can be hidden
    /// (<see cref="IsButtonPanelVisible"/>) and whose settings are also reachable as one group
    /// (<see cref="HeaderOptions"/>).
    /// </summary>
    public class CscTableHeaderControl : CscViewHeaderControl
    {
        private bool _isButtonPanelVisible = true;

        public CscTableHeaderControl()
        {
            HeaderOptions = new TableHeaderOptions(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TableHeaderOptions HeaderOptions { get; }

        [DefaultValue(true)]
        public bool IsButtonPanelVisible
        {
            get { return _isButtonPanelVisible; }
            set
            {
                _isButtonPanelVisible = value;
                ControlPanel.Visible = value;
            }
        }

        /// <summary>
        /// Whether the line under the header shows; null leaves <see cref="CscViewHeaderControl.DrawLine"/> as it is.
        /// </summary>
        [DefaultValue(null)]
        public bool? LineVisiblity
        {
            get { return DrawLine; }
            set
            {
                if (value.HasValue)
                    DrawLine = value.Value;
            }
        }
    }
}
