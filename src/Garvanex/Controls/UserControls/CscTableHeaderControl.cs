using System.ComponentModel;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// The header of a table: a view header whose settings are also reachable as one group
    /// (<see cref="HeaderOptions"/>).
    /// </summary>
    public class CscTableHeaderControl : CscViewHeaderControl
    {
        public CscTableHeaderControl()
        {
            HeaderOptions = new TableHeaderOptions(this);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TableHeaderOptions HeaderOptions { get; }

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
