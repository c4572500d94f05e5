using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;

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
            _panel = new EditorPanel(this)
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
            if (OverridePreferredSize)
                return Size;
            // The caption, the editor and the description stand one under the other; the caption's
            // text and the editor give the width, and the description wraps within the width the
            // field is offered or has. (A check box field's caption is its editor.)
            var size = _panel.GetPreferredSize(Size.Empty);
            if (_isCaptionVisible && CaptionControl.Parent == this)
            {
                // A caption wider than the field wraps, and the field is as high as its lines.
                var width = proposedSize.Width > 0 && proposedSize.Width < int.MaxValue ? proposedSize.Width - Padding.Horizontal : System.Math.Max(size.Width, Width - Padding.Horizontal);
                var caption = ((DevExpress.XtraEditors.BaseControl)CaptionControl).CalcBestSize();
                size = new Size(System.Math.Max(size.Width, caption.Width), size.Height + CaptionControl.GetPreferredSize(new Size(width, 0)).Height);
            }
            if (_isDescriptionVisible)
            {
                var width = proposedSize.Width > 0 && proposedSize.Width < int.MaxValue ? proposedSize.Width - Padding.Horizontal : System.Math.Max(size.Width, Width - Padding.Horizontal);
                size.Height += _description.GetPreferredSize(new Size(width, 0)).Height;
            }
            return DockLayout.Constrain(size + Padding.Size, MinimumSize, MaximumSize);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            ApplyEditMaximumSize();
            // An undocked editor area (CscWrapper.PanelDockStyle null) takes the room under the caption.
            if (_panel.Dock == DockStyle.None)
            {
                var area = DisplayRectangle;
                var top = _isCaptionVisible ? CaptionControl.Bottom : area.Top;
                _panel.SetBounds(area.Left, top, area.Width, System.Math.Max(_panel.GetPreferredSize(Size.Empty).Height, area.Bottom - top));
            }
        }

        private void ApplyEditMaximumSize()
        {
            if (_content != null)
                _content.MaximumSize = _editMaximumSize;
            // A check box that captions the field (a password that is set or not) is one of its editors.
            if (CaptionControl is DevExpress.XtraEditors.BaseEdit edit)
                edit.MaximumSize = _editMaximumSize;
        }

        /// <summary>
        /// The editor area: as large as the editors docked in it, within the field's EditMaximumSize.
        /// </summary>
        private class EditorPanel : Panel
        {
            private readonly EditorWrapper _owner;

            public EditorPanel(EditorWrapper owner)
            {
                _owner = owner;
            }

            public override Size GetPreferredSize(Size proposedSize)
            {
                return DockLayout.Constrain(DockLayout.GetPreferredSize(this), Size.Empty, _owner._editMaximumSize);
            }
        }
    }
}
