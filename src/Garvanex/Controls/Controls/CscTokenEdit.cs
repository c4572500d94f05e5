/*
 * A DevExpress token editor whose settings object is a CscRepositoryItemTokenEdit.
 * CreateRepositoryItem supplies that type, and the Properties declared with new casts the base
 * settings back to it. The editor also implements ICscControl with its own CscControlProperties.
 */
using System.ComponentModel;
using Garvanex.Controls.Helpers;

namespace Garvanex.Controls.Controls
{
    /// <summary>
    /// Editor of a list of tokens.
    /// </summary>
    public class CscTokenEdit : DevExpress.XtraEditors.TokenEdit, ICscControl
    {
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CscControlProperties CscControlProperties { get; } = new CscControlProperties();

        /// <summary>
        /// The editor's settings (a <see cref="CscRepositoryItemTokenEdit"/>).
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public new CscRepositoryItemTokenEdit Properties => (CscRepositoryItemTokenEdit)base.Properties;

        /// <summary>
        /// The cast in Properties relies on this override having created the settings object.
        /// </summary>
        protected override DevExpress.XtraEditors.Repository.RepositoryItem CreateRepositoryItem()
        {
            return new CscRepositoryItemTokenEdit();
        }
    }
}
