// Stand-in for DevExpress XtraRichEdit.API.Native DocumentRange: a range of characters (start and end position) in a document.

namespace DevExpress.XtraRichEdit.API.Native
{
    public class DocumentRange
    {
        public DocumentRange(DocumentPosition start, DocumentPosition end)
        {
            Start = start;
            End = end;
        }

        public DocumentPosition Start { get; }

        public DocumentPosition End { get; }

        public int Length => End.Position - Start.Position;

        /// <summary>True when the position lies in the range (both ends included).</summary>
        public bool Contains(DocumentPosition position) => position != null && position.Position >= Start.Position && position.Position <= End.Position;
    }
}
