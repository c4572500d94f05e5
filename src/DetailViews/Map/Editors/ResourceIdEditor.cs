/*
 * A property-grid editor that shows a resource id in a read-only text box with a "..." button
 * beside it. Clicking the button calls the virtual SelectResource, which the nested subclasses
 * override to limit which resource types are offered. The id lives in a small view model bound to
 * the text box, and EditValue reads and writes that view model. Only a completed selection through
 * the button raises EditValueChanged; setting EditValue does not raise it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.CustomRepositoryItem;
using Garvanex.Controls.Editors.CustomIconTextEdit;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.Common;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using Garvanex.Controls.Grids.CustomPropertyGrid;
using DevExpress.XtraEditors.Controls;
using Csc.Data;
using PublicResx =Garvanex.Shell.Properties.Resources;
using PrivateResx = Garvanex.Shell.Properties.Resources;

namespace Garvanex.Shell.Views.DetailViews.Map.Editors
{
    public partial class ResourceIdEditor : CscXtraUserControl, IEditValue, IPropertyGridItem
    {
        private readonly ResourceIdViewModel _viewModel;
        private CscIconTextEditButton _iconTextEditButton;
        private CscTableLayoutPanel _table;

        public ResourceIdEditor()
        {
            InitializeComponent();
            // The click handler is attached after InitializeComponent because the button is
            // created there.
            _iconTextEditButton.SimpleButton.Click += SimpleButton_Click;

            var b = new ControlBindings(this);

            _viewModel = new ResourceIdViewModel();
            // Ties the text box to the view model's ResourceId, so the box reflects the id the
            // view model holds.
            b.BindResourceId(_iconTextEditButton.IconTextEdit,
                _viewModel,
                x => x.ResourceId);
        }

        #region IEditorValidate Members
        #region IEditorValidate-induced Interface
        public event EventHandler EditValueChanged;
        #endregion

        #region IEditValue-induced Props
        public object EditValue
        {
            get { return _viewModel.ResourceId; }

            set
            {
                // A null value gives a null id; a boxed value that is not an int throws
                // InvalidCastException before Update runs.
                _viewModel.ResourceId = (int?)value;
                _viewModel.Update();
            }
        }
        #endregion
        #endregion


        #region IPropertyGridItem Implementation

        public virtual void SetPropertyGrid(CscPropertyGridControl context)
        {

        }


        public virtual void SetDetailLevel(DetailLevel detailLevel)
        {

        }

        #endregion


        #region Protected Methods
        protected virtual void OnEditValueChanged()
        {
            if (EditValueChanged != null)
                EditValueChanged(this, EventArgs.Empty);
        }

        protected virtual bool SelectResource(ref int resourceId)
        {
            IResource resource = new Resource();
            resource.Id = resourceId;

            // The base picker filters to the None type and wraps the id in a new Resource, copying
            // the chosen id back into the ref argument only when the helper returns true.
            if (!Garvanex.Shell.Views.Common.Utils.SelectAddableResource(ref resource,
                    PrivateResx.Utils_TableCaption_AvailableResources,
                    PrivateResx.FilterView_FilterSelectResources_Caption,
                    (x) => x.Type == ResourceType.None, new DefaultResource(CSObjectTypes.None, ResourceType.None, PublicResx.None, 0)))
                return false;

            resourceId = resource.Id;

            return true;
        }
        #endregion

        private void InitializeComponent()
        {
            _table = new CscTableLayoutPanel();
            _iconTextEditButton = new CscIconTextEditButton();
            _table.SuspendLayout();
            ((ISupportInitialize)_iconTextEditButton.IconTextEditProperties).BeginInit();
            SuspendLayout();
            // 
            // _table
            // 
            _table.AutoSize = true;
            _table.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            _table.BackColor = System.Drawing.Color.Transparent;
            _table.ColumnCount = 1;
            _table.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
            _table.Controls.Add(_iconTextEditButton, 0, 0);
            _table.CscControlProperties.ControlStyle = ControlStyleKind.Panel;
            _table.Dock = DockStyle.Fill;
            _table.LineColor = Color.Empty;
            _table.LineWidth = 0F;
            _table.Location = new System.Drawing.Point(0, 0);
            _table.MinimumSize = new System.Drawing.Size(0, 30);
            _table.Name = "_table";
            _table.RowCount = 1;
            _table.RowStyles.Add(new RowStyle());
            _table.Size = new System.Drawing.Size(206, 30);
            _table.TabIndex = 1;
            // 
            // _iconTextEditButton
            // 
            _iconTextEditButton.AutoSize = true;
            _iconTextEditButton.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            _iconTextEditButton.ButtonPadding = new System.Windows.Forms.Padding(0);
            _iconTextEditButton.ButtonText = "...";
            _iconTextEditButton.CscControlProperties.ControlStyle = ControlStyleKind.Panel;
            _iconTextEditButton.Dock = System.Windows.Forms.DockStyle.Top;
            _iconTextEditButton.IconTextEditProperties.AutoHeight = false;
            _iconTextEditButton.IconTextEditProperties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            _iconTextEditButton.IconTextEditProperties.Image = null;
            _iconTextEditButton.IconTextEditProperties.ImageHorizontalAlignment = ImageHorizontalAlignment.Center;
            _iconTextEditButton.IconTextEditProperties.ReadOnly = true;
            _iconTextEditButton.IconTextEditProperties.UseReadOnlyAppearance = false;
            _iconTextEditButton.IsButtonVisible = true;
            _iconTextEditButton.Location = new System.Drawing.Point(0, 0);
            _iconTextEditButton.Margin = new Padding(0);
            _iconTextEditButton.MinimumSize = new System.Drawing.Size(0, 30);
            _iconTextEditButton.Name = "_iconTextEditButton";
            _iconTextEditButton.Size = new System.Drawing.Size(206, 30);
            _iconTextEditButton.TabIndex = 0;
            // 
            // ResourceIdEditor
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            Controls.Add(_table);
            MinimumSize = new System.Drawing.Size(0, 30);
            Name = "ResourceIdEditor";
            Size = new System.Drawing.Size(206, 30);
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((ISupportInitialize)_iconTextEditButton.IconTextEditProperties).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        private void SimpleButton_Click(object sender, EventArgs e)
        {
            // A null id is turned into 0 before it is handed to the picker.
            int id = _viewModel.ResourceId.GetValueOrDefault();

            if (!SelectResource(ref id))
                return;

            // The view model is updated before the event fires, so handlers reading EditValue see
            // the new id.
            _viewModel.ResourceId = id;
            _viewModel.Update();

            OnEditValueChanged();
        }

        #region ViewModel
        private class ResourceIdViewModel : ChangeableViewModel
        {
            [NotifyPropertyChanged(false)]
            public int? ResourceId
            {
                get;
                set;
            }
        }
        #endregion
    }
}
