/*
 * Wraps one server-side control panel item as a grid row that knows whether it differs from an
 * original copy and carries an HTML title for display. The base Item stores the server record, an
 * optional original and a status that starts as Unchanged. GenericItem handles Updating by
 * recomputing the edit flag and title from the record, and its constructor calls Update once so a
 * new row has them. IsChanged combines the edit flag with any status other than Unchanged.
 */
using System;
using System.Drawing;
using Garvanex.Controls;

using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using Csc.Views.Grids;

using Garvanex.Shell.Views.DetailViews.ControlPanel.Items.Editors;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Tools.Formatters;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.ControlPanel.Items
{
    public class Item : ValidatableGridItem
    {
        private readonly ControlPanelItemsViewModel _context;
        /// <summary>
        /// Baseline for IsEdited; it can be null, as for rows made by the add command.
        /// </summary>
        private readonly CentralServer.ControlPanelItem _originalItem;

        public Item(CentralServer.ControlPanelItem item, CentralServer.ControlPanelItem originalItem, ControlPanelItemsViewModel context) : base(null)
        {
            ControlPanelItem = item;
            _originalItem = originalItem;
            // Id copies the server id as text once, at construction.
            Id = ControlPanelItem.Id.ToString();

            _context = context;

            ItemStatus = ItemStatus.Unchanged;
        }

        public bool IsChanged
        {
            get { return IsSystemChanged || IsEdited; }
        }

        public bool IsSystemChanged
        {
            get { return ItemStatus != ItemStatus.Unchanged; }
        }

        public bool IsEdited { get; set; }

        /// <summary>
        /// Reads and writes the server record's own Index field, and setting it calls Update, so
        /// for a GenericItem every renumbering also recomputes its edit flag and title.
        /// </summary>
        public int Index
        {
            get
            {
                return ControlPanelItem.Index;
            }
            set
            {
                ControlPanelItem.Index = value;
                this.Update();
            }
        }

        [NotNull]
        public CentralServer.ControlPanelItem ControlPanelItem { get; }

        public ItemStatus ItemStatus { get; set; }

        [CanBeNull]
        public string Id { get; set; }

        [CanBeNull]
        [NotifyPropertyChanged(false)]
        public string HtmlDisplayName { get; set; }

        /// <summary>
        /// Unchanged stays plain unless edited, which adds a bold asterisk. New adds the asterisk
        /// plus a smaller grey italic "(new)". Updated adds only the asterisk. Orphan greys the
        /// icon, text and asterisk and appends a smaller grey "(orphan)". Any other status keeps
        /// the plain title.
        /// </summary>
        private string ComposeDisplayName(string imageTag, string text, ItemStatus status, bool edited)
        {
            string displayName = CsObjectHelpers.CombineImageTitle(imageTag, text);
            switch (status)
            {
                case ItemStatus.Unchanged:
                    if (edited)
                        displayName = CsObjectHelpers.CombineImageTitle(imageTag, text) + DxHtmlTools.Bold("*");
                    break;
                case ItemStatus.New:
                    displayName = CsObjectHelpers.CombineImageTitle(imageTag, text) 
                                  + DxHtmlTools.Bold("*") 
                                  + DxHtmlTools.Color(DxHtmlTools.Size(DxHtmlTools.Italize(DxHtmlTools.EscapeHtmlTags(" (new)")), 0, DxHtmlTools.SizeKind.Smaller), UiGlobals.DisabledTextColor);
                    break;
                case ItemStatus.Updated:
                    displayName = CsObjectHelpers.CombineImageTitle(imageTag, text) 
                                  + DxHtmlTools.Bold("*");
                    break;
                case ItemStatus.Orphan:
                    displayName = CsObjectHelpers.CombineImageTitle(DxHtmlTools.Color(imageTag, UiGlobals.DisabledTextColor), DxHtmlTools.Color(text, UiGlobals.DisabledTextColor)) 
                                  + DxHtmlTools.Color(DxHtmlTools.Bold("*"), UiGlobals.DisabledTextColor) 
                                  + DxHtmlTools.Color(DxHtmlTools.Size(DxHtmlTools.Italize(DxHtmlTools.EscapeHtmlTags(" (orphan)")), 0, DxHtmlTools.SizeKind.Smaller), UiGlobals.DisabledTextColor);
                    break;
            }
            return displayName;
        }

        public class GenericItem : Item
        {
            public GenericItem(CentralServer.ControlPanelItem item, CentralServer.ControlPanelItem originalItem, ControlPanelItemsViewModel context) : base(item,originalItem, context)
            {
                Updating += OnUpdating;
                this.Update();
            }

            private void OnUpdating(object sender, EventArgs e)
            {
                UpdateFields();
            }

            private void UpdateFields()
            {
                // The record differing from the original sets IsEdited and passes the same flag
                // into the title.
                bool edited = !EqualityComparer.Default.Compare (ControlPanelItem, _originalItem);
                
                IsEdited = edited;
                // A blank or whitespace IconData falls back to the built-in control panel image.
                var iconTag = string.IsNullOrWhiteSpace(ControlPanelItem.IconData) 
                    ? ImageTypeToHtmlStringFormatter.GetBuiltInImageTag(ImageType.ControlPanel) 
                    : ControlPanelItem.IconData;
                // The title is escaped, so characters in it show as text rather than being read as
                // markup.
                HtmlDisplayName = ComposeDisplayName(
                    DxHtmlTools.CreateImageTag(iconTag, DxHtmlTools.ImageVerticalAlignment.Middle, new Size()),
                    DxHtmlTools.EscapeHtmlTags(ControlPanelItem.Title),
                    ItemStatus,
                    edited);
            }
        }
    }
}
