/*
 * Turns a track bar from 0 to 100, with a tick every 10, into a property-grid editor for a
 * nullable integer opacity. Setting EditValue stores the value as both the current value and the
 * baseline, then pushes it into the track bar. Each track bar change only updates the current
 * value. EditValueChanged is raised when mouse capture ends and the value differs from the
 * baseline, so a drag produces one notification instead of one per step.
 */
using System;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.CustomRepositoryItem;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Annotations;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.Shared.Editors
{
    [UsedImplicitly]
    public class OpacityTrackBarEditor : CscXtraUserControl, IEditValue, IPropertyGridItem
    {
        public OpacityTrackBarEditor()
        {
            InitializeComponent();
            // Disposal clears ControlBindings.
            Disposed += OutlineInfoEditor_Disposed;
            // Runs before the handlers below are attached, so the first sync into the track bar
            // cannot reach _opacity_EditValueChanged or raise events.
            UpdateControl();
            _opacity.EditValueChanged += _opacity_EditValueChanged;
            _opacity.MouseCaptureChanged += OpacityOnMouseCaptureChanged;
        }

        private void OpacityOnMouseCaptureChanged(object sender, EventArgs e)
        {
            // Capture drops when the thumb is released. A drag that ends on the baseline value
            // (the last value set through EditValue) raises nothing.
            if (!_opacity.Capture)
            {
                if (_value != _oldValue)
                {
                    OnEditValueChanged();
                }
            }
        }

        private void OpacityTrackBarEditor_MouseUp(object sender, MouseEventArgs e)
        {
            if (_value != _oldValue)
            {
                OnEditValueChanged();
            }
        }

        #region Implementation of IEditValue

        public object EditValue
        {
            get => _value;
            set
            {
                // Anything that is not a boxed int becomes null here; for example, a boxed long 50
                // yields null.
                _value = value as int?;
                // Becomes the baseline against which a finished drag is compared.
                _oldValue = _value;
                UpdateControl();
            }
        }

        /// <inheritdoc />
        public event EventHandler EditValueChanged;

        #endregion

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        private void _opacity_EditValueChanged(object sender, EventArgs e)
        {
            // Only records the value; intermediate drag positions are never reported from here.
            _value = _opacity.EditValue as int?;
        }

        private void OutlineInfoEditor_Disposed(object sender, EventArgs e)
        {
            ControlBindings.Clear();
        }

        private void UpdateControl()
        {
            // Skips the assignment when the values already match, so the track bar does not fire a
            // redundant change back into _value.
            if (Equals(_opacity.EditValue, _value))
            {
                return;
            }
            _opacity.EditValue = _value;
        }

        private CscTrackBarControl _opacity;
        private Controls.Layouts.CscTableLayoutPanel _table;
        private int? _value;
        private int? _oldValue;
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this._table = new Controls.Layouts.CscTableLayoutPanel();
            this._opacity = new Garvanex.Controls.Controls.CscTrackBarControl();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._opacity)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._opacity.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            this._table.AutoSize = true;
            this._table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.ColumnCount = 1;
            this._table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._table.Controls.Add(this._opacity, 0, 1);
            this._table.CscControlProperties.ControlStyle = ControlStyleKind.Panel;
            this._table.Dock = System.Windows.Forms.DockStyle.Fill;
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Location = new System.Drawing.Point(0, 0);
            this._table.MinimumSize = new System.Drawing.Size(0, 30);
            this._table.Name = "_table";
            this._table.RowCount = 2;
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._table.Size = new System.Drawing.Size(393, 31);
            this._table.TabIndex = 0;
            // 
            // _opacity
            // 
            this._opacity.Dock = System.Windows.Forms.DockStyle.Top;
            this._opacity.EditValue = null;
            this._opacity.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this._opacity.Location = new System.Drawing.Point(5, 5);
            this._opacity.Margin = new System.Windows.Forms.Padding(5);
            this._opacity.MaximumSize = new System.Drawing.Size(0, 40);
            this._opacity.Name = "_opacity";
            this._opacity.Properties.Maximum = 100;
            this._opacity.Properties.ShowValueToolTip = true;
            this._opacity.Properties.TickFrequency = 10;
            this._opacity.Size = new System.Drawing.Size(383, 21);
            this._opacity.TabIndex = 1;
            // 
            // OpacityTrackBarEditor
            // 
            this.Controls.Add(this._table);
            this.Name = "OpacityTrackBarEditor";
            this.Size = new System.Drawing.Size(393, 31);
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._opacity.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._opacity)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public void SetPropertyGrid(Garvanex.Controls.Grids.CustomPropertyGrid.CscPropertyGridControl propertyGrid)
        {
        }

        public void SetDetailLevel(DevExpress.XtraEditors.Controls.DetailLevel detailLevel)
        {
        }
    }
}
