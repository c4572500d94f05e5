/*
 * Shows one property editor page by passing the page view model's PropertiesViewModel to a docked
 * CommonPropertiesView. Binding attaches that inner view model, and unbinding sets it to null.
 */
using System.Windows.Forms;
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.Common.GenericEditor
{
    /// <summary>
    /// One page of the property editor: shows the page's PropertiesViewModel in a
    /// CommonPropertiesView.
    /// </summary>
    public class PropertyEditorPageView : CscXtraView
    {
        private readonly CommonPropertiesView _propertiesView;

        public PropertyEditorPageView()
        {
            _propertiesView = new CommonPropertiesView
            {
                Name = "_propertiesView",
                Dock = DockStyle.Fill,
            };
            Controls.Add(_propertiesView);
            Name = "PropertyEditorPageView";
            ViewModelType = typeof(PropertyEditorPageViewModel);
        }

        protected override void BindViewModel()
        {
            // The inner view gets the page's PropertiesViewModel, not the page view model itself.
            _propertiesView.ViewModel = ((PropertyEditorPageViewModel)ViewModel).PropertiesViewModel;
        }

        protected override void UnbindViewModel()
        {
            _propertiesView.ViewModel = null;
        }
    }
}
