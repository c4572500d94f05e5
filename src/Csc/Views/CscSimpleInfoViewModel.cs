using System.Linq;
using Csc.Data;
using Csc.Infrastructure.Bindings;

namespace Csc.Views
{
    /// <summary>
    /// A short information shown in a dialog or under a question: a heading and a text, with an
    /// icon and an optional note below.
    /// </summary>
    public class CscSimpleInfoViewModel : DialogViewModel
    {
        public CscSimpleInfoViewModel(string caption, ImageType imageType, string heading, string text, string note = "")
        {
            Caption = caption;
            ImageType = imageType;
            Heading = heading;
            Text = text;
            Note = note;
            AutoAccept = true;
            AutoCancel = true;
        }

        public ImageType ImageType { get; }

        public string Heading { get; }

        public string Text { get; }

        /// <summary>Shown under the text; empty for none.</summary>
        public string Note { get; }

        /// <summary>The heading, the text and the note, one per line (empty parts left out).</summary>
        public override string ToString()
        {
            return string.Join(System.Environment.NewLine,
                new[] { Heading, Text, Note }.Where(x => !string.IsNullOrEmpty(x)));
        }
    }
}
