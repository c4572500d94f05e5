/*
 * Shows one centered label that fills the view; construction only runs the designer setup.
 */
using Garvanex.Controls.Controls;

namespace Garvanex.Shell.Views.MainView
{
    public partial class BannerView : CscXtraView
    {
        public BannerView()
        {
            InitializeComponent();
        }
    }
}
