// Stand-in for DevExpress XtraEditors.Repository RepositoryItemSearchControl: settings of a search box (search/clear buttons, delay).

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// CreateEditor builds a SearchControl and hands these settings to it through Assign.
    /// </summary>
    public class RepositoryItemSearchControl : RepositoryItemMRUEdit
    {
        public override string EditorTypeName => "SearchControl";

        public bool ShowSearchButton { get; set; } = true;

        public bool ShowClearButton { get; set; } = true;

        public bool ShowMRUButton { get; set; }

        public int FindDelay { get; set; } = 1000;

        public override BaseEdit CreateEditor()
        {
            var edit = new SearchControl();
            edit.Properties.Assign(this);
            return edit;
        }
    }
}
