/*
 * Lays out a caption label on the left, sized horizontally to its text, with a one-pixel line
 * filling the width to its right, in a control 24 pixels tall. The line is added before the label,
 * so the label docks first and the line takes what is left. Hiding the line leaves the caption
 * alone with empty space beside it.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A section heading: its caption with a line beside it (while <see cref="IsLineVisible"/>).
    /// </summary>
    public class CscHeading2 : CscXtraUserControl
    {
        private readonly CscLabel _caption;
        private readonly CscLine _line;
        private bool _isLineVisible = true;

        public CscHeading2()
        {
            _line = new CscLine { Name = "_line", Dock = DockStyle.Fill, LineWidth = 1 };
            _caption = new CscLabel { Name = "_caption", Dock = DockStyle.Left, AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Horizontal };
            _caption.CscControlProperties.ControlStyle = ControlStyleKind.Caption;
            Controls.Add(_line);
            Controls.Add(_caption);
            Height = 24;
        }

        [Localizable(true)]
        [DefaultValue("")]
        public string Caption
        {
            // A null label text reads as empty, matching the default of "".
            get { return _caption.Text ?? string.Empty; }
            set { _caption.Text = value; }
        }

        [DefaultValue(true)]
        public bool IsLineVisible
        {
            get { return _isLineVisible; }
            set
            {
                _isLineVisible = value;
                _line.Visible = value;
            }
        }
    }
}
