// Stand-in for DevExpress XtraEditors.Repository TrackBarLabelCollection: the labels of a track bar.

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
