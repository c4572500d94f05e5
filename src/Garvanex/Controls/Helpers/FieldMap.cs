using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// The fields a text may hold, in menu order.
    /// </summary>
    public sealed class FieldMap : ReadOnlyCollection<FieldMapEntry>
    {
        public FieldMap(IEnumerable<FieldMapEntry> fields)
            : base(fields.ToList())
        {
        }
    }
}
