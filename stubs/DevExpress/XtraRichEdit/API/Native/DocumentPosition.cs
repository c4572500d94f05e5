// Stand-in for DevExpress XtraRichEdit.API.Native DocumentPosition: a character position in a document.
using System;

namespace DevExpress.XtraRichEdit.API.Native
{
    public class DocumentPosition : IComparable<DocumentPosition>
    {
        public DocumentPosition(int position)
        {
            Position = position;
        }

        public int Position { get; }

        public int ToInt() => Position;

        public int CompareTo(DocumentPosition other) => Position.CompareTo(other?.Position ?? 0);

        public override bool Equals(object obj) => obj is DocumentPosition other && other.Position == Position;

        public override int GetHashCode() => Position;

        public override string ToString() => Position.ToString();

        public static bool operator <(DocumentPosition a, DocumentPosition b) => a.Position < b.Position;

        public static bool operator >(DocumentPosition a, DocumentPosition b) => a.Position > b.Position;

        public static bool operator <=(DocumentPosition a, DocumentPosition b) => a.Position <= b.Position;

        public static bool operator >=(DocumentPosition a, DocumentPosition b) => a.Position >= b.Position;
    }
}
