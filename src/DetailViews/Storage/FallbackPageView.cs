/*
 * Hosts the fallback storage timeout editor and ties it to FallbackPageViewModel: BindViewModel
 * registers error display and a binding on the timeout box, and UnbindViewModel clears everything
 * registered.
 */
using System.Linq.Expressions;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure.Bindings;

namespace Garvanex.Shell.Views.DetailViews.Storage
{
    public partial class FallbackPageView : CscXtraView
    {
        public FallbackPageView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Casts the base ViewModel, so an InvalidCastException is thrown if a different view model
        /// type is attached.
        /// </summary>
        public FallbackPageViewModel FallbackPageViewModel => (FallbackPageViewModel)ViewModel;
       

        #region Binding

        protected override void BindViewModel()
        {
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
            ControlBindings.Register(new ValidationErrorUiInformer(this) { DataSource = ViewModel });            
            // OnPropertyChanged pushes each edit into the view model at once, so the range rule
            // sees the value while the user types.
            ControlBindings.AddBinding(_fallbackActivationTimeout, x => x.EditValue, FallbackPageViewModel, x => x.FallbackStorageActivationTimeout, updateMode: DataSourceUpdateMode.OnPropertyChanged);
            // Maps the property name to the label's displayed text for use wherever FieldNames is
            // read.
            FallbackPageViewModel.FieldNames["FallbackStorageActivationTimeout"] = _fallbackActivationTimeoutLabel.Text;
        }

        protected override void UnbindViewModel()
        {
            ControlBindings.Clear();
        }

        #endregion
    }
}
