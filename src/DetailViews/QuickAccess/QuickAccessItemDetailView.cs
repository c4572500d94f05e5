/*
 * Binds the quick-access detail controls to a QuickAccessItemDetailViewModel once one is attached:
 * the icon box shows the resource, its button runs the selection command, the text box edits the
 * identifier, and an error manager shows validation errors.
 */
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Helpers;

namespace Garvanex.Shell.Views.DetailViews.QuickAccess
{
    public partial class QuickAccessItemDetailView : Csc.Views.DetailView
    {
        #region Constructors

        public QuickAccessItemDetailView()
        {
            InitializeComponent();
            // Binding waits for this event because QuickAccessItemView sets ViewModel in an object
            // initializer, which runs after this constructor.
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, System.EventArgs e)
        {
            var vm = (QuickAccessItemDetailViewModel)ViewModel;
            ControlBindings.BindResourceId(_resourceId.CscIconTextEditButton.IconTextEdit, vm, x => x.ResourceId);
            ControlBindings.AddCommandBinding(_resourceId.CscIconTextEditButton.SimpleButton, vm, x => x.SelectResourceCommand, BindingOptions.UpdateEnabled, BindingOptions.UpdateVisible);

            ControlBindings.AddBinding(_quickAccessId.TextEdit, x => x.EditValue, vm, x => x.QuickAccessId);

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });

            // Maps each validated property name to its visible caption, using the same names the
            // validation rules target.
            vm.FieldNames["ResourceId"] = _resourceId.Caption;
            vm.FieldNames["QuickAccessId"] = _quickAccessId.Caption;
        }
        #endregion
    }
}
