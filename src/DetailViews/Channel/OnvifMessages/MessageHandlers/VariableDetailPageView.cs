/*
 * Shows and edits a variable message handler's type and title. The constructor builds the designer
 * controls, sets the view model type and prepares the type lookup. When binding runs, both fields
 * are bound two way, their captions are recorded and an error manager is attached.
 */
using System;
using System.Windows.Forms;
using Garvanex.Shell.Properties;
using Garvanex.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Validation;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.Channel.OnvifMessages.MessageHandlers
{
    /// <summary>
    /// Variable detail page view.
    /// </summary>
    public partial class VariableDetailPageView : DetailPageView
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="VariableDetailPageView"/> class.
        /// </summary>
        public VariableDetailPageView()
        {
            InitializeComponent();
            // The cast in OnViewModelBinding depends on this type.
            ViewModelType = typeof(VariableDetailPageViewModel);
            ViewModelBinding += OnViewModelBinding;

            // Must follow InitializeComponent, which creates _type.
            LookupHelpers.DefaultUi(_type.Properties);
            Ui.AllowHtmlDraw(_type.Properties, UiGlobals.ImageStore16.ImageCollection);
            _type.HandleNotInList = true;
        }

        /// <summary>
        /// Invoked when binding the view model.
        /// </summary>
        private void OnViewModelBinding(object sender, EventArgs e)
        {
            var vm = (VariableDetailPageViewModel)ViewModel;
            // Unlike the event page, Type is bound two way here.
            ControlBindings.AddBinding(_type, x => x.EditValue, vm, x => x.Type);
            ControlBindings.AddBinding(_title.Edit, x => x.EditValue, vm, x => x.Title);
            // These map property names to the captions shown on screen.
            vm.FieldNames[nameof(vm.Type)] = _typeWrapper.Caption;
            vm.FieldNames[nameof(vm.Title)] = _title.Caption;
            // Registered last, once both bindings exist.
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
        }
    }
}
