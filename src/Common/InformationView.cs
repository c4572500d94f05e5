/*
 * Shows a caption, HTML content and two buttons that hide or show license-restricted features,
 * backed by an InformationViewModel. The constructor sets the view model type, BindViewModel ties
 * the labels one-way to the view model and the buttons to its commands, and UnbindViewModel clears
 * every binding.
 */
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Csc.Infrastructure.Bindings.Commands;

namespace Garvanex.Shell.Views.Common
{
    public partial class InformationView : CscXtraView
    {
        #region .ctor

        public InformationView()
        {
            InitializeComponent();
            ViewModelType = typeof(InformationViewModel);
            // The content label allows HTML strings, so its markup can draw images from this
            // collection.
            _content.HtmlImages = UiGlobals.ImageStore32.ImageCollection;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Throws an invalid cast if ViewModel holds another type.
        /// </summary>
        public InformationViewModel InformationViewModel => (InformationViewModel)ViewModel;

        #endregion

        #region Methods

        protected override void UnbindViewModel()
        {
            ControlBindings.Clear();
        }

        protected override void BindViewModel()
        {
            ControlBindings.AddOneWayBinding(_caption, x => x.Text, InformationViewModel, x => x.Caption);
            ControlBindings.AddOneWayBinding(_content, x => x.Text, InformationViewModel, x => x.Content, x => x);

            ControlBindings.AddCommandBinding(_hideRestrictedFeatures, InformationViewModel.HideRestrictedFeaturesCommand,
                BindingOptions.ExecuteOnAnyEvent);

            ControlBindings.AddCommandBinding(_showRestrictedFeatures, InformationViewModel.ShowRestrictedFeaturesCommand,
                BindingOptions.ExecuteOnAnyEvent);
        }

        #endregion
    }
}
