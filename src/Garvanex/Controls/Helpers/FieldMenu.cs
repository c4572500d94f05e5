using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Res = Csc.Properties.Resources;

namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// Field menus of text editors: the fields a text may hold (placeholders in braces that the
    /// server replaces when it uses the text), offered on the editor's context menu; a chosen
    /// field is inserted at the caret.
    /// </summary>
    public static class FieldMenu
    {
        /// <summary>
        /// The fields a text of the given kind may hold.
        /// </summary>
        public static FieldMap GetFieldMap(FieldMenuPopupType type = FieldMenuPopupType.Default)
        {
            switch (type)
            {
                case FieldMenuPopupType.ContactAccessPolicy:
                    // The message carries the sign-in code; the policy requires it in the subject or body.
                    return new FieldMap(new[] { new FieldMapEntry("{CODE}", Res.FieldMenu_Code) });
                case FieldMenuPopupType.Default:
                case FieldMenuPopupType.KeyMessage:
                    // Snapshots and bookmarks belong to a channel.
                    return new FieldMap(EventFields().Concat(new[] { new FieldMapEntry("{CHANNEL}", Res.FieldMenu_Channel) }));
                case FieldMenuPopupType.Actions:
                    return new FieldMap(EventFields().Concat(new[] { new FieldMapEntry("{ACTION}", Res.FieldMenu_Action) }));
                default:
                    return new FieldMap(EventFields());
            }
        }

        /// <summary>
        /// Gives the editor a context menu that lists the fields of <paramref name="map"/>; a
        /// chosen field replaces the selection.
        /// </summary>
        public static void CreateAndAttach(TextEdit edit, FieldMap map)
        {
            var menu = new ContextMenuStrip();
            foreach (var entry in map)
            {
                var item = new ToolStripMenuItem(entry.Caption) { ShortcutKeyDisplayString = entry.Field, Tag = entry };
                item.Click += (s, e) => InsertField(edit, entry.Field);
                menu.Items.Add(item);
            }

            // Nothing is inserted into an editor that cannot be edited.
            menu.Opening += (s, e) =>
            {
                var editable = edit.Enabled && !edit.Properties.ReadOnly;
                foreach (ToolStripItem item in menu.Items)
                {
                    item.Enabled = editable;
                }
            };
            edit.MaskBox.ContextMenuStrip = menu;
            edit.Disposed += (s, e) => menu.Dispose();
        }

        /// <summary>
        /// Replaces the editor's selection (or inserts at the caret) with the field.
        /// </summary>
        public static void InsertField(TextEdit edit, string field)
        {
            if (!edit.Enabled || edit.Properties.ReadOnly)
            {
                return;
            }

            edit.SelectedText = field;
            edit.Focus();
        }

        private static FieldMapEntry[] EventFields()
        {
            return new[]
            {
                new FieldMapEntry("{EVENT}", Res.FieldMenu_Event),
                new FieldMapEntry("{EVENT_TYPE}", Res.FieldMenu_EventType),
                new FieldMapEntry("{SOURCE}", Res.FieldMenu_Source),
                new FieldMapEntry("{SERVER}", Res.FieldMenu_Server),
                new FieldMapEntry("{DATE}", Res.FieldMenu_Date),
                new FieldMapEntry("{TIME}", Res.FieldMenu_Time)
            };
        }
    }
}
