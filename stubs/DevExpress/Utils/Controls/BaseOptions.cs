// Stand-in for DevExpress Utils.Controls BaseOptions: the base of option sets; Assign copies the settings of the same name from another option set.
using System.Reflection;

namespace DevExpress.Utils.Controls
{
    public class BaseOptions
    {
        /// <summary>Copies every readable setting of the source that this option set can also hold.</summary>
        public virtual void Assign(BaseOptions options)
        {
            if (options == null)
            {
                return;
            }
            foreach (var property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (!property.CanRead || !property.CanWrite || property.GetIndexParameters().Length > 0)
                {
                    continue;
                }
                var source = options.GetType().GetProperty(property.Name, BindingFlags.Public | BindingFlags.Instance);
                if (source != null && source.CanRead && source.GetIndexParameters().Length == 0 && property.PropertyType.IsAssignableFrom(source.PropertyType))
                {
                    property.SetValue(this, source.GetValue(options, null), null);
                }
            }
        }
    }
}
