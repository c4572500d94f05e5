namespace Garvanex.Controls.BaseUserControls
{
    /// <summary>
    /// A caption with a description below it and no editor.
    /// </summary>
    public class DetailedLabel : EditorWrapper
    {
        public DetailedLabel()
        {
            IsDescriptionVisible = true;
            TabStop = false;
        }
    }
}
