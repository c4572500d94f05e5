// Stand-in for DevExpress XtraPdfViewer PdfViewer: holds a loaded PDF document and shows its size and page count as text (pages are not rendered).
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace DevExpress.XtraPdfViewer
{
    public class PdfViewer : Control
    {
        private readonly Label _label;
        private byte[] _document;

        public PdfViewer()
        {
            _label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            Controls.Add(_label);
            Size = new Size(300, 200);
        }

        public PdfZoomMode ZoomMode { get; set; } = PdfZoomMode.ActualSize;

        public bool IsDocumentOpened => _document != null;

        public int PageCount { get; private set; }

        /// <summary>Reads a PDF document from the stream; throws if the data does not start with the PDF header.</summary>
        public void LoadDocument(Stream stream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }
            using (var memory = new MemoryStream())
            {
                stream.CopyTo(memory);
                var data = memory.ToArray();
                var text = Encoding.ASCII.GetString(data);
                if (!text.StartsWith("%PDF-", StringComparison.Ordinal))
                {
                    throw new InvalidDataException("The data is not a PDF document.");
                }
                _document = data;
                PageCount = Regex.Matches(text, @"/Type\s*/Page(?!s)").Count;
                _label.Text = $"PDF document: {PageCount} page(s), {data.Length} bytes";
            }
        }

        public void CloseDocument()
        {
            _document = null;
            PageCount = 0;
            _label.Text = string.Empty;
        }
    }
}
