/*
 * Shows the selectable icons as a single-choice gallery dialog and filters them by the header's
 * search text. BindViewModel builds one gallery group from the view model's IconIds, keying each
 * item by its icon id and taking caption, description and hint from the icon's description. A
 * click writes the checked item's id to the view model's Current, and a double-click also closes
 * the dialog as accepted. Search hides items whose name and keywords fail the parsed criteria.
 * UnbindViewModel clears the gallery and the command bindings, so the next bind starts empty.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Csc.Resources;

namespace Garvanex.Shell.Views.Common
{
    public class IconSelectorView : CscXtraView, IDialogView, ISearchable
    {
        public IconSelectorView()
        {
            InitializeComponent();

            ViewModelType = typeof(IconSelectorViewModel);
            _galleryControl.Gallery.ItemDoubleClick += this.Gallery_ItemDoubleClick;
            _galleryControl.Gallery.ItemClick += this.Gallery_ItemClick;
            // SingleRadio keeps at most one item checked, so the click handlers can read the
            // selection with GetCheckedItem instead of using the event's item.
            _galleryControl.Gallery.ItemCheckMode = DevExpress.XtraBars.Ribbon.Gallery.ItemCheckMode.SingleRadio;
            _galleryControl.ShowToolTips = true;

            // Each change of the header's search text re-runs Search over every gallery item.
            _header.SearchControl.SearchTextChanged += SearchControl_SearchTextChanged;
        }

        private void SearchControl_SearchTextChanged(object sender, SearchTextChangedEventArgs e)
        {
            Search(e.SearchString);
        }

        public IconSelectorViewModel IconSelectorViewModel => (IconSelectorViewModel)ViewModel;

        IDialogViewModel IDialogView.DialogViewModel => (IDialogViewModel)ViewModel;

        IButtonControl IDialogView.AcceptButton => null;

        IButtonControl IDialogView.CancelButton => null;

        protected override void BindViewModel()
        {
            // The update is ended in finally, so an exception while building still leaves the
            // gallery out of update mode.
            _galleryControl.Gallery.BeginUpdate();
            try
            {
                // Clearing first means a repeated bind replaces the items instead of adding a
                // second set.
                _galleryControl.Gallery.Groups.Clear();
                var group = new DevExpress.XtraBars.Ribbon.GalleryItemGroup { Caption = Shell.Properties.Resources.IconSelectorView_Built_in_images };
                _galleryControl.Gallery.Groups.Add(group);
                foreach (var id in IconSelectorViewModel.IconIds)
                {
                    // The ids come from the BitmapCache keys in the view model's constructor, so
                    // each id is looked up in the same cache.
                    var image = UiGlobals.BitmapCache[id];
                    var iconInfo = UiGlobals.GetIconDescription(id);
                    var n = ", ";
                    // Keywords are joined for the item's description, e.g. ["save", "disk"] gives
                    // "save, disk"; with no icon description it joins an empty sequence and gives
                    // an empty string.
                    var hintKeywords = string.Join(n, iconInfo?.Keywords ?? Enumerable.Empty<string>());
                    var hint = iconInfo != null ? GetItemHint(iconInfo) : null;
                    var item = new DevExpress.XtraBars.Ribbon.GalleryItem
                    {
                        Image = image,
                        Value = id,
                        Caption = iconInfo?.Name,
                        Description = hintKeywords,
                        Hint = hint,
                    };
                    group.Items.Add(item);
                }
                // Restores the check for a preselected icon; if no gallery item has that value,
                // nothing is checked.
                if (IconSelectorViewModel.Current != null)
                {
                    var item = _galleryControl.Gallery.GetItemByValue(IconSelectorViewModel.Current);
                    if (item != null)
                        item.Checked = true;
                }

                ControlBindings.AddCommandBinding(_ok, IconSelectorViewModel.OkCommand);
                ControlBindings.AddCommandBinding(_cancel, IconSelectorViewModel.CancelCommand);
            }
            finally
            {
                _galleryControl.Gallery.EndUpdate();
            }
        }

        /// <summary>
        /// Builds the tooltip from the non-blank name and keywords, e.g. Name "Save" with Keywords
        /// ["disk", " ", "store"] gives "Save, disk, store".
        /// </summary>
        private string GetItemHint(IconInfo info)
        {
            var parts = GetHintParts();
            return string.Join(", ", parts);

            IEnumerable<string> GetHintParts()
            {
                if (!string.IsNullOrWhiteSpace(info.Name))
                {
                    yield return info.Name;
                }
                if (info.Keywords != null)
                {
                    foreach (var kw in info.Keywords)
                    {
                        if (!string.IsNullOrWhiteSpace(kw))
                        {
                            yield return kw;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Yields the same non-blank name and keywords as the hint, but copies them into an array
        /// so Search matches against a finished list, not a lazy iterator.
        /// </summary>
        private IList<string> GetItemSearch(IconInfo info)
        {
            var parts = GetSearchParts();
            return parts.ToArray();

            IEnumerable<string> GetSearchParts()
            {
                if (!string.IsNullOrWhiteSpace(info.Name))
                {
                    yield return info.Name;
                }
                if (info.Keywords != null)
                {
                    foreach (var kw in info.Keywords)
                    {
                        if (!string.IsNullOrWhiteSpace(kw))
                        {
                            yield return kw;
                        }
                    }
                }
            }
        }

        protected override void UnbindViewModel()
        {
            _galleryControl.Gallery.BeginUpdate();
            try
            {
                _galleryControl.Gallery.Groups.Clear();
                ControlBindings.Clear();
            }
            finally
            {
                _galleryControl.Gallery.EndUpdate();
            }
        }

        /// <summary>
        /// The view model's Current setter turns an id not in IconIds into null.
        /// </summary>
        private void Gallery_ItemClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
        {
            var item = _galleryControl.Gallery.GetCheckedItem();
            if (IconSelectorViewModel == null)
                return;
            IconSelectorViewModel.Current = (string)item.Value;
        }

        /// <summary>
        /// Same as a single click, then closes with true, the result ExecuteOkCommand also uses.
        /// </summary>
        private void Gallery_ItemDoubleClick(object sender, DevExpress.XtraBars.Ribbon.GalleryItemClickEventArgs e)
        {
            var item = _galleryControl.Gallery.GetCheckedItem();
            if (IconSelectorViewModel == null)
                return;
            IconSelectorViewModel.Current = (string)item.Value;
            IconSelectorViewModel.Close(true);
        }
        /// <summary>
        /// A null criteria leaves parts null. Items without an icon description stay visible only
        /// then; other items are shown or hidden by GetIsVisibleAll against the parsed parts.
        /// </summary>
        public void Search(string criteria)
        {
            var parts = criteria != null ? criteria.ParseSearchText() : null;

            _galleryControl.Gallery.BeginUpdate();
            try
            {
                foreach (DevExpress.XtraBars.Ribbon.GalleryItemGroup group in _galleryControl.Gallery.Groups)
                {
                    foreach (DevExpress.XtraBars.Ribbon.GalleryItem item in group.Items)
                    {
                        var iconInfo = UiGlobals.GetIconDescription((string)item.Value);
                        var info = iconInfo == null ? null : GetItemSearch(iconInfo);
                        var isMatch = info == null ? parts == null : info.GetIsVisibleAll(parts);
                        item.Visible = isMatch;
                    }
                }
            }
            finally
            {
                _galleryControl.Gallery.EndUpdate();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Container for designer-created components, disposed in Dispose when disposing is true.
        /// </summary>
        private IContainer components; 

        private DevExpress.XtraBars.Ribbon.GalleryControl _galleryControl;
        private DevExpress.XtraBars.Ribbon.GalleryControlClient galleryControlClient1;
        private Garvanex.Controls.UserControls.CscViewFooterControl _footer;
        protected internal Garvanex.Controls.Layouts.CscTableLayoutPanel _bottomTableLayout;
        protected Garvanex.Controls.Layouts.CscFlowLayoutPanel RightCommandPanel;
        protected CscSimpleButton _ok;
        protected CscSimpleButton _cancel;
        protected internal Panel _commandPanel;
        protected internal Panel LeftCommandPanel;
        private Garvanex.Controls.UserControls.CscViewHeaderControl _header;

        /// <summary>
        /// Header docks at the top with a search box, the footer at the bottom holds OK and Cancel
        /// on the right, and the gallery of 16x16 images fills the rest. The gallery is added
        /// before header and footer, so WinForms docks them first and the gallery takes the
        /// remaining space.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._galleryControl = new DevExpress.XtraBars.Ribbon.GalleryControl();
            this.galleryControlClient1 = new DevExpress.XtraBars.Ribbon.GalleryControlClient();
            this._footer = new Garvanex.Controls.UserControls.CscViewFooterControl();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this._bottomTableLayout = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._ok = new Garvanex.Controls.Controls.CscSimpleButton();
            this._cancel = new Garvanex.Controls.Controls.CscSimpleButton();
            this._commandPanel = new System.Windows.Forms.Panel();
            this.LeftCommandPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this._galleryControl)).BeginInit();
            this._galleryControl.SuspendLayout();
            this._footer.Panel.SuspendLayout();
            this._footer.SuspendLayout();
            this._bottomTableLayout.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            this._commandPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _galleryControl
            // 
            this._galleryControl.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._galleryControl.Controls.Add(this.galleryControlClient1);
            this._galleryControl.DesignGalleryGroupIndex = 0;
            this._galleryControl.DesignGalleryItemIndex = 0;
            this._galleryControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this._galleryControl.Gallery.ImageSize = new System.Drawing.Size(16, 16);
            this._galleryControl.Gallery.RowCount = 1;
            this._galleryControl.Location = new System.Drawing.Point(0, 51);
            this._galleryControl.Margin = new System.Windows.Forms.Padding(0);
            this._galleryControl.Name = "_galleryControl";
            this._galleryControl.Size = new System.Drawing.Size(789, 398);
            this._galleryControl.TabIndex = 3;
            this._galleryControl.Text = "galleryControl1";
            // 
            // galleryControlClient1
            // 
            this.galleryControlClient1.GalleryControl = this._galleryControl;
            this.galleryControlClient1.Location = new System.Drawing.Point(1, 1);
            this.galleryControlClient1.Size = new System.Drawing.Size(770, 396);
            // 
            // _footer
            // 
            this._footer.AutoSize = true;
            this._footer.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._footer.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._footer.Location = new System.Drawing.Point(0, 449);
            this._footer.Name = "_footer";
            this._footer.Panel.AutoSize = true;
            this._footer.Panel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._footer.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this._footer.Panel.Controls.Add(this._bottomTableLayout);
            this._footer.Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._footer.Panel.Location = new System.Drawing.Point(0, 1);
            this._footer.Panel.Margin = new System.Windows.Forms.Padding(0);
            this._footer.Panel.Name = "Panel";
            this._footer.Panel.Size = new System.Drawing.Size(789, 60);
            this._footer.Panel.TabIndex = 1;
            this._footer.Size = new System.Drawing.Size(789, 61);
            this._footer.TabIndex = 4;
            // 
            // _header
            // 
            this._header.AutoSize = true;
            this._header.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._header.ControlPanel.Location = new System.Drawing.Point(3, 3);
            this._header.ControlPanel.Name = "Panel";
            this._header.ControlPanel.Size = new System.Drawing.Size(20, 19);
            this._header.ControlPanel.TabIndex = 17;
            this._header.Dock = System.Windows.Forms.DockStyle.Top;
            this._header.DrawLine = true;
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.SearchTextControl;
            this._header.IsFormHeader = true;
            this._header.Location = new System.Drawing.Point(0, 0);
            this._header.Margin = new System.Windows.Forms.Padding(0);
            this._header.Name = "_header";
            this._header.Size = new System.Drawing.Size(789, 51);
            this._header.TabIndex = 5;
            this._header.Text = "Select icon";
            // 
            // _bottomTableLayout
            // 
            this._bottomTableLayout.AutoSize = true;
            this._bottomTableLayout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._bottomTableLayout.BackColor = System.Drawing.Color.Transparent;
            this._bottomTableLayout.ColumnCount = 2;
            this._bottomTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._bottomTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this._bottomTableLayout.Controls.Add(this.RightCommandPanel, 1, 1);
            this._bottomTableLayout.Controls.Add(this._commandPanel, 0, 1);
            this._bottomTableLayout.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._bottomTableLayout.LineColor = System.Drawing.Color.Empty;
            this._bottomTableLayout.LineWidth = 0F;
            this._bottomTableLayout.Location = new System.Drawing.Point(0, 0);
            this._bottomTableLayout.Margin = new System.Windows.Forms.Padding(0);
            this._bottomTableLayout.Name = "_bottomTableLayout";
            this._bottomTableLayout.RowCount = 2;
            this._bottomTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._bottomTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._bottomTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._bottomTableLayout.Size = new System.Drawing.Size(789, 60);
            this._bottomTableLayout.TabIndex = 14;
            // 
            // RightCommandPanel
            // 
            this.RightCommandPanel.AutoSize = true;
            this.RightCommandPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.RightCommandPanel.Controls.Add(this._ok);
            this.RightCommandPanel.Controls.Add(this._cancel);
            this.RightCommandPanel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.UserControl;
            this.RightCommandPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.RightCommandPanel.Location = new System.Drawing.Point(539, 0);
            this.RightCommandPanel.Margin = new System.Windows.Forms.Padding(0);
            this.RightCommandPanel.Name = "RightCommandPanel";
            this.RightCommandPanel.Padding = new System.Windows.Forms.Padding(15, 10, 15, 10);
            this.RightCommandPanel.Size = new System.Drawing.Size(250, 60);
            this.RightCommandPanel.TabIndex = 0;
            this.RightCommandPanel.WrapContents = false;
            // 
            // _ok
            // 
            this._ok.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._ok.AutoSize = true;
            this._ok.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._ok.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Blue;
            this._ok.Location = new System.Drawing.Point(20, 15);
            this._ok.Margin = new System.Windows.Forms.Padding(5);
            this._ok.MinimumSize = new System.Drawing.Size(100, 30);
            this._ok.Name = "_ok";
            this._ok.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._ok.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._ok.Size = new System.Drawing.Size(100, 30);
            this._ok.TabIndex = 0;
            this._ok.Text = "OK";
            // 
            // _cancel
            // 
            this._cancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this._cancel.AutoSize = true;
            this._cancel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Default;
            this._cancel.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Blue;
            this._cancel.Location = new System.Drawing.Point(130, 15);
            this._cancel.Margin = new System.Windows.Forms.Padding(5);
            this._cancel.MinimumSize = new System.Drawing.Size(100, 30);
            this._cancel.Name = "_cancel";
            this._cancel.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            this._cancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this._cancel.Size = new System.Drawing.Size(100, 30);
            this._cancel.TabIndex = 1;
            this._cancel.Text = "Cancel";
            // 
            // _commandPanel
            // 
            this._commandPanel.AutoSize = true;
            this._commandPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._commandPanel.Controls.Add(this.LeftCommandPanel);
            this._commandPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this._commandPanel.Location = new System.Drawing.Point(0, 0);
            this._commandPanel.Margin = new System.Windows.Forms.Padding(0);
            this._commandPanel.Name = "_commandPanel";
            this._commandPanel.Size = new System.Drawing.Size(539, 60);
            this._commandPanel.TabIndex = 11;
            // 
            // LeftCommandPanel
            // 
            this.LeftCommandPanel.AutoSize = true;
            this.LeftCommandPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.LeftCommandPanel.BackColor = System.Drawing.Color.Transparent;
            this.LeftCommandPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LeftCommandPanel.Location = new System.Drawing.Point(0, 0);
            this.LeftCommandPanel.Margin = new System.Windows.Forms.Padding(0);
            this.LeftCommandPanel.Name = "LeftCommandPanel";
            this.LeftCommandPanel.Size = new System.Drawing.Size(539, 60);
            this.LeftCommandPanel.TabIndex = 0;
            // 
            // IconSelectorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this._galleryControl);
            this.Controls.Add(this._header);
            this.Controls.Add(this._footer);
            this.Name = "IconSelectorView";
            this.Size = new System.Drawing.Size(789, 510);
            ((System.ComponentModel.ISupportInitialize)(this._galleryControl)).EndInit();
            this._galleryControl.ResumeLayout(false);
            this._footer.Panel.ResumeLayout(false);
            this._footer.Panel.PerformLayout();
            this._footer.ResumeLayout(false);
            this._footer.PerformLayout();
            this._bottomTableLayout.ResumeLayout(false);
            this._bottomTableLayout.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            this._commandPanel.ResumeLayout(false);
            this._commandPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
