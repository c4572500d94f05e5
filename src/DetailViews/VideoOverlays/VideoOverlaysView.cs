/*
 * Detail page that shows a header and a hyperlink-styled button which opens the video overlay
 * configuration. Controls are built at construction, and bindings to VideoOverlaysViewModel are
 * made when the view model is bound: the header follows Title, property errors are displayed, and
 * the button runs the view model's command.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Csc.Infrastructure.Bindings.Commands;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.DetailViews.Channel;

namespace Garvanex.Shell.Views.DetailViews.VideoOverlays
{
    public class VideoOverlaysView : DetailPageView
    {
        private IContainer components;

        private CscScrollableControl _container;

        private CscTableLayoutPanel _table;

        private CscSimpleButton _overlayConfiguration;

        public VideoOverlaysView()
        {
            InitializeComponent();

            // Tells the page which view model type to bind; the binding handler below relies on
            // it.
            ViewModelType = typeof(VideoOverlaysViewModel);
            ViewModelBinding += DataSourceConfigurationView_ViewModelBinding;
        }

        /// <summary>
        /// Runs when the view model is bound and assumes it is a VideoOverlaysViewModel, since the
        /// cast throws otherwise.
        /// </summary>
        private void DataSourceConfigurationView_ViewModelBinding(object sender, EventArgs e)
        {
            var viewModel = (VideoOverlaysViewModel)ViewModel;

            ControlBindings.AddOneWayBinding(Header, x => x.Text, viewModel, x => x.Title);
            ControlBindings.Register(new DxPropertyErrorManager(this) { DataSource = ViewModel });
            // A click on the button executes ShowVideoOverlayViewCommand.
            ControlBindings.AddCommandBinding(_overlayConfiguration, viewModel.ShowVideoOverlayViewCommand, BindingOptions.ExecuteOnClick);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a top-docked scrollable container holding a table whose first cell is the
        /// hyperlink button.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new ComponentResourceManager(typeof(VideoOverlaysView));
            _container = new CscScrollableControl();
            _table = new CscTableLayoutPanel();
            _overlayConfiguration = new CscSimpleButton();
            _container.SuspendLayout();
            _table.SuspendLayout();
            SuspendLayout();
            resources.ApplyResources(Header, "Header");
            _container.Control = _table;
            _container.ControlDockStyle = DockStyle.Top;
            _container.Panel.Controls.Add(_table);
            resources.ApplyResources(_container, "_container");
            _container.Name = "_container";
            _container.TabStop = false;
            resources.ApplyResources(_table, "_table");
            _table.Controls.Add(_overlayConfiguration, 0, 0);
            _table.Name = "_table";
            resources.ApplyResources(_overlayConfiguration, "_overlayConfiguration");
            _overlayConfiguration.CscControlProperties.ControlStyle = ControlStyleKind.Hyperlink;
            _overlayConfiguration.CscControlProperties.UiStyleConrtollerStyle = Style.HyperlinkButton;
            _overlayConfiguration.Name = "_overlayConfiguration";
            resources.ApplyResources(this, "$this");
            Controls.Add(_container);
            Name = "VideoOverlaysView";
            Controls.SetChildIndex(Header, 0);
            Controls.SetChildIndex(_container, 0);
            _container.ResumeLayout(false);
            _container.PerformLayout();
            _table.ResumeLayout(false);
            _table.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
