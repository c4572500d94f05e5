using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.BaseUserControls
{
    /// <summary>
    /// A captioned field: the caption on top, the editor area (<see cref="Panel"/>) below it and an
    /// optional description under the editor. The editor's width is capped by
    /// <see cref="EditMaximumSize"/> (0 means no cap).
    /// </summary>
    public class EditorWrapper : CscXtraUserControl
    {
        private readonly CscLabel _caption;
        private readonly Panel _panel;
        private readonly CscLabel _description;
        private Control _content;
        private Size _editMaximumSize;
        private bool _isCaptionVisible = true;
        private bool _isDescriptionVisible;

        public EditorWrapper()
        {
            _description = new CscLabel
            {
                Name = "_description",
                Dock = DockStyle.Top,
                AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical,
                Visible = false
            };
            _description.CscControlProperties.ControlStyle = ControlStyleKind.Description;
            _panel = new Panel
            {
                Name = "Panel",
                Dock = DockStyle.Top,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Margin = new Padding(0)
            };
            _caption = new CscLabel
            {
                Name = "_caption",
                Dock = DockStyle.Top,
                AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical
            };
            _caption.CscControlProperties.ControlStyle = ControlStyleKind.Caption;
            Controls.Add(_description);
            Controls.Add(_panel);
            Controls.Add(_caption);
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
        }

        [Localizable(true)]
        [DefaultValue("")]
        public virtual string Caption
        {
            get { return _caption.Text ?? string.Empty; }
            set { _caption.Text = value; }
        }

        [Localizable(true)]
        [DefaultValue("")]
        public string Description
        {
            get { return _description.Text ?? string.Empty; }
            set { _description.Text = value; }
        }

        [DefaultValue(true)]
        public bool IsCaptionVisible
        {
            get { return _isCaptionVisible; }
            set
            {
                _isCaptionVisible = value;
                CaptionControl.Visible = value;
            }
        }

        [DefaultValue(false)]
        public bool IsDescriptionVisible
        {
            get { return _isDescriptionVisible; }
            set
            {
                _isDescriptionVisible = value;
                _description.Visible = value;
            }
        }

        /// <summary>
        /// The area that holds the editor.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public Panel Panel
        {
            get { return _panel; }
        }

        /// <summary>
        /// The editor shown in <see cref="Panel"/>; setting it replaces the previous one.
        /// </summary>
        [DefaultValue(null)]
        public Control Content
        {
            get { return _content; }
            set
            {
                if (_content == value)
                    return;
                if (_content != null && _content.Parent == _panel)
                    _panel.Controls.Remove(_content);
                _content = value;
                if (_content != null)
                {
                    _content.Dock = DockStyle.Top;
                    if (_content.Parent != _panel)
                        _panel.Controls.Add(_content);
                    ApplyEditMaximumSize();
                }
            }
        }

        /// <summary>
        /// Largest size of the editor; a zero width or height leaves that side free.
        /// </summary>
        public Size EditMaximumSize
        {
            get { return _editMaximumSize; }
            set
            {
                _editMaximumSize = value;
                ApplyEditMaximumSize();
            }
        }

        /// <summary>
        /// When set, the field's preferred size is its own size rather than its content's.
        /// </summary>
        [DefaultValue(false)]
        public bool OverridePreferredSize { get; set; }

        /// <summary>
        /// The label that shows the caption above the editor.
        /// </summary>
        protected CscLabel CaptionLabel
        {
            get { return _caption; }
        }

        /// <summary>
        /// The label that shows the description under the editor.
        /// </summary>
        protected CscLabel DescriptionControl
        {
            get { return _description; }
        }

        /// <summary>
        /// The control that shows the caption (a check box in a checked wrapper).
        /// </summary>
        protected virtual Control CaptionControl
        {
            get { return _caption; }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            return OverridePreferredSize ? Size : base.GetPreferredSize(proposedSize);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            ApplyEditMaximumSize();
        }

        private void ApplyEditMaximumSize()
        {
            if (_content != null)
                _content.MaximumSize = _editMaximumSize;
        }
    }
}
