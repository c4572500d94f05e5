// Stand-in for DevExpress XtraRichEdit.API.Native Document: the text of a rich edit control with its caret, selection and searches.
using System;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace DevExpress.XtraRichEdit.API.Native
{
    public class Document
    {
        private readonly RichTextBox _box;
        private int _updateCount;

        public Document(RichTextBox box)
        {
            _box = box;
        }

        public string Text
        {
            get => _box.Text;
            set => _box.Text = value ?? string.Empty;
        }

        public DocumentRange Range => new DocumentRange(new DocumentPosition(0), new DocumentPosition(_box.TextLength));

        public DocumentPosition CaretPosition
        {
            get => new DocumentPosition(_box.SelectionStart);
            set => _box.Select(Math.Max(0, Math.Min(_box.TextLength, value?.Position ?? 0)), 0);
        }

        public DocumentRange Selection
        {
            get => new DocumentRange(new DocumentPosition(_box.SelectionStart), new DocumentPosition(_box.SelectionStart + _box.SelectionLength));
            set
            {
                if (value != null)
                {
                    var start = Math.Max(0, Math.Min(_box.TextLength, value.Start.Position));
                    _box.Select(start, Math.Max(0, Math.Min(_box.TextLength, value.End.Position) - start));
                }
            }
        }

        public bool IsUpdating => _updateCount > 0;

        /// <summary>
        /// BeginUpdate and EndUpdate only keep the count that IsUpdating reports, and nothing is
        /// held back from the box. In DevExpress, the control defers its updates until the last
        /// EndUpdate.
        /// </summary>
        public void BeginUpdate() => _updateCount++;

        public void EndUpdate() => _updateCount = Math.Max(0, _updateCount - 1);

        public DocumentRange CreateRange(int start, int length) => new DocumentRange(new DocumentPosition(start), new DocumentPosition(start + length));

        public DocumentPosition CreatePosition(int start) => new DocumentPosition(start);

        public string GetText(DocumentRange range) => range == null ? string.Empty : _box.Text.Substring(Math.Max(0, range.Start.Position), Math.Max(0, Math.Min(_box.TextLength, range.End.Position) - range.Start.Position));

        /// <summary>Every occurrence of the text.</summary>
        public DocumentRange[] FindAll(string text, SearchOptions options)
        {
            if (string.IsNullOrEmpty(text))
            {
                return new DocumentRange[0];
            }
            var pattern = Regex.Escape(text);
            if ((options & SearchOptions.WholeWord) != 0)
            {
                pattern = @"\b" + pattern + @"\b";
            }
            var regexOptions = (options & SearchOptions.CaseSensitive) != 0 ? RegexOptions.None : RegexOptions.IgnoreCase;
            return Regex.Matches(_box.Text, pattern, regexOptions).Cast<Match>().Select(x => CreateRange(x.Index, x.Length)).ToArray();
        }

        public DocumentRange[] FindAll(Regex regex) => regex.Matches(_box.Text).Cast<Match>().Select(x => CreateRange(x.Index, x.Length)).ToArray();
    }
}
