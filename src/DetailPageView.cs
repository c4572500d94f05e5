/*
 * A user control that shows a form-style header docked at its top. The header starts visible and
 * can be shown or hidden through IsHeaderVisible. The control clears its control bindings whenever
 * its view model is unbound.
 */
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Shell.Views.MainView;
using Garvanex.Controls.UserControls;

namespace Garvanex.Shell.Views
{
    public partial class DetailPageView : CscXtraView
    {
        public DetailPageView()
        {
            InitializeComponent();
            ViewModelUnbound += DetailPageView_ViewModelUnbinding;
            Header.Visible = true;
        }

        [System.ComponentModel.DefaultValue(true)]
        public bool IsHeaderVisible
        {
            get { return Header.Visible; }
            set { Header.Visible = value; }
        }

        /// <summary>
        /// Handles ViewModelUnbound, so bindings made against the view model that was just unbound
        /// do not stay on the controls.
        /// </summary>
        private void DetailPageView_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            ControlBindings.Clear();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
