using System.Collections.Generic;

namespace Garvanex.Controls
{
    /// <summary>
    /// What an icon shows: its name and the words it is found by.
    /// </summary>
    public class IconInfo
    {
        public IconInfo(string name, IList<string> keywords)
        {
            Name = name;
            Keywords = keywords;
        }

        public string Name { get; }

        public IList<string> Keywords { get; }
    }
}
