/*
 * Hosts an MQTT client in the object view. The constructor registers a Details page whose view
 * wraps a MqttClientDetailView bound to the page's view model, built by MqttClientDetailViewModel,
 * and then sets MqttClientViewModel, which registers that same page type.
 */
using CentralServer;

using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Csc.Views;


using System.Windows.Forms;

using Garvanex.Controls.Controls;

using Garvanex.Shell.Views.Common;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.MqttClient
{
    public class MqttClientView : CsObjectView
    {
        private System.ComponentModel.IContainer components = null;

        public MqttClientView()
        {
            InitializeComponent();

            ViewInfos.Add(PageViewType.Details, new ViewInfo
            {
                Text = Properties.Resources.Caption_Details,
                Image = ImageHelper.GetImage16(ImageType.MqttClient),
                ViewGenerator = (vm) =>
                {
                    var wrap = new ViewWrapper();
                    // The view model handed in by the page framework is assigned here, which is
                    // what lets the detail view bind to it.
                    wrap.View = new MqttClientDetailView()
                    {
                        Margin = new Padding(0),
                        
                        ViewModel = vm
                    };
                    wrap.Caption = Properties.Resources.Caption_Details;
                    return wrap;
                },
                ViewModelGenerator = () => new MqttClientDetailViewModel(),
            });
            ViewModel = new MqttClientViewModel();
        }

        protected override void Dispose(bool disposing)
        {
            // InitializeComponent here never assigns components, so it stays null and only the
            // base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Name = "GlobalEventView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
