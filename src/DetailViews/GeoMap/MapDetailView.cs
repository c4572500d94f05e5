/*
 * Binds the view's one title text box to a MapDetailViewModel once a view model is attached, and
 * adds error display for that model. The designer part builds a table holding the text box, with
 * its layout and text taken from resources.
 */
using System.Windows.Forms;
using Csc.Views;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Layouts;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views.DetailViews.GeoMap
{
    /// <summary>
    /// Displays the map details.
    /// </summary>
    public partial class MapDetailView : DetailView
    {
        /// <summary>
        /// Create a new instance of the <see cref="MapDetailView"/> class.
        /// </summary>
        public MapDetailView()
        {
            InitializeComponent();
            ViewModelBinding += OnViewModelBinding;
        }

        private void OnViewModelBinding(object sender, System.EventArgs e)
        {
            MapDetailViewModel model = (MapDetailViewModel)ViewModel;

            // Writes the editor value to Title on each property change rather than on validation.
            ControlBindings.AddBinding<CscTextEdit, object, MapDetailViewModel, string>(_titleDetailedTextbox.TextEdit, x => x.EditValue, model, x => x.Title, updateMode: DataSourceUpdateMode.OnPropertyChanged);

            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = model });
        }
    }
}
