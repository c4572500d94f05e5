using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// The console's usual settings of drop-down lists of texts.
    /// </summary>
    public static class ComboBoxHelper
    {
        /// <summary>
        /// The look of every console combo box: the value is picked from the list, not typed.
        /// </summary>
        public static RepositoryItemComboBox DefaultUi(this RepositoryItemComboBox properties)
        {
            properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            return properties;
        }
    }
}
