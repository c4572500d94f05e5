// Stand-in for DevExpress XtraEditors.Repository TrackBarLabelCollection: the labels of a track bar.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.Repository
{
    public class TrackBarLabelCollection : System.Collections.ObjectModel.Collection<TrackBarLabel>
    {
        public void AddRange(TrackBarLabel[] labels)
        {
            foreach (var label in labels)
            {
                Add(label);
            }
        }
    }
}
