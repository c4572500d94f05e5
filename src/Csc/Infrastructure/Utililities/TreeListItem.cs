namespace Csc.Infrastructure.Utililities
{
    /// <summary>
    /// A tree list row with its text and the object it stands for (null for a grouping row).
    /// </summary>
    public class TreeListItem : ITreeListItem
    {
        public TreeListItem(object id)
        {
            Id = id;
        }

        public object Id { get; }

        public object ParentId { get; set; }

        public string Text { get; set; }

        public object DataObject { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
