/*
 * Lays out a group detail page with a title box and an icon picker in a one-column table and binds
 * both to a GroupDetailPageViewModel<T>. The constructor builds the controls before subscribing to
 * ViewModelBinding, so the bindings run only once a view model is attached and the controls
 * already exist. Editability, icon visibility and the icon image follow view model properties one
 * way, while the title text uses AddBinding.
 */
using CentralServer;
using DevExpress.XtraEditors;
using Csc.Infrastructure;

namespace Garvanex.Shell.Views.DetailViews.Shared.GroupDetail
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using Garvanex.Controls;
    using Garvanex.Controls.Helpers;

    public class GroupDetailPageView<T> : Csc.Views.DetailView where T : IResource
    {
        private System.ComponentModel.IContainer components;
        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        private Garvanex.Controls.UserControls.CscIconBox _icon;

        public GroupDetailPageView()
        {
            this.InitializeComponent();
            this.ViewModelBinding += this.OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // The cast throws InvalidCastException if the attached view model is not a
            // GroupDetailPageViewModel<T> with the same T.
            var viewModel = (GroupDetailPageViewModel<T>) this.ViewModel;

            this.ControlBindings.AddOneWayBinding(this._title.TextEdit, x => x.Enabled, viewModel, x => x.IsEditable);
            this.ControlBindings.AddBinding(this._title.TextEdit, x => x.Text, viewModel, x => x.Title);
            this.ControlBindings.AddOneWayBinding(this._icon, x => x.Visible, viewModel, x => x.HasIcon);

            this.ControlBindings.AddOneWayBinding(this._icon.CscIconTextEditButton.IconTextEdit, x => x.Image, viewModel, x =>
                x.IconId, x =>
                {
                    // A null icon id gives no image, and an id missing from UiGlobals.BitmapCache
                    // also gives null instead of throwing, because TryGetValue is used.
                    if (x == null)
                    {
                        return null;
                    }

                    System.Drawing.Bitmap bitmap;
                    return UiGlobals.BitmapCache.TryGetValue(x, out bitmap) ? bitmap : null;
                });

            this.ControlBindings.AddCommandBinding(_icon.CscIconTextEditButton.SimpleButton, viewModel.SelectIconCommand);

            this.ControlBindings.AddOneWayBinding(this._title, x => x.Enabled, viewModel, x => x.IsEditable);

            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel });
            // Registers the title box caption under the key produced by nameof, so the key stays
            // in step with the Title property name.
            viewModel.FieldNames[nameof(viewModel.Title)] = this._title.Caption;
        }

        /// <summary>
        ///     Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        /// <summary>
        ///     Required method for Designer support - do not modify
        ///     the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._title = new Garvanex.Controls.UserControls.CscTextBox();
            this._icon = new Garvanex.Controls.UserControls.CscIconBox();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _table
            // 
            this._table.AutoSize = true;
            this._table.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._table.BackColor = System.Drawing.Color.Transparent;
            this._table.ColumnCount = 1;
            this._table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this._table.Controls.Add(this._title, 0, 0);
            this._table.Controls.Add(this._icon, 0, 1);
            this._table.Dock = System.Windows.Forms.DockStyle.Top;
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Location = new System.Drawing.Point(0, 0);
            this._table.Margin = new System.Windows.Forms.Padding(0);
            this._table.Name = "_table";
            this._table.Padding = new System.Windows.Forms.Padding(5);
            this._table.RowCount = 2;
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._table.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this._table.Size = new System.Drawing.Size(444, 180);
            this._table.TabIndex = 1;
            // 
            // _title
            // 
            this._title.AutoSize = true;
            this._title.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._title.Caption = "Title";
            this._title.Description = "Group name";
            this._title.Dock = System.Windows.Forms.DockStyle.Top;
            this._title.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._title.Location = new System.Drawing.Point(10, 10);
            this._title.Margin = new System.Windows.Forms.Padding(5);
            this._title.Name = "_title";
            this._title.Size = new System.Drawing.Size(424, 75);
            this._title.TabIndex = 0;
            // 
            // _icon
            // 
            this._icon.AutoSize = true;
            this._icon.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this._icon.ButtonText = "Change...";
            this._icon.Caption = "Icon";
            this._icon.Description = "Group icon to be used in [ProductNameMonitor]";
            this._icon.Dock = System.Windows.Forms.DockStyle.Top;
            this._icon.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._icon.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            this._icon.IsButtonVisible = true;
            this._icon.Location = new System.Drawing.Point(10, 95);
            this._icon.Margin = new System.Windows.Forms.Padding(5);
            this._icon.Name = "_icon";
            this._icon.Size = new System.Drawing.Size(424, 75);
            this._icon.TabIndex = 40;
            // 
            // GroupDetailPageView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "GroupDetailPageView";
            this.Size = new System.Drawing.Size(444, 246);
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._title.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
