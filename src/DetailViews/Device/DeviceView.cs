using System.Windows.Forms;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Device
{
    /// <summary>
    /// Device detail view.
    /// </summary>
    public class DeviceView : CsObjectView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Initializes a new instance of the <see cref="DeviceView"/> class.
        /// </summary>
        public DeviceView()
        {
            InitializeComponent();

            // Only the Details page is given a view here. Its generator creates the
            // DeviceDetailViewModel that DeviceViewModel casts to when it reads that page.
            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Resources.DeviceView_DeviceView_Details,
                Image = ImageHelper.GetImage16(ImageType.DeviceCamera),
                ViewGenerator = vm => new ViewWrapper { View = new DeviceDetailView { ViewModel = vm }, Caption = Resources.DeviceView_DeviceView_Details },
                ViewModelGenerator = () => new DeviceDetailViewModel()
            });

            // The view model is assigned after ViewInfos is filled, so the Details entry is
            // already present.
            ViewModel = new DeviceViewModel();
        }

        /// <summary>
        /// Releases the unmanaged resources used by the <see cref="T:System.Windows.Forms.Control" /> and optionally releases the managed resources.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // components can be null when the designer added no components.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceView));
            this.SuspendLayout();
            // 
            // DeviceView
            // 
            resources.ApplyResources(this, "$this");
            this.Name = "DeviceView";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
