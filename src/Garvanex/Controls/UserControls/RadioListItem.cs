namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// One choice of a <see cref="CscRadioList"/>: its value (Key), text and description.
    /// </summary>
    public class RadioListItem
    {
        public RadioListItem()
        {
        }

        public RadioListItem(object key, string text, string description = null)
        {
            Key = key;
            Text = text;
            Description = description;
        }

        public object Key { get; set; }

        public string Text { get; set; }

        public string Description { get; set; }
    }
}
