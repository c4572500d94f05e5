/*
 * Shows one event message handler inside a channel's ONVIF message settings. The constructor
 * builds the designer controls, declares EventDetailPageViewModel as the view model type and
 * prepares both lookups. When the base view raises ViewModelBinding, the controls are bound to
 * that view model, field captions are recorded, and an error manager is attached.
 */
using System;
using System.Windows.Forms;
using Garvanex.Shell.Properties;
using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    /// <summary>
    /// Event detail page view.
    /// </summary>
    public partial class EventDetailPageView : DetailPageView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="EventDetailPageView"/> class.
        /// </summary>
        public EventDetailPageView()
        {
            InitializeComponent();
            // OnViewModelBinding casts ViewModel to this type, so the two must match.
            ViewModelType = typeof(EventDetailPageViewModel);
            ViewModelBinding += OnViewModelBinding;

            // Must follow InitializeComponent, which creates _type.
            LookupHelpers.DefaultUi(_type.Properties);
            Ui.AllowHtmlDraw(_type.Properties, UiGlobals.ImageStore16.ImageCollection);
            _type.HandleNotInList = true;

            LookupHelpers.DefaultUi(_messageSource.Properties);
            Ui.AllowHtmlDraw(_messageSource.Properties, UiGlobals.ImageStore16.ImageCollection);
            _messageSource.HandleNotInList = true;
        }

        /// <summary>
        /// Invoked when binding the view model.
        /// </summary>
        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var vm = (EventDetailPageViewModel)ViewModel;
            // Type and MessageSource are bound one way, so they are displayed but never written
            // back; the designer also makes both lookups read-only.
            ControlBindings.AddOneWayBinding(_type, x => x.EditValue, vm, x => x.Type);
            ControlBindings.AddOneWayBinding(_messageSource, x => x.EditValue, vm, x => x.MessageSource);
            ControlBindings.AddBinding(_title.Edit, x => x.EditValue, vm, x => x.Title);
            ControlBindings.AddBinding(_isEnabled.Edit, x => x.EditValue, vm, x => x.IsEnabled);
            ControlBindings.AddBinding(_id.Edit, x => x.EditValue, vm, x => x.Id);
            // These map property names to on-screen captions; MessageSource and IsEnabled get no
            // entry.
            vm.FieldNames[nameof(vm.Type)] = _typeWrapper.Caption;
            vm.FieldNames[nameof(vm.Title)] = _title.Caption;
            vm.FieldNames[nameof(vm.Id)] = _id.Caption;
            // Registered after every binding exists, with the view model as its data source.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }
    }
}
