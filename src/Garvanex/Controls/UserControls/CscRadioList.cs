using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Csc.Infrastructure.Utililities;

namespace Garvanex.Controls.UserControls
{
    /// <summary>
    /// A list of exclusive choices, each a radio button with its description below; the value of
    /// the chosen one is <see cref="SelectedValue"/>.
    /// </summary>
    public class CscRadioList : CscXtraUserControl
    {
        private readonly CscFlowLayoutPanel _panel;
        private readonly ObservableCollection<RadioListItem> _items = new ObservableCollection<RadioListItem>();
        private bool _settingData;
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
            _items.CollectionChanged += (s, e) =>
            {
                if (!_settingData)
                    Rebuild();
            };
        }

        public event EventHandler SelectedValueChanged;

        /// <summary>The choices; adding or removing one shows the change at once.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Collection<RadioListItem> Items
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
            _settingData = true;
            try
            {
                _items.Clear();
                foreach (var item in items ?? Enumerable.Empty<RadioListItem>())
                    _items.Add(item);
            }
            finally
            {
                _settingData = false;
            }
            Rebuild();
        }

        /// <summary>
        /// Replaces the choices by lookup entries: each entry's key, text and description.
        /// </summary>
        public void SetData(IEnumerable<ILookupEntryWithDescription> entries)
        {
            SetData(entries?.Select(x => new RadioListItem(x.Key, x.Text, x.Description)));
        }

        /// <summary>
        /// Shows a radio button (and its description) for each item; the selection stays when its
        /// value is still among them.
        /// </summary>
        private void Rebuild()
        {
            _panel.SuspendLayout();
            _panel.Controls.Clear();
            _buttons.Clear();
            foreach (var item in _items)
            {
                var button = new RadioButton { Text = item.Text, AutoSize = true, Tag = item, Checked = Equals(item.Key, _selectedValue) };
                button.CheckedChanged += Button_CheckedChanged;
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
