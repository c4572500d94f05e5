/*
 * Edits an icon id stored as a string and shown as an HTML image tag in a label. The picker can be
 * opened from the button or by double-clicking the label or the table. Only a confirmed pick
 * changes the id and raises EditValueChanged, and a plain EditValue assignment just redraws.
 * IsReadOnly stops picking and greys the button, and ShowButton controls whether the button is
 * visible.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.CustomRepositoryItem;
using Csc.Infrastructure.Tools;
using Garvanex.Shell.Views.Common;
using DevExpress.Utils;

namespace Garvanex.Shell.Views.DetailViews.Map.Editors
{
    public class DynamicIconEditor2 : CscXtraUserControl, IEditValue
    {
        #region Fields

        protected Garvanex.Controls.Controls.CscSimpleButton _cscSimpleButton;
        protected Garvanex.Controls.Controls.CscLabel _label;
        protected Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private string _iconId;
        private bool _isReadOnly;
        private System.ComponentModel.IContainer components;
        private bool _showButton = true;

        #endregion

        #region Constructors

        /// <summary>
        /// Only cached bitmaps of exactly 16 by 16 go into the label's image collection, under
        /// their cache keys. Any other size is never resolved by an image tag.
        /// </summary>
        public DynamicIconEditor2()
        {
            InitializeComponent();
            var imageCollection = new ImageCollection {ImageSize = new Size(16, 16)};
            foreach (var b in UiGlobals.BitmapCache.Where(x => x.Value.Size == imageCollection.ImageSize))
            {
                imageCollection.AddImage(b.Value, b.Key);
            }
            _label.HtmlImages = imageCollection;
            _cscSimpleButton.Click += SimpleButton_Click;
            _label.DoubleClick += DynamicIconEditor_DoubleClick;
            _table.DoubleClick += _table_DoubleClick;
        }

        #endregion

        #region IEditValue Members

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                // Assigning the current value does nothing, avoiding a needless redraw.
                if (_isReadOnly == value)
                    return;
                _isReadOnly = value;
                UpdateControl();
            }
        }
        public bool ShowButton
        {
            get { return _showButton; }
            set
            {
                if (_showButton == value)
                    return;
                _showButton = value;
                UpdateControl();
            }
        }

        /// <summary>
        /// A value that is not a string becomes null. Assigning this property does not notify
        /// EditValueChanged listeners.
        /// </summary>
        public object EditValue
        {
            get { return _iconId; }
            set
            {
                _iconId = value as string;
                UpdateControl();
            }
        }

        public event EventHandler EditValueChanged;

        protected virtual void OnEditValueChanged()
        {
            if (EditValueChanged != null)
                EditValueChanged(this, EventArgs.Empty);
        }

        #endregion

        #region Event Handlers

        private void _table_DoubleClick(object sender, EventArgs e)
        {
            Edit();
        }

        private void DynamicIconEditor_DoubleClick(object sender, EventArgs e)
        {
            Edit();
        }

        #endregion

        #region Non-public Methods

        private void Edit()
        {
            // In read-only mode, every trigger of the picker is ignored here.
            if (IsReadOnly)
                return;
            // A local copy goes to the picker by ref, so _iconId changes only when the pick is
            // confirmed.
            string iconId = _iconId;
            if (Utils.SelectBuiltInIcon(ref iconId))
            {
                _iconId = iconId;
                UpdateControl();
                OnEditValueChanged();
            }
        }

        /// <summary>
        /// Designer layout: the table places the label in column 0 and the button in column 1, with
        /// sizes taken from the resource file.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DynamicIconEditor2));
            this._cscSimpleButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._label = new Garvanex.Controls.Controls.CscLabel();
            this._table.SuspendLayout();
            this.SuspendLayout();
            // 
            // _cscSimpleButton
            // 
            resources.ApplyResources(this._cscSimpleButton, "_cscSimpleButton");
            ((Garvanex.Controls.Controls.CscControlProperties)this._cscSimpleButton.CscControlProperties).ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Transparent;
            this._cscSimpleButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.IconButton;
            this._cscSimpleButton.Name = "_cscSimpleButton";
            this._cscSimpleButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._cscSimpleButton, 1, 0);
            this._table.Controls.Add(this._label, 0, 0);
            this._table.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Transparent;
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _label
            // 
            this._label.AllowGlyphSkinning = DevExpress.Utils.DefaultBoolean.True;
            this._label.AllowHtmlString = true;
            this._label.Appearance.TextOptions.Trimming = DevExpress.Utils.Trimming.None;
            this._label.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this._label.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
            resources.ApplyResources(this._label, "_label");
            ((Garvanex.Controls.Controls.CscControlProperties)this._label.CscControlProperties).ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Label;
            this._label.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Label;
            this._label.Name = "_label";
            // 
            // DynamicIconEditor
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "DynamicIconEditor";
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private void SimpleButton_Click(object sender, EventArgs e)
        {
            Edit();
        }

        private void UpdateControl()
        {
            // Button visibility follows ShowButton, and the button is enabled only while not
            // read-only. The label text is the image tag for the current id alone.
            _cscSimpleButton.Visible = ShowButton;
            _cscSimpleButton.Enabled = !_isReadOnly;
            _label.Text = DxHtmlTools.AppendImageTag(null, _iconId, DxHtmlTools.ImageVerticalAlignment.Baseline);
        }

        #endregion
    }
}
