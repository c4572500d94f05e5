using System.ComponentModel;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// The settings of a view header, as designers set them in one group; they are the header's
    /// own.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class HeaderOptions
    {
        private readonly CscViewHeaderControl _owner;

        public HeaderOptions(CscViewHeaderControl owner)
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
    }
}
