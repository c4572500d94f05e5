using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A list of exclusive choices, each a radio button with its description below; the value of
    /// the chosen one is <see cref="SelectedValue"/>.
    /// </summary>
    public class CscRadioList : CscXtraUserControl
    {
        private readonly CscFlowLayoutPanel _panel;
        private readonly List<RadioListItem> _items = new List<RadioListItem>();
        private readonly List<RadioButton> _buttons = new List<RadioButton>();
        private object _selectedValue;

        public CscRadioList()
        {
            _panel = new CscFlowLayoutPanel
            {
                Name = "_panel",
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink
            };
            Controls.Add(_panel);
        }

        public event EventHandler SelectedValueChanged;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IReadOnlyList<RadioListItem> Items
        {
            get { return _items; }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object SelectedValue
        {
            get { return _selectedValue; }
            set
            {
                if (Equals(_selectedValue, value))
                    return;
                _selectedValue = value;
                for (int i = 0; i < _items.Count; i++)
                    _buttons[i].Checked = Equals(_items[i].Key, value);
                SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Replaces the choices by <paramref name="items"/>; the selection stays when its value is
        /// still among them.
        /// </summary>
        public void SetData(IEnumerable<RadioListItem> items)
        {
            _panel.SuspendLayout();
            _panel.Controls.Clear();
            _items.Clear();
            _buttons.Clear();
            foreach (var item in items ?? Enumerable.Empty<RadioListItem>())
            {
                var button = new RadioButton { Text = item.Text, AutoSize = true, Tag = item, Checked = Equals(item.Key, _selectedValue) };
                button.CheckedChanged += Button_CheckedChanged;
                _items.Add(item);
                _buttons.Add(button);
                _panel.Controls.Add(button);
                if (!string.IsNullOrEmpty(item.Description))
                {
                    var description = new CscLabel { Text = item.Description, Padding = new Padding(18, 0, 0, 4) };
                    description.CscControlProperties.ControlStyle = Helpers.ControlStyleKind.Description;
                    _panel.Controls.Add(description);
                }
            }
            _panel.ResumeLayout(true);
            if (!_items.Any(x => Equals(x.Key, _selectedValue)))
                SelectedValue = null;
        }

        private void Button_CheckedChanged(object sender, EventArgs e)
        {
            var button = (RadioButton)sender;
            if (button.Checked)
                SelectedValue = ((RadioListItem)button.Tag).Key;
        }
    }
}
