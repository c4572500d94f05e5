using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Csc.Data.Localization;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Extensions;
using Garvanex.Shell.Helpers;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.DataSource
{
    public class DataSourceDetailView : DetailView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// Cache for already created custom controls
        private readonly IDictionary<Type, Control> _cache = new Dictionary<Type, Control>();

        /// List of all data source types
        private readonly BindingList<Csc.Infrastructure.Utililities.ILookupEntry> _dataSourceTypeList =
            new BindingList<Csc.Infrastructure.Utililities.ILookupEntry>(EnumHelpers.GetEnumValues<CentralServer.DataSourceTypes>().Where(x => x != CentralServer.DataSourceTypes.NoDataSource)
                    .ToLookupEntries().Cast<Csc.Infrastructure.Utililities.ILookupEntry>().ToList());

        #region Required methods

        /// <summary>
        /// Constructor.
        /// </summary>
        public DataSourceDetailView()
        {
            this.InitializeComponent();

            // initialize types lookup
            _type.LookUpEdit.Properties.DefaultUi();
            _type.LookUpEdit.Properties.BindLookupEditSource(_dataSourceTypeList);

            // attach event handlers
            _placeHolderView.ViewModelBinding += PlaceHolderViewPlaceHolderViewModelBinding;
            _placeHolderView.ViewModelUnbinding += PlaceHolderViewPlaceHolderViewModelUnbinding;
            this.ViewModelBinding += OnViewModelBinding;
        }

        /// <summary>
        /// Attach bindings to view model.
        /// </summary>
        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (DataSourceDetailViewModel)ViewModel;

            //Bind ui controls 
            ControlBindings.AddBinding(_title.TextEdit, x => x.EditValue, viewModel, x => x.Title);
            ControlBindings.AddBinding(_type.LookUpEdit, x => x.EditValue, viewModel, x => x.DataSourceType);

            // for config model
            ControlBindings.AddOneWayBinding(_placeHolderView, x => x.ViewModel, viewModel, x => x.ConfigModel);

            ControlBindings.BindResourceId(_server.CscIconTextEditButton.IconTextEdit, viewModel, x => x.ServerId);
            ControlBindings.AddCommandBinding(_server.CscIconTextEditButton.SimpleButton, viewModel.SelectServerIdCommand);

            ControlBindings.BindResourceId(_profile.CscIconTextEditButton.IconTextEdit, viewModel, x => x.DataSourceProfileId);
            ControlBindings.AddCommandBinding(_profile.CscIconTextEditButton.SimpleButton, viewModel.SelectDataSourceProfileIdCommand);
            ControlBindings.AddOneWayBinding(_profile, x => x.Visible, viewModel, x => x.HasProfile);

            // for error provider
            viewModel.FieldNames[nameof(viewModel.Title)] = _title.Caption;
            viewModel.FieldNames[nameof(viewModel.DataSourceType)] = _type.Caption;
            viewModel.FieldNames[nameof(viewModel.ServerId)] = _server.Caption;
            ControlBindings.Register(new Controls.Helpers.DxPropertyErrorManager(this) { DataSource = ViewModel });
        }

        /// <summary>
        /// Place holder view model binding.
        /// </summary>
        private void PlaceHolderViewPlaceHolderViewModelBinding(object sender, EventArgs e)
        {
            var placeHolderView = sender as PlaceHolderView;
            var viewAttribute = placeHolderView?.ViewModel.GetClassAttributes<ViewAttribute>(false)?.FirstOrDefault();
            var type = viewAttribute?.ViewType;

            if (type == null)
            {
                return;
            }

            if (!_cache.ContainsKey(viewAttribute.ViewType))
            {
                _cache[viewAttribute.ViewType] = (Control)Activator.CreateInstance(type);
            }

            var control = _cache[type];
            control.Dock = DockStyle.Top;
            control.AutoSize = true;
            if (control is IView view)
            {
                view.ViewModel = placeHolderView.ViewModel;
            }
            placeHolderView.Control = control;
        }

        /// <summary>
        /// Place holder view model unbinding.
        /// </summary>
        private void PlaceHolderViewPlaceHolderViewModelUnbinding(object sender, EventArgs e)
        {
            //Unbind on empty, for clean up
            if (!(sender is PlaceHolderView placeHolderView))
            {
                return;
            }

            //ViewModel may be null, and we want also clean up
            if (placeHolderView.Control is IView view)
            {
                view.ViewModel = null;
            }

            placeHolderView.Control = null;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DataSourceDetailView));
            _table = new Garvanex.Controls.Layouts.CscTableLayoutPanel();
            _profile = new Garvanex.Controls.UserControls.CscIconEditBox();
            _server = new Garvanex.Controls.UserControls.CscIconEditBox();
            _type = new Garvanex.Controls.UserControls.CscLookupEditBox();
            _title = new Garvanex.Controls.UserControls.CscTextBox();
            _placeHolderView = new Csc.Views.PlaceHolderView();
            _table.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(_profile.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_server.IconTextEditProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(_title.TextEditProperties)).BeginInit();
            SuspendLayout();
            //
            // table
            //
            resources.ApplyResources(_table, "_table");
            _table.BackColor = System.Drawing.Color.Transparent;
            _table.Controls.Add(_profile, 0, 3);
            _table.Controls.Add(_server, 0, 1);
            _table.Controls.Add(_type, 0, 2);
            _table.Controls.Add(_title, 0, 0);
            _table.Controls.Add(_placeHolderView, 0, 4);
            _table.LineColor = System.Drawing.Color.Empty;
            _table.LineWidth = 0F;
            _table.Name = "_table";
            //
            // _profile
            //
            resources.ApplyResources(_profile, "_profile");
            _profile.EditMaximumSize = new System.Drawing.Size(380, 0);
            _profile.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _profile.IconTextEditProperties.Image = null;
            _profile.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Near;
            _profile.IconTextEditProperties.ReadOnly = true;
            _profile.IsButtonVisible = true;
            _profile.Name = "_profile";
            //
            // _server
            //
            resources.ApplyResources(_server, "_server");
            _server.EditMaximumSize = new System.Drawing.Size(380, 0);
            _server.IconTextEditButtonMaximumSize = new System.Drawing.Size(0, 0);
            _server.IconTextEditProperties.Image = null;
            _server.IconTextEditProperties.ImageHorizontalAlignment = Garvanex.Controls.Editors.CustomIconTextEdit.ImageHorizontalAlignment.Near;
            _server.IconTextEditProperties.ReadOnly = true;
            _server.IsButtonVisible = true;
            _server.Name = "_server";
            //
            // _type
            //
            resources.ApplyResources(_type, "_type");
            _type.EditMaximumSize = new System.Drawing.Size(380, 0);
            _type.Name = "_type";
            //
            // _title
            //
            resources.ApplyResources(_title, "_title");
            _title.EditMaximumSize = new System.Drawing.Size(380, 0);
            _title.Name = "_title";
            //
            // _placeHolderView
            //
            resources.ApplyResources(_placeHolderView, "_placeHolderView");
            _placeHolderView.Name = "_placeHolderView";
            //
            // DataSourceDetailView
            //
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(_table);
            this.Name = "DataSourceDetailView";
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(_profile.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_server.IconTextEditProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(_title.TextEditProperties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private Garvanex.Controls.Layouts.CscTableLayoutPanel _table;
        private Garvanex.Controls.UserControls.CscIconEditBox _profile;
        private Garvanex.Controls.UserControls.CscIconEditBox _server;
        private Garvanex.Controls.UserControls.CscLookupEditBox _type;
        private Garvanex.Controls.UserControls.CscTextBox _title;
        private Csc.Views.PlaceHolderView _placeHolderView;
    }
}
