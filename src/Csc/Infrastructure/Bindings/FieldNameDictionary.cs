using System.Collections.Generic;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// The names shown for a view model's properties, by property name; a property with no entry
    /// is shown by the name asked for.
    /// </summary>
    public class FieldNameDictionary : Dictionary<string, string>, IDictionary<string, string>
    {
        public new string this[string key]
        {
            get => key != null && TryGetValue(key, out var name) ? name : key;
            set => base[key] = value;
        }
    }
}
