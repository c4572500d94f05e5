// Stand-in for DevExpress XtraVerticalGrid.Rows EditorRow: a property grid row with a value editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraVerticalGrid.Rows
{
    public class EditorRow : BaseRow
    {
        public EditorRow()
        {
        }

        public EditorRow(string fieldName) : base(fieldName)
        {
        }
    }
}
