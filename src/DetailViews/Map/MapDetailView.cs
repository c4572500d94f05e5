/*
 * Shows a map's title in an editable text box and its image in a read-only picture box, with a
 * button to choose a new image. Nothing is bound until ViewModelBinding fires. Its handler ties
 * the text box to Title, the button to SelectImageCommand and the picture to Image, and registers
 * an error manager that reads from the same view model.
 */
#region

using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Views;
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;

#endregion

namespace Garvanex.Shell.Views.DetailViews.Map
{
    public class MapDetailView : DetailView
    {
        private IContainer components;

        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;

        private Garvanex.Controls.UserControls.CscTextBox _titleDetailedTextbox;

        private Garvanex.Controls.BaseUserControls.EditorWrapper _imageEditorWrapper;

        private Garvanex.Controls.Layouts.CscTableLayoutPanel _imageTable;

        private Garvanex.Controls.Controls.CscPictureEdit _pictureEdit;

        private Garvanex.Controls.Controls.CscSimpleButton _selectImageButton;

        public MapDetailView()
        {
            InitializeComponent();

            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, EventArgs e)
        {
            // A direct cast, so binding this view to any other view model type throws
            // InvalidCastException.
            var viewModel = (MapDetailViewModel)ViewModel;
            ControlBindings.AddBinding(
                _titleDetailedTextbox.TextEdit,
                x => x.Text,
                viewModel,
                x => x.Title);
            ControlBindings.AddCommandBinding(_selectImageButton, viewModel.SelectImageCommand);
            // The delegate writes to the _pictureEdit field rather than its c argument. The
            // picture box is read-only, so the image shown only ever comes from the view model.
            ControlBindings.AddActionBinding(
                _pictureEdit,
                viewModel,
                x => x.Image,
                delegate (CscPictureEdit c, MapDetailViewModel m)
                {
                    _pictureEdit.Image = m.Image;
                });
            ControlBindings.Register(
                new DxPropertyErrorManager(this)
            {
                DataSource = viewModel
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MapDetailView));
            this._imageEditorWrapper = new Garvanex.Controls.BaseUserControls.EditorWrapper();
            this._imageTable = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._pictureEdit = new Garvanex.Controls.Controls.CscPictureEdit();
            this._selectImageButton = new Garvanex.Controls.Controls.CscSimpleButton();
            this._table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            this._titleDetailedTextbox = new Garvanex.Controls.UserControls.CscTextBox();
            this._imageEditorWrapper.Panel.SuspendLayout();
            this._imageEditorWrapper.SuspendLayout();
            this._imageTable.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureEdit.Properties)).BeginInit();
            this._table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._titleDetailedTextbox.TextEditProperties)).BeginInit();
            this.SuspendLayout();
            // 
            // _imageEditorWrapper
            // 
            resources.ApplyResources(this._imageEditorWrapper, "_imageEditorWrapper");
            this._imageEditorWrapper.Name = "_imageEditorWrapper";
            // 
            // _imageEditorWrapper.Panel
            // 
            this._imageEditorWrapper.Panel.Controls.Add(this._imageTable);
            // 
            // _imageTable
            // 
            resources.ApplyResources(this._imageTable, "_imageTable");
            this._imageTable.Controls.Add(this._pictureEdit, 0, 0);
            this._imageTable.Controls.Add(this._selectImageButton, 0, 1);
            this._imageTable.LineColor = System.Drawing.Color.Empty;
            this._imageTable.LineWidth = 0F;
            this._imageTable.Name = "_imageTable";
            // 
            // _pictureEdit
            // 
            this._pictureEdit.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.PictureEdit;
            resources.ApplyResources(this._pictureEdit, "_pictureEdit");
            this._pictureEdit.Name = "_pictureEdit";
            this._pictureEdit.Properties.PictureInterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
            this._pictureEdit.Properties.ReadOnly = true;
            this._pictureEdit.Properties.ShowMenu = false;
            this._pictureEdit.Properties.ShowZoomSubMenu = DevExpress.Utils.DefaultBoolean.False;
            this._pictureEdit.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            // 
            // _selectImageButton
            // 
            resources.ApplyResources(this._selectImageButton, "_selectImageButton");
            ((Garvanex.Controls.Controls.CscControlProperties)this._selectImageButton.CscControlProperties).ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.Secondary;
            this._selectImageButton.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Button;
            this._selectImageButton.Name = "_selectImageButton";
            this._selectImageButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _table
            // 
            resources.ApplyResources(this._table, "_table");
            this._table.Controls.Add(this._imageEditorWrapper, 0, 1);
            this._table.Controls.Add(this._titleDetailedTextbox, 0, 0);
            this._table.LineColor = System.Drawing.Color.Empty;
            this._table.LineWidth = 0F;
            this._table.Name = "_table";
            // 
            // _titleDetailedTextbox
            // 
            resources.ApplyResources(this._titleDetailedTextbox, "_titleDetailedTextbox");
            this._titleDetailedTextbox.EditMaximumSize = new System.Drawing.Size(380, 0);
            this._titleDetailedTextbox.Name = "_titleDetailedTextbox";
            // 
            // MapDetailView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this._table);
            this.Name = "MapDetailView";
            this._imageEditorWrapper.Panel.ResumeLayout(false);
            this._imageEditorWrapper.Panel.PerformLayout();
            this._imageEditorWrapper.ResumeLayout(false);
            this._imageEditorWrapper.PerformLayout();
            this._imageTable.ResumeLayout(false);
            this._imageTable.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._pictureEdit.Properties)).EndInit();
            this._table.ResumeLayout(false);
            this._table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this._titleDetailedTextbox.TextEditProperties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
