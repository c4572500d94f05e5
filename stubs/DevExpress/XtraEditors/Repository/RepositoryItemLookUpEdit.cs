// Stand-in for DevExpress XtraEditors.Repository RepositoryItemLookUpEdit: settings of a lookup editor (its drop-down columns and header).
using System.ComponentModel;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public override string EditorTypeName => "LookUpEdit";

        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();

        public bool ShowHeader { get; set; } = true;

        public bool ShowFooter { get; set; } = true;

        public bool ShowLines { get; set; } = true;

        public int AutoSearchColumnIndex { get; set; }

        public bool HighlightedItemStyle { get; set; }

        public int PopupWidth { get; set; }

        /// <summary>Adds a column for each public property of the data source rows.</summary>
        public void PopulateColumns()
        {
            Columns.Clear();
            var rows = GetRows();
            if (rows.Count == 0)
            {
                return;
            }
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(rows[0]))
            {
                Columns.Add(new LookUpColumnInfo(property.Name, property.DisplayName));
            }
        }

        /// <summary>
        /// Of its own settings this stub's Assign copies only Columns, ShowHeader and ShowFooter;
        /// the DevExpress Assign also copies ShowLines, AutoSearchColumnIndex, PopupWidth and the
        /// rest.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            if (item is RepositoryItemLookUpEdit source)
            {
                Columns.Clear();
                foreach (var column in source.Columns)
                {
                    Columns.Add(column);
                }
                ShowHeader = source.ShowHeader;
                ShowFooter = source.ShowFooter;
            }
        }

        public override BaseEdit CreateEditor()
        {
            var edit = new LookUpEdit();
            edit.Properties.Assign(this);
            return edit;
        }
    }
}
