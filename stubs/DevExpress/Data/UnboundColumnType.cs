// Stand-in for DevExpress Data UnboundColumnType: the value type of a column that has no data field.
using System;

namespace DevExpress.Data
{
    public enum UnboundColumnType
    {
        Bound,
        Integer,
        Decimal,
        DateTime,
        String,
        Boolean,
        Object
    }
}
