using System.ComponentModel;
using System.Threading;
using CentralServer;
using Garvanex.Controls.Controls;
using Garvanex.Controls.UserControls;
using Csc.Infrastructure;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Helpers.Rendering;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.Channel.Dialogs
{
    public class PtzDialogView : CscXtraView, IDialogView
    {
        public PtzDialogView()
        {
            InitializeComponent();
            ViewModelType = typeof(PtzDialogViewModel);
            ViewModelBinding += VideoView_ViewModelBinding;
            ViewModelUnbinding += VideoView_ViewModelUnbinding;
        }

        IDialogViewModel IDialogView.DialogViewModel => (IDialogViewModel)ViewModel;
        System.Windows.Forms.IButtonControl IDialogView.AcceptButton => null;
        System.Windows.Forms.IButtonControl IDialogView.CancelButton => null;

        public static void ShowPtzProperties(DeviceChannel channel, CancellationToken cancellationToken)
        {
            if (!Utils.ValidateVideoRenderer())
                return;

            using (var videoSource = new VideoSource())
            {
                var connectionArgs = Globals.CurrentSession.Connection.GetConnectionArgs();
                videoSource.ConnectAsync(channel.Id, Clt.SubstreamMode.AlwaysSubstream, connectionArgs);
                var cameraViewModel = new VideoViewModel(videoSource, channel);
                var ptzConfigurationViewViewModel = new PtzConfigurationViewModel(channel, cancellationToken);
                var viewModel = new PtzDialogViewModel(cameraViewModel, ptzConfigurationViewViewModel)
                                {
                                    Caption =
                                        string.Format(Resources.PtzDialogView_Caption,
                                                      channel.Id.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter))
                                };

                DialogUtils.ShowDialogView(new PtzDialogView { ViewModel = viewModel });
            }
        }

        private void VideoView_ViewModelBinding(object sender, System.EventArgs e)
        {
            var viewModel = (PtzDialogViewModel)ViewModel;
            ControlBindings.AddBinding(_header, x => x.Text, viewModel, x => x.Caption);
            ControlBindings.AddBinding(_videoView, x => x.ViewModel, viewModel, x => x.VideoViewModel);
            ControlBindings.AddBinding(_ptzConfiguration, x => x.ViewModel, viewModel, x => x.PtzConfigurationViewModel);
            ControlBindings.AddCommandBinding(_ok, viewModel, x => x.OkCommand);
        }

        private void VideoView_ViewModelUnbinding(object sender, System.EventArgs e)
        {
            ControlBindings.Clear();
        }

        #region Component Designer generated code

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PtzDialogView));
            this.cscViewFooterControl1 = new Garvanex.Controls.UserControls.CscViewFooterControl();
            this.RightCommandPanel = new Garvanex.Controls.Layouts.CscFlowLayoutPanel();
            this._ok = new Garvanex.Controls.Controls.CscSimpleButton();
            this._apply = new Garvanex.Controls.Controls.CscSimpleButton();
            this._reset = new Garvanex.Controls.Controls.CscSimpleButton();
            this._header = new Garvanex.Controls.UserControls.CscViewHeaderControl();
            this.cscSplitContainer1 = new Garvanex.Controls.Controls.CscSplitContainer();
            this._videoView = new Garvanex.Shell.Views.Common.VideoView();
            this._ptzConfiguration = new Garvanex.Shell.Views.DetailViews.Channel.Dialogs.PtzConfigurationView();
            this.cscViewFooterControl1.Panel.SuspendLayout();
            this.cscViewFooterControl1.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cscSplitContainer1)).BeginInit();
            this.cscSplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cscViewFooterControl1
            // 
            resources.ApplyResources(this.cscViewFooterControl1, "cscViewFooterControl1");
            this.cscViewFooterControl1.Name = "cscViewFooterControl1";
            // 
            // cscViewFooterControl1.Panel
            // 
            resources.ApplyResources(this.cscViewFooterControl1.Panel, "cscViewFooterControl1.Panel");
            this.cscViewFooterControl1.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.cscViewFooterControl1.Panel.Controls.Add(this.RightCommandPanel);
            this.cscViewFooterControl1.Panel.Name = "Panel";
            // 
            // RightCommandPanel
            // 
            resources.ApplyResources(this.RightCommandPanel, "RightCommandPanel");
            this.RightCommandPanel.Controls.Add(this._ok);
            this.RightCommandPanel.Controls.Add(this._apply);
            this.RightCommandPanel.Controls.Add(this._reset);
            this.RightCommandPanel.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.RecordingPanel;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _ok
            // 
            resources.ApplyResources(this._ok, "_ok");
            this._ok.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormDialogButtonAffirmative;
            this._ok.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FormDialogButtonAffirmative;
            this._ok.Name = "_ok";
            this._ok.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _apply
            // 
            resources.ApplyResources(this._apply, "_apply");
            this._apply.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormDialogButtonAffirmative;
            this._apply.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FormDialogButtonAffirmative;
            this._apply.Name = "_apply";
            this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _reset
            // 
            resources.ApplyResources(this._reset, "_reset");
            this._reset.CscControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.FormDialogButtonAffirmative;
            this._reset.CscControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.FormDialogButtonAffirmative;
            this._reset.Name = "_reset";
            this._reset.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.ControlPanel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = new bool?(true);
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.SimpleHeader;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // cscSplitContainer1
            // 
            resources.ApplyResources(this.cscSplitContainer1, "cscSplitContainer1");
            this.cscSplitContainer1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.cscSplitContainer1.Name = "cscSplitContainer1";
            // 
            // cscSplitContainer1.Panel1
            // 
            this.cscSplitContainer1.Panel1.Controls.Add(this._videoView);
            // 
            // cscSplitContainer1.Panel2
            // 
            this.cscSplitContainer1.Panel2.Controls.Add(this._ptzConfiguration);
            this.cscSplitContainer1.SplitterPosition = 358;
            // 
            // _videoView
            // 
            resources.ApplyResources(this._videoView, "_videoView");
            this._videoView.Name = "_videoView";
            // 
            // _ptzConfiguration
            // 
            resources.ApplyResources(this._ptzConfiguration, "_ptzConfiguration");
            this._ptzConfiguration.Name = "_ptzConfiguration";
            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cscSplitContainer1);
            this.Controls.Add(this._header);
            this.Controls.Add(this.cscViewFooterControl1);
            this.Name = "PtzDialogView";
            this.cscViewFooterControl1.Panel.ResumeLayout(false);
            this.cscViewFooterControl1.Panel.PerformLayout();
            this.cscViewFooterControl1.ResumeLayout(false);
            this.cscViewFooterControl1.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cscSplitContainer1)).EndInit();
            this.cscSplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        protected CscSimpleButton _ok;
        protected CscSimpleButton _apply;
        protected CscSimpleButton _reset;

        private CscViewFooterControl cscViewFooterControl1;
        private CscViewHeaderControl _header;
        private CscSplitContainer cscSplitContainer1;
        private VideoView _videoView;
        private PtzConfigurationView _ptzConfiguration;
        protected Garvanex.Controls.Layouts.CscFlowLayoutPanel RightCommandPanel;
        // Required designer variable.
        private IContainer components;
        #endregion
    }
}
