namespace Garvanex.Controls.Helpers
{
    /// <summary>
    /// One field a text may hold: the placeholder written into the text (e.g. "{CODE}"), which
    /// the server replaces by its value, and the caption the menus show for it.
    /// </summary>
    public sealed class FieldMapEntry
    {
        public FieldMapEntry(string field, string caption)
        {
            Field = field;
            Caption = caption;
        }

        public string Field { get; }

        public string Caption { get; }

        public override string ToString() => Field;
    }
}
