// Stand-in for DevExpress XtraEditors.Repository RepositoryItemColorPickEdit: settings of a colour picker editor.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItemColorPickEdit : RepositoryItemColorEdit
    {
        public override string EditorTypeName => "ColorPickEdit";

        public bool ShowMoreColorsButton { get; set; } = true;

        public override BaseEdit CreateEditor()
        {
            var edit = new ColorPickEdit();
            edit.Properties.Assign(this);
            return edit;
        }
    }
}
