// Stand-in for DevExpress XtraRichEdit RichEditControl: a text document editor over a WinForms RichTextBox (text, caret, selection, search, context menu, view settings).
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using DevExpress.LookAndFeel;
using DevExpress.Office.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraRichEdit.API.Native;
using DevExpress.XtraRichEdit.Menu;

namespace DevExpress.XtraRichEdit
{
    public class RichEditControl : Control
    {
        private int _updateCount;
        private BorderStyles _borderStyle;

        public RichEditControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
            TextBox = new RichTextBox { Dock = DockStyle.Fill, BorderStyle = System.Windows.Forms.BorderStyle.None, HideSelection = false, DetectUrls = false, WordWrap = false };
            TextBox.TextChanged += (s, e) =>
            {
                OnTextChanged(e);
                ContentChanged?.Invoke(this, EventArgs.Empty);
            };
            TextBox.SelectionChanged += (s, e) => SelectionChanged?.Invoke(this, EventArgs.Empty);
            TextBox.KeyDown += (s, e) => OnKeyDown(e);
            TextBox.KeyUp += (s, e) => OnKeyUp(e);
            TextBox.KeyPress += (s, e) => OnKeyPress(e);
            TextBox.MouseDown += (s, e) => OnMouseDown(e);
            TextBox.MouseUp += OnTextBoxMouseUp;
            TextBox.MouseMove += (s, e) => OnMouseMove(e);
            TextBox.VScroll += (s, e) => Invalidate(true);
            Controls.Add(TextBox);
            Document = new Document(TextBox);
            Views = new RichEditViewRepository(this);
            Size = new Size(300, 200);
        }

        public event EventHandler SelectionChanged;

        public event EventHandler ContentChanged;

        public event PopupMenuShowingEventHandler PopupMenuShowing;

        /// <summary>The WinForms text box that holds the text.</summary>
        public RichTextBox TextBox { get; }

        public UserLookAndFeel LookAndFeel { get; }

        public Document Document { get; }

        public RichEditViewRepository Views { get; }

        public RichEditControlOptions Options { get; } = new RichEditControlOptions();

        public RichEditViewType ActiveViewType { get; set; }

        public RichEditView ActiveView => ActiveViewType == RichEditViewType.Simple ? Views.SimpleView : ActiveViewType == RichEditViewType.Draft ? Views.DraftView : Views.PrintLayoutView;

        public override string Text
        {
            get => TextBox.Text;
            set => TextBox.Text = value ?? string.Empty;
        }

        public bool ReadOnly
        {
            get => TextBox.ReadOnly;
            set => TextBox.ReadOnly = value;
        }

        public BorderStyles BorderStyle
        {
            get => _borderStyle;
            set
            {
                _borderStyle = value;
                TextBox.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public float DpiX
        {
            get
            {
                using (var graphics = CreateGraphics())
                {
                    return graphics.DpiX;
                }
            }
        }

        public bool IsUpdateLocked => _updateCount > 0;

        public bool EnableToolTips { get; set; }

        /// <summary>The control's client area, in pixels.</summary>
        public Rectangle ClientBounds => ClientRectangle;

        /// <summary>Where the text view lies within the control, in pixels.</summary>
        public Rectangle ViewBounds => TextBox.Bounds;

        public string GetSelectionText() => TextBox.SelectedText;

        /// <summary>Where the character at the position is drawn, in pixels from the control's top-left (the view's offset included).</summary>
        public Rectangle GetLayoutPhysicalBoundsFromPositionWithOffset(DocumentPosition position)
        {
            var index = Math.Max(0, Math.Min(TextBox.TextLength, position?.Position ?? 0));
            var point = TextBox.GetPositionFromCharIndex(index);
            point.Offset(TextBox.Left, TextBox.Top);
            return new Rectangle(point, new Size(2, TextBox.Font.Height));
        }

        public void BeginUpdate() => _updateCount++;

        public void EndUpdate()
        {
            if (--_updateCount <= 0)
            {
                _updateCount = 0;
                Invalidate(true);
            }
        }

        public void ScrollToCaret() => TextBox.ScrollToCaret();

        /// <summary>Where the character at the position is drawn, in document units (1/300 inch) from the control's top-left.</summary>
        public Rectangle GetBoundsFromPosition(DocumentPosition position)
        {
            var index = Math.Max(0, Math.Min(TextBox.TextLength, position?.Position ?? 0));
            var point = TextBox.GetPositionFromCharIndex(index);
            var dpi = DpiX;
            var height = Units.PixelsToDocuments(TextBox.Font.Height, dpi);
            return new Rectangle(Units.PixelsToDocuments(point.X, dpi), Units.PixelsToDocuments(point.Y, dpi), Units.PixelsToDocuments(2, dpi), height);
        }

        /// <summary>Loads plain text (or RTF) from the stream.</summary>
        public void LoadDocument(Stream stream, DocumentFormat format)
        {
            // Every format but Rtf is read into the text box as plain text in this stub.
            // DevExpress instead parses each DocumentFormat it supports, such as OpenXml and Html,
            // into a formatted document.
            using (var reader = new StreamReader(stream))
            {
                var text = reader.ReadToEnd();
                if (format == DocumentFormat.Rtf)
                {
                    TextBox.Rtf = text;
                }
                else
                {
                    TextBox.Text = text;
                }
            }
        }

        public void SaveDocument(Stream stream, DocumentFormat format)
        {
            // Every format but Rtf is written out as the plain text in this stub. DevExpress
            // instead writes the document in the requested format.
            var writer = new StreamWriter(stream);
            writer.Write(format == DocumentFormat.Rtf ? TextBox.Rtf : TextBox.Text);
            writer.Flush();
        }

        internal void ScrollByPixels(int offset)
        {
            var top = TextBox.GetCharIndexFromPosition(new Point(1, Math.Max(1, offset + 1)));
            var selectionStart = TextBox.SelectionStart;
            var selectionLength = TextBox.SelectionLength;
            TextBox.Select(Math.Max(0, top), 0);
            TextBox.ScrollToCaret();
            TextBox.Select(selectionStart, selectionLength);
        }

        internal void ApplyViewSettings()
        {
            var view = Views.SimpleView;
            Padding = view.Padding;
            if (!view.BackColor.IsEmpty)
            {
                TextBox.BackColor = view.BackColor;
            }
        }

        private void OnTextBoxMouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            var args = new PopupMenuShowingEventArgs(new RichEditPopupMenu());
            PopupMenuShowing?.Invoke(this, args);
            if (args.Menu != null && args.Menu.Items.Count > 0)
            {
                args.Menu.Show(null, TextBox, e.Location);
            }
        }
    }
}
