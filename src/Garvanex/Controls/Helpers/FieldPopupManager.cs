using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// The field popup: typing "{" in a registered editor lists the fields of the map; the chosen
    /// field is inserted whole.
    /// </summary>
    public sealed class FieldPopupManager : PopupManager
    {
        private readonly FieldMap _map;

        private FieldPopupManager(Control owner, FieldMap map)
            : base(owner, '{')
        {
            _map = map;
        }

        public static FieldPopupManager Create(Control owner, FieldMap map)
        {
            return new FieldPopupManager(owner, map);
        }

        protected override IEnumerable<KeyValuePair<string, string>> GetItems()
        {
            return _map.Select(x => new KeyValuePair<string, string>(x.Caption, x.Field));
        }
    }
}
