// Stand-in for DevExpress XtraEditors.Repository RepositoryItemMemoEdit: settings of a multi-line text editor (scroll bars, wrapping, Enter/Tab keys).
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public override string EditorTypeName => "MemoEdit";

        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;

        public bool WordWrap { get; set; } = true;

        public bool AcceptsReturn { get; set; } = true;

        public bool AcceptsTab { get; set; }

        public int LinesCount { get; set; }

        /// <summary>How many lines of text the editor's preferred height holds; 0 keeps the editor's own height.</summary>
        public int PreferredHeightLinesCount { get; set; }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemMemoEdit source)
            {
                ScrollBars = source.ScrollBars;
                WordWrap = source.WordWrap;
                AcceptsReturn = source.AcceptsReturn;
                AcceptsTab = source.AcceptsTab;
                LinesCount = source.LinesCount;
                PreferredHeightLinesCount = source.PreferredHeightLinesCount;
            }
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new MemoEdit();
            edit.Properties.Assign(this);
            return edit;
        }
    }
}
