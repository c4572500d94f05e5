/*
 * Shows an icon picked by string ID and lets the user choose another. The ID is held in _iconId,
 * and UpdateControl resolves it against UiGlobals.BitmapCache to set the shown image, enabling the
 * ellipsis button only when not read-only. Clicking the button or double-clicking the text edit
 * both lead to Edit. Edit asks Views.Common.Utils.SelectBuiltInIcon for a new ID and raises
 * EditValueChanged only when that call returns true. Setting EditValue from code refreshes the
 * display without raising the event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.CustomRepositoryItem;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.UserControls;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace Garvanex.Shell.Views.DetailViews.Map.Editors
{
    public class DynamicIconEditor : CscXtraUserControl, IEditValue
    {
        public event EventHandler EditValueChanged;

        private string _iconId;
        private bool _isReadOnly;
        private bool _showButton = true;
        private CscIconTextEditButton _iconTextEditButton;

        public DynamicIconEditor()
        {
            InitializeComponent();

            {
                // Only cached bitmaps of exactly 16x16 are added, each under its cache key, so
                // HTML image references in the text edit resolve only to icons of that size; a
                // 32x32 cache entry, for example, is skipped.
                var imageCollection = new DevExpress.Utils.ImageCollection
                                      {
                                          ImageSize = new Size(16, 16)
                                      };
                foreach (var pair in UiGlobals.BitmapCache.Where(x => x.Value.Size == imageCollection.ImageSize))
                {
                    imageCollection.AddImage(pair.Value, pair.Key);
                }

                _iconTextEditButton.IconTextEdit.Properties.HtmlImages = imageCollection;
            }

            _iconTextEditButton.SimpleButton.Click += SimpleButton_Click;
            _iconTextEditButton.IconTextEdit.DoubleClick += DynamicIconEditor_DoubleClick;
        }

        #region IEditValue Members

        public object EditValue
        {
            get
            {
                return _iconId;
            }
            set
            {
                // A non-string value leaves the ID null, and UpdateControl then clears the image.
                _iconId = value as string;
                UpdateControl();
            }
        }

        #endregion

        public bool IsReadOnly
        {
            get
            {
                return _isReadOnly;
            }
            set
            {
                // Setting the same value again skips the refresh.
                if (_isReadOnly == value) return;
                _isReadOnly = value;
                UpdateControl();
            }
        }

        public bool ShowButton
        {
            get
            {
                return _iconTextEditButton.IsButtonVisible;
            }
            set
            {
                _iconTextEditButton.IsButtonVisible = value;
            }
        }

        protected virtual void OnEditValueChanged()
        {
            var eh = EditValueChanged;
            if (eh != null)
            {
                eh(this, EventArgs.Empty);
            }
        }

        void DynamicIconEditor_DoubleClick(object sender, EventArgs e)
        {
            Edit();
        }

        void Edit()
        {
            if (IsReadOnly)
            {
                return;
            }
            // Works on a copy, so _iconId is unchanged when the selection returns false.
            string newId = _iconId;
            if (Views.Common.Utils.SelectBuiltInIcon(ref newId))
            {
                _iconId = newId;
                UpdateControl();
                OnEditValueChanged();
            }
        }

        private void SimpleButton_Click(object sender, EventArgs e)
        {
            Edit();
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The inner text edit is made borderless and read-only, so a new icon can come only
        /// through Edit.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamicIconEditor));
            this._iconTextEditButton = new Garvanex.Controls.UserControls.CscIconTextEditButton();
            ((System.ComponentModel.ISupportInitialize)(this._iconTextEditButton.IconTextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _iconTextEditButton
            // 
            resources.ApplyResources(this._iconTextEditButton, "_iconTextEditButton");
            this._iconTextEditButton.ButtonPadding = new System.Windows.Forms.Padding(0);
            this._iconTextEditButton.ButtonText = "...";
            this._iconTextEditButton.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.NonContainer;
            // 
            // IconTextEdit
            // 
            this._iconTextEditButton.IconTextEditProperties.AutoHeight = ((bool)(resources.GetObject("garvanexIconTextEditButton1.IconTextEditProperties.AutoHeight")));
            this._iconTextEditButton.IconTextEditProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._iconTextEditButton.IconTextEditProperties.Image = null;
            this._iconTextEditButton.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Left;
            this._iconTextEditButton.IconTextEditProperties.ReadOnly = true;
            this._iconTextEditButton.IconTextEditProperties.UseReadOnlyAppearance = false;
            this._iconTextEditButton.IsButtonVisible = true;
            this._iconTextEditButton.Name = "_iconTextEditButton";
            // 
            // DynamicIconEditor2
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._iconTextEditButton);
            this.Name = "DynamicIconEditor2";
            this.Load += new System.EventHandler(this.DynamicIconEditor2_Load);
            ((System.ComponentModel.ISupportInitialize)(this._iconTextEditButton.IconTextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void UpdateControl()
        {
            _iconTextEditButton.SimpleButton.Enabled = !_isReadOnly;
            // A null ID or a key missing from the cache shows no image instead of failing the
            // lookup.
            _iconTextEditButton.IconTextEdit.Image =
                    _iconId == null || !UiGlobals.BitmapCache.TryGetValue(_iconId, out var image)
                            ? null
                            : image;
        }

        #endregion

        private void DynamicIconEditor2_Load(object sender, EventArgs e)
        {

        }
    }
}
