/*
 * Shows one wizard step as a picture on the left, with the step name above its description to the
 * right, inside four pixels of padding. IsDone, DoneBackColor and UndoneBackColor each call
 * UpdateBackColor. That method picks the colour for the current state and applies it to the
 * control's background.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// One step of a wizard's step list: its image, name and description, on the done colour once
    /// the step is done (<see cref="IsDone"/>) and on the undone colour before. The description may
    /// hold HTML tags (a line break as "<br>").
    /// </summary>
    public class CscWizardItem : CscXtraUserControl
    {
        private readonly PictureBox _image;
        private readonly CscLabel _step;
        private readonly CscLabel _description;
        private bool _isDone;
        /// <summary>
        /// Both colours start as Color.Empty, so the background stays as it is until one of them is
        /// set.
        /// </summary>
        private Color _doneBackColor;
        private Color _undoneBackColor;

        public CscWizardItem()
        {
            // Vertical auto-sizing lets wrapped description lines grow the label's height, while
            // docking sets its width.
            _description = new CscLabel { Name = "_description", Dock = DockStyle.Top, AutoSizeMode = LabelAutoSizeMode.Vertical, AllowHtmlString = true };
            _description.CscControlProperties.ControlStyle = ControlStyleKind.Description;
            _step = new CscLabel { Name = "_step", Dock = DockStyle.Top, AutoSizeMode = LabelAutoSizeMode.Vertical };
            _step.CscControlProperties.ControlStyle = ControlStyleKind.Caption;
            _image = new PictureBox { Name = "_image", Dock = DockStyle.Left, Width = 36, SizeMode = PictureBoxSizeMode.CenterImage };
            // Added in this order because docking runs in reverse z-order. The image claims the
            // left edge first, then the step name takes the top of what remains, and the
            // description stacks below it.
            Controls.Add(_description);
            Controls.Add(_step);
            Controls.Add(_image);
            Padding = new Padding(4);
        }

        [DefaultValue(null)]
        public Image Image
        {
            get { return _image.Image; }
            set { _image.Image = value; }
        }

        [Localizable(true)]
        public string Step
        {
            get { return _step.Text; }
            set { _step.Text = value; }
        }

        [Localizable(true)]
        public string Description
        {
            get { return _description.Text; }
            set { _description.Text = value; }
        }

        [DefaultValue(false)]
        public bool IsDone
        {
            get { return _isDone; }
            set
            {
                _isDone = value;
                UpdateBackColor();
            }
        }

        public Color DoneBackColor
        {
            get { return _doneBackColor; }
            set
            {
                _doneBackColor = value;
                UpdateBackColor();
            }
        }

        public Color UndoneBackColor
        {
            get { return _undoneBackColor; }
            set
            {
                _undoneBackColor = value;
                UpdateBackColor();
            }
        }

        /// <summary>
        /// An empty colour is skipped, leaving the previous BackColor in place. With only
        /// UndoneBackColor set to white, marking the step done keeps the white background. Setting
        /// the colour of the state that is not current reapplies the current one, so nothing
        /// changes.
        /// </summary>
        private void UpdateBackColor()
        {
            var color = _isDone ? _doneBackColor : _undoneBackColor;
            if (!color.IsEmpty)
                BackColor = color;
        }
    }
}
