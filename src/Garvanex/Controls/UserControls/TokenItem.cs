using System.Drawing;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A token offered by a token editor: its value, its title and an optional colour.
    /// </summary>
    public class TokenItem
    {
        public TokenItem(object id, string title, Color? color = null)
        {
            Id = id;
            Title = title;
            Color = color;
        }

        public object Id { get; }

        public string Title { get; }

        /// <summary>The token's background colour; null draws it plain.</summary>
        public Color? Color { get; }

        /// <summary>Whether the user may pick the token; tokens kept only because they were selected before are not.</summary>
        public bool IsSelectable { get; set; } = true;

        /// <summary>Whether the token is shown enabled: only selectable tokens are.</summary>
        public bool IsEnabled => IsSelectable;

        public override string ToString() => Title;
    }
}
