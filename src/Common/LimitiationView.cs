/*
 * Shows a product limitation's caption and HTML content, with a button bound to the manage-license
 * command of a LimitiationViewModel. Binding and unbinding follow the same pattern as
 * InformationView, but the button binding uses ForceExecuteOnFirstBind.
 */
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.Common
{
    /// <summary>   A view to display product limitations. </summary>
    public partial class LimitiationView : CscXtraView
    {
        #region .ctor

        public LimitiationView()
        {
            InitializeComponent();
            ViewModelType = typeof(LimitiationViewModel);
            // Lets HTML markup in the content label use images from this collection.
            _content.HtmlImages = UiGlobals.ImageStore32.ImageCollection;
        }

        #endregion

        #region Properties

        public LimitiationViewModel LimitiationViewModel => (LimitiationViewModel)ViewModel;

        #endregion

        #region Methods

        protected override void UnbindViewModel()
        {
            // Leaves no binding to the old view model before another bind.
            ControlBindings.Clear();
        }

        protected override void BindViewModel()
        {
            ControlBindings.AddOneWayBinding(_caption, x => x.Text, LimitiationViewModel, x => x.Caption);
            ControlBindings.AddOneWayBinding(_content, x => x.Text, LimitiationViewModel, x => x.Content);

            ControlBindings.AddCommandBinding(_manageLicense, LimitiationViewModel.ManageLicenseCommand, BindingOptions.ForceExecuteOnFirstBind);
        }

        #endregion
    }
}
