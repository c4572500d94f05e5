using System.ComponentModel;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// The settings of a table header, as designers set them in one group.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class TableHeaderOptions
    {
        private readonly CscTableHeaderControl _owner;

        public TableHeaderOptions(CscTableHeaderControl owner)
        {
            _owner = owner;
        }

        [Localizable(true)]
        public string Text
        {
            get { return _owner.Text; }
            set { _owner.Text = value; }
        }

        public CscViewHeaderControl.ViewHeaderControlMode HeaderMode
        {
            get { return _owner.HeaderMode; }
            set { _owner.HeaderMode = value; }
        }

        public bool IsFormHeader
        {
            get { return _owner.IsFormHeader; }
            set { _owner.IsFormHeader = value; }
        }

        /// <summary>Whether the line under the header shows; null keeps the header's default.</summary>
        public bool? LineVisiblity
        {
            get { return _owner.LineVisiblity; }
            set { _owner.LineVisiblity = value; }
        }

        /// <summary>Whether the command area shows; null keeps the header's default.</summary>
        public bool? CommandVisiblity
        {
            get { return _owner.IsButtonPanelVisible; }
            set { _owner.IsButtonPanelVisible = value ?? true; }
        }
    }
}
