// Stand-in for DevExpress XtraGrid GridLevelNode: a detail level of a grid (relation name and view template); settings only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridLevelNode
    {
        public string RelationName { get; set; }

        public BaseView LevelTemplate { get; set; }

        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }
}
