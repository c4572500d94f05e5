// Stand-in for DevExpress XtraNavBar NavBarControl: shows its groups as header buttons and the links of the active (or expanded) groups as flat buttons; clicking a link selects it and raises LinkClicked.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraNavBar.ViewInfo;

namespace DevExpress.XtraNavBar
{
    public class NavBarControl : Control, ISupportInitialize
    {
        private readonly FlowLayoutPanel _panel;
        private NavBarGroup _activeGroup;
        private NavBarItemLink _selectedLink;
        private int _initCount;
        private bool _layoutPending;

        public NavBarControl()
        {
            LookAndFeel = new UserLookAndFeel(this);
            Groups = new NavBarGroupCollection(this);
            Items = new NavBarItemCollection(this);
            _panel = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
            Controls.Add(_panel);
            // Tab goes to the links and group buttons, not to the bar itself.
            SetStyle(ControlStyles.Selectable, false);
            Size = new Size(160, 300);
        }

        public event NavBarLinkEventHandler LinkClicked;

        public event NavBarLinkEventHandler LinkPressed;

        public event NavBarGroupEventHandler ActiveGroupChanged;

        public event NavBarSelectedLinkChangedEventHandler SelectedLinkChanged;

        public event NavBarGroupEventHandler GroupExpanded;

        public event NavBarGroupEventHandler GroupCollapsed;

        public NavBarGroupCollection Groups { get; }

        public NavBarItemCollection Items { get; }

        public UserLookAndFeel LookAndFeel { get; }

        public AppearanceObject Appearance { get; } = new AppearanceObject();

        public NavPaneOptions OptionsNavPane { get; } = new NavPaneOptions();

        /// <summary>
        /// Only NavigationPane changes anything in this stub: there, only the active group opens.
        /// Every other kind, and any View set, gives the same list of flat buttons, unlike
        /// DevExpress, where each view draws the bar in its own way.
        /// </summary>
        public NavBarViewKind PaintStyleKind { get; set; }

        public BaseViewInfoRegistrator View { get; set; }

        public NavBarDragDrop DragDropFlags { get; set; }

        public LinkSelectionModeType LinkSelectionMode { get; set; }

        public bool AllowGlyphSkinning { get; set; }

        /// <summary>
        /// ShowGroupHint and ShowLinkHint are only stored, and no element's Hint is ever shown in
        /// this stub, unlike DevExpress, which shows hints as tooltips over groups and links.
        /// </summary>
        public bool ShowGroupHint { get; set; } = true;

        public bool ShowLinkHint { get; set; } = true;

        public bool ExplorerBarShowGroupButtons { get; set; } = true;

        public NavBarGroup ActiveGroup
        {
            get => _activeGroup;
            set
            {
                if (ReferenceEquals(_activeGroup, value))
                {
                    return;
                }
                _activeGroup = value;
                UpdateLayout();
                ActiveGroupChanged?.Invoke(this, new NavBarGroupEventArgs(value));
            }
        }

        public NavBarItemLink SelectedLink
        {
            get => _selectedLink;
            set => SelectLink(value);
        }

        public void BeginInit() => _initCount++;

        public void EndInit()
        {
            if (--_initCount <= 0)
            {
                _initCount = 0;
                UpdateLayout();
            }
        }

        public void BeginUpdate() => BeginInit();

        public void EndUpdate() => EndInit();

        /// <summary>Selects the link (when link selection is on) and raises SelectedLinkChanged.</summary>
        public void SelectLink(NavBarItemLink link)
        {
            if (ReferenceEquals(_selectedLink, link) || LinkSelectionMode == LinkSelectionModeType.None && link != null)
            {
                return;
            }
            _selectedLink = link;
            if (link?.Group != null)
            {
                link.Group.SelectedLink = link;
            }
            foreach (Control control in _panel.Controls)
            {
                if (control.Tag is NavBarItemLink shown)
                {
                    ShowSelection(control, shown);
                }
            }
            SelectedLinkChanged?.Invoke(this, new NavBarSelectedLinkChangedEventArgs(link?.Group, link));
        }

        internal void OnLinkClicked(NavBarItemLink link)
        {
            SelectLink(link);
            var e = new NavBarLinkEventArgs(link);
            // This stub raises LinkPressed from the click, just before LinkClicked, not when the
            // mouse button is pressed as DevExpress does.
            LinkPressed?.Invoke(this, e);
            link.Item.RaiseLinkClicked(link);
            LinkClicked?.Invoke(this, e);
        }

        internal void OnGroupRemoved(NavBarGroup group)
        {
            if (group == null || ReferenceEquals(_activeGroup, group))
            {
                _activeGroup = Groups.FirstOrDefault();
            }
            if (_selectedLink != null && !Groups.Contains(_selectedLink.Group))
            {
                _selectedLink = null;
            }
            UpdateLayout();
        }

        internal void UpdateLayout()
        {
            if (_initCount > 0)
            {
                return;
            }
            if (_activeGroup == null || !Groups.Contains(_activeGroup))
            {
                _activeGroup = Groups.FirstOrDefault(x => x.Visible);
            }
            // Once shown, a burst of element changes rebuilds the buttons and links once, after the burst.
            if (IsHandleCreated)
            {
                if (!_layoutPending)
                {
                    _layoutPending = true;
                    BeginInvoke((Action)BuildLayout);
                }
                return;
            }
            BuildLayout();
        }

        private void BuildLayout()
        {
            _layoutPending = false;
            if (IsDisposed)
            {
                return;
            }
            _panel.SuspendLayout();
            var old = _panel.Controls.Cast<Control>().ToList();
            var focused = old.FirstOrDefault(x => x.Focused)?.Tag;
            _panel.Controls.Clear();
            foreach (var control in old)
            {
                control.Dispose();
            }
            var width = Math.Max(20, _panel.ClientSize.Width - SystemInformation.VerticalScrollBarWidth);
            foreach (var group in Groups.Where(x => x.Visible))
            {
                var caption = LabelControl.StripHtml(group.Caption);
                var header = new Button { Text = caption, Image = group.SmallImage, ImageAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText, Width = width, Height = Math.Max(23, TextHeight(caption, width - 8 - (group.SmallImage?.Width ?? 0))), FlatStyle = FlatStyle.Flat, Tag = group, Margin = new Padding(0, 0, 0, 1), TextAlign = ContentAlignment.MiddleLeft };
                header.Click += OnGroupHeaderClick;
                _panel.Controls.Add(header);
                var open = PaintStyleKind == NavBarViewKind.NavigationPane ? ReferenceEquals(group, _activeGroup) : group.Expanded || ReferenceEquals(group, _activeGroup);
                if (!open)
                {
                    continue;
                }
                foreach (var link in group.ItemLinks.Where(x => x.Visible))
                {
                    // A flat button rather than a link label: Mono's LinkLabel clips its text on the left by its left padding.
                    // Captions in HTML show plain, as the label stand-in shows them; a long one wraps, right of the image that Mono
                    // draws at the button's left (beside the image, ImageBeforeText, it clips a wrapped text on the right).
                    var text = LabelControl.StripHtml(link.Caption);
                    var indent = link.Item.SmallImage == null ? 8 : link.Item.SmallImage.Width + 8;
                    var label = new Button
                    {
                        Text = text,
                        Image = link.Item.SmallImage,
                        ImageAlign = ContentAlignment.MiddleLeft,
                        TextImageRelation = TextImageRelation.Overlay,
                        TextAlign = ContentAlignment.MiddleLeft,
                        FlatStyle = FlatStyle.Flat,
                        Padding = new Padding(indent, 0, 0, 0),
                        Margin = new Padding(0),
                        Width = width,
                        Height = Math.Max(20, TextHeight(text, width - 8 - indent)),
                        Enabled = link.Enabled,
                        Tag = link
                    };
                    ShowSelection(label, link);
                    label.FlatAppearance.BorderSize = 0;
                    label.Click += (s, e) => ((NavBarItemLink)((Control)s).Tag).PerformClick();
                    _panel.Controls.Add(label);
                }
            }
            _panel.ResumeLayout();
            // The link or group that had the focus keeps it.
            _panel.Controls.Cast<Control>().FirstOrDefault(x => focused != null && x.Tag == focused)?.Focus();
        }

        /// <summary>The height of a button whose caption wraps within the width (its text stands 4 px inside the button and lines apart).</summary>
        private int TextHeight(string text, int width) => TextRenderer.MeasureText(text, Font, new Size(Math.Max(1, width), 0), TextFormatFlags.WordBreak).Height + 12;

        private void ShowSelection(Control label, NavBarItemLink link)
        {
            label.BackColor = ReferenceEquals(link, _selectedLink) ? SystemColors.Highlight : Color.Transparent;
            label.ForeColor = ReferenceEquals(link, _selectedLink) ? SystemColors.HighlightText : SystemColors.ControlText;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateLayout();
        }

        private void OnGroupHeaderClick(object sender, EventArgs e)
        {
            var group = (NavBarGroup)((Control)sender).Tag;
            if (PaintStyleKind != NavBarViewKind.NavigationPane)
            {
                group.Expanded = !group.Expanded;
                (group.Expanded ? GroupExpanded : GroupCollapsed)?.Invoke(this, new NavBarGroupEventArgs(group));
            }
            ActiveGroup = group;
        }
    }
}
