// Stand-in for DevExpress Utils SuperToolTip: a tooltip made of text items; its text is the items' text joined.
using System;
using System.Collections.Generic;
using System.Linq;

namespace DevExpress.Utils
{
    [Serializable]
    public class SuperToolTip
    {
        public List<ToolTipItem> Items { get; } = new List<ToolTipItem>();

        public bool AllowHtmlText { get; set; }

        public bool IsEmpty => Items.Count == 0;

        public string Text => string.Join(Environment.NewLine, Items.Select(x => x.Text));

        public ToolTipItem Add(string text)
        {
            var item = new ToolTipItem { Text = text };
            Items.Add(item);
            return item;
        }
    }
}
