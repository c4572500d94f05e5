// Stand-in for DevExpress XtraEditors.Repository RepositoryItemCollection: the editor settings a grid or tree list holds for its columns.
using System.Linq;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemCollection : System.Collections.ObjectModel.Collection<RepositoryItem>
    {
        public RepositoryItem this[string name] => this.FirstOrDefault(x => x.Name == name);

        public void AddRange(RepositoryItem[] items)
        {
            foreach (var item in items)
            {
                Add(item);
            }
        }

        public T Add<T>() where T : RepositoryItem, new()
        {
            var item = new T();
            Add(item);
            return item;
        }
    }
}
