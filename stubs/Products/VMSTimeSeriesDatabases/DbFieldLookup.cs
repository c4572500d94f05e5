// Stand-in for the time series database service's lookup of a schema's fields by id (ignoring case).
using System;
using System.Collections.Generic;

namespace VMSTimeSeriesDatabases.Serialization
{
    public class DbFieldLookup : Dictionary<string, DbField>
    {
        public DbFieldLookup(DbSchema schema)
            : base(StringComparer.OrdinalIgnoreCase)
        {
            foreach (var table in schema?.Tables ?? new List<DbTable>())
            {
                foreach (var field in table.Fields ?? new List<DbField>())
                {
                    if (field.Id != null)
                        this[field.Id] = field;
                }
            }
        }
    }
}
