// Stand-in for DevExpress XtraEditors.Controls LookUpColumnInfoCollection: the columns of a lookup editor, by index or field name.
using System.Linq;

namespace DevExpress.XtraEditors.Controls
{
    public class LookUpColumnInfoCollection : System.Collections.ObjectModel.Collection<LookUpColumnInfo>
    {
        public LookUpColumnInfo this[string fieldName] => this.FirstOrDefault(x => x.FieldName == fieldName);

        public void AddRange(LookUpColumnInfo[] columns)
        {
            foreach (var column in columns)
            {
                Add(column);
            }
        }

        public int VisibleCount => this.Count(x => x.Visible);
    }
}
