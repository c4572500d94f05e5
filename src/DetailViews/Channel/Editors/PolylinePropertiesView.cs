/*
 * WinForms editor panel for a polyline's UI properties. Once a CscPolylineUiProperties view model
 * is bound, the type label, title box, colour picker and delete button are wired to it, and
 * unbinding clears every binding so the next view model starts from none. Title and colour push
 * each change to the view model as the property changes, so its setters run, and raise Updated, on
 * every edit.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;
using DevExpress.Utils;
using System.Windows.Forms;
using Garvanex.Controls.Helpers;
using Garvanex.Controls;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    public partial class PolylinePropertiesView : CscXtraView, IEditor
    {
        #region Constructor

        public PolylinePropertiesView()
        {
            InitializeComponent();

            ViewModelType = typeof(CscPolylineUiProperties);

            ViewModelBinding += DeviceDetailView_ViewModelBinding;
            ViewModelUnbinding += TcpConfigView_ViewModelUnbinding;

            Validating += PolylinePropertiesView_Validating;

            // Both the header and the type label resolve image tags in their HTML text from
            // UiGlobals.ImageStore16.
            _header.HtmlImages = UiGlobals.ImageStore16.ImageCollection;
            _type.HtmlImages = UiGlobals.ImageStore16.ImageCollection;
            
            _table.LineWidth = 0.2f;
            // Grid lines use the disabled text colour with its brightness changed by 0.9.
            _table.LineColor = Csc.Infrastructure.Utililities.ColorTools.ChangeColorBrightness(UiGlobals.DisabledTextColor, 0.9f);
            _table.DrawLines = true;
        }


        #endregion

        #region Event handlers

        private void PolylinePropertiesView_Validating(object sender, CancelEventArgs e)
        {
            if (!IsBound) return;

            var viewModel = (CscPolylineUiProperties) ViewModel;
        }

        #endregion

        #region Private methods


        private void DeviceDetailView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (CscPolylineUiProperties)ViewModel;

            // One-way, because Type has only a getter.
            ControlBindings.AddOneWayBinding(_type, x => x.Text, viewModel, x => x.Type);

            ControlBindings.AddBinding(_title.TextEdit , x => x.EditValue, viewModel, x => x.Title,
                updateMode: DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.AddBinding(_color, x => x.EditValue, viewModel, x => x.Color,
                updateMode: DataSourceUpdateMode.OnPropertyChanged);
        
            ControlBindings.AddCommandBinding(_delete, viewModel.DeleteCommand);
        }

        private void TcpConfigView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Clearing here keeps bindings made for an earlier view model from writing into a
            // later one.
            ControlBindings.Clear();
        }

        #endregion

        void IEditor.Refresh()
        {
            
        }

        void IEditor.Accept()
        {
            Validate();
        }
    }

    
}
