/*
 * Displays the Color of a ColorUiProperties value as a read-only, borderless, unfocusable swatch
 * with no color-name text, for showing a value inside a grid or tree list cell. EditValue stores
 * the object, and UpdateControl copies its Color into the inner color edit. InitializeComponent
 * must run first in the constructor because it creates _colorEdit, which every later step uses.
 */
using System;
using Garvanex.Controls.Controls;
using Garvanex.Controls.CustomRepositoryItem;
using Csc.Infrastructure.Annotations;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace Garvanex.Shell.Views.DetailViews.Shared.Editors
{
    [UsedImplicitly]
    public class ColorUiPropertiesDisplayEditor : CscXtraUserControl, IEditValue
    {
        private CscColorEdit _colorEdit;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;

        /// <summary>
        /// Holds the last object given to EditValue. It is null when nothing was set or when the
        /// value was not a ColorUiProperties.
        /// </summary>
        private ColorUiProperties _value;
        private System.ComponentModel.IContainer components;

        public ColorUiPropertiesDisplayEditor()
        {
            InitializeComponent();

            // Replaces the Center alignment set in InitializeComponent, so the swatch is drawn at
            // the left edge.
            _colorEdit.Properties.ColorAlignment = HorzAlignment.Near;

            Disposed += OutlineInfoEditor_Disposed;

            _colorEdit.CustomDisplayText += _colorEdit_CustomDisplayText;

            // With _value still null, this sets the inner edit value to null, replacing the
            // Color.Empty that InitializeComponent assigned.
            UpdateControl();
        }

        /// <summary>
        /// Gets/sets value
        /// </summary>
        /// <remarks>
        /// EditValue will be used when editing with a grid/treelist to access/populate
        /// the internal control.
        /// 
        /// The value can be any type of object. This is useful for determining how to format
        /// grid cells and detecting changes to the data.
        /// </remarks>
        public object EditValue
        {
            get { return _value; }
            set
            {
                // The 'as' cast turns a value of any other type, such as a raw Color, into null
                // instead of throwing, and the swatch is then cleared.
                _value = value as ColorUiProperties;
                UpdateControl();
            }
        }

        /// <summary>
        /// EditValueChanged
        /// </summary>
        public event EventHandler EditValueChanged;

        /// <summary>
        /// Raises the <see cref="EditValueChanged"/> event.
        /// </summary>
        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// CustomDisplayText event handler for the _colorEdit.
        /// </summary>
        /// <remarks>
        /// This event is being used to clear the display text of the _colorEdit, which is
        /// showing the name of the selected color. We do not want the name showing.
        /// </remarks>
        private void _colorEdit_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // Only the text is blanked; the color swatch itself is still painted.
            e.DisplayText = "";
        }

        private void OutlineInfoEditor_Disposed(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }

        private void UpdateControl()
        {
            // A null _value yields null here, which empties the swatch.
            _colorEdit.EditValue = _value?.Color;
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._colorEdit = new Garvanex.Controls.Controls.CscColorEdit();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._colorEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            this._table.AutoSize = true;
            this._table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.ColumnCount = 1;
            this._table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._table.Controls.Add(this._colorEdit, 0, 0);
            this._table.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Edit;
            this._table.Dock = System.Windows.Forms.DockStyle.Fill;
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Location = new System.Drawing.Point(0, 0);
            this._table.MinimumSize = new System.Drawing.Size(0, 30);
            this._table.Name = "_table";
            this._table.RowCount = 1;
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.Size = new System.Drawing.Size(130, 30);
            this._table.TabIndex = 0;
            // 
            // _colorEdit
            // 
            this._colorEdit.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Display;
            this._colorEdit.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.ActiveGuard;
            this._colorEdit.Dock = System.Windows.Forms.DockStyle.Fill;
            this._colorEdit.EditValue = System.Drawing.Color.Empty;
            this._colorEdit.Location = new System.Drawing.Point(0, 6);
            this._colorEdit.Margin = new System.Windows.Forms.Padding(0, 6, 0, 6);
            this._colorEdit.MaximumSize = new System.Drawing.Size(0, 18);
            this._colorEdit.MinimumSize = new System.Drawing.Size(0, 18);
            this._colorEdit.Name = "_colorEdit";
            this._colorEdit.Properties.AllowFocused = false;
            this._colorEdit.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this._colorEdit.Properties.ColorAlignment = DevExpress.Utils.HorzAlignment.Center;
            this._colorEdit.Properties.IsInstantUpdate = false;
            this._colorEdit.Properties.ReadOnly = true;
            this._colorEdit.Properties.UseReadOnlyAppearance = false;
            this._colorEdit.Size = new System.Drawing.Size(130, 18);
            this._colorEdit.TabIndex = 0;
            // 
            // ColorUiPropertiesDisplayEditor
            // 
            this.Controls.Add(this._table);
            this.Name = "ColorUiPropertiesDisplayEditor";
            this.Size = new System.Drawing.Size(130, 27);
            this._table.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._colorEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
