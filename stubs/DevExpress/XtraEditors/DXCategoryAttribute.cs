// Stand-in for DevExpress XtraEditors DXCategoryAttribute: the property grid category of a property.

using System;
using System.ComponentModel;

namespace DevExpress.XtraEditors
{
    [AttributeUsage(AttributeTargets.All)]
    public class DXCategoryAttribute : CategoryAttribute
    {
        public DXCategoryAttribute(string category) : base(category)
        {
        }
    }
}
