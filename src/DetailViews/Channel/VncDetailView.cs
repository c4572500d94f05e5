/*
 * Connects the VNC detail view's crop editors to their view model. Once the view model is
 * attached, the handler binds the X, Y, Width and Height text edits two-way to its properties. It
 * then registers an error manager and stores each field's label text in the view model's
 * FieldNames.
 */
namespace Garvanex.Shell.Views.DetailViews.Channel
{
    using Garvanex.Controls.Helpers;

    using Csc.Infrastructure.Bindings;
    using Csc.Views;

    using DevExpress.XtraEditors;
    using Garvanex.Controls.UserControls;
    using Garvanex.Shell.ViewModels;

    /// <summary>
    /// Represents the detail view for the VNC channel.
    /// </summary>
    public partial class VncDetailView : DetailView
    {
        /// <summary>
        /// Initializes a new instance of the VncDetailView class.
        /// </summary>
        public VncDetailView()
        {
            this.InitializeComponent();
            // Subscribed after InitializeComponent, because the handler uses the controls it
            // creates.
            this.ViewModelBinding += this.OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, System.EventArgs e)
        {
            var viewModel = (VncDetailViewModel)this.ViewModel;
            // Two-way binding: an edited value flows to the view model's X, and changes to X flow
            // back to the editor.
            this.ControlBindings.AddBinding(this._x, x => x.EditValue, viewModel, x => x.X);
            this.ControlBindings.AddBinding(this._y, x => x.EditValue, viewModel, x => x.Y);
            this.ControlBindings.AddBinding(this._width, x => x.EditValue, viewModel, x => x.Width);
            this.ControlBindings.AddBinding(this._height, x => x.EditValue, viewModel, x => x.Height);
            
            this.ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = this.ViewModel });
            // These editors have separate label controls, so each caption is taken from the
            // label's Text.
            viewModel.FieldNames[nameof(VncDetailViewModel.X)] = this._xCaption.Text;
            viewModel.FieldNames[nameof(VncDetailViewModel.Y)] = this._yCaption.Text;
            viewModel.FieldNames[nameof(VncDetailViewModel.Width)] = this._widthCaption.Text;
            viewModel.FieldNames[nameof(VncDetailViewModel.Height)] = this._heightCaption.Text;
        }
    }
}
