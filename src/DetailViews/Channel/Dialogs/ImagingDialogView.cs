/*
 * Opens a dialog that shows a live video preview of a device channel next to an editor for its
 * imaging settings, and reads and writes those settings on the device through its server.
 * ShowImagingProperties builds everything: it starts the video connection, creates the view
 * models, fetches the current configuration when the dialog loads, and gives the imaging view
 * model Apply and Reset commands that send SetImagingConfiguration requests. The load handler and
 * both commands share captured locals (the first and latest configurations, the options and a busy
 * flag), and the command predicates read those same locals. Once ShowDialogView returns, the token
 * passed to every server call is cancelled, and the video source and token source are disposed.
 */
using Garvanex.Controls.UserControls;
using System;
using System.Threading;
using System.Windows.Forms;
using CentralServer;
using Clt;
using Garvanex.Controls;
using Garvanex.Controls.Controls;
using Garvanex.Controls.Helpers;
using Garvanex.Controls.Helpers.StyleControllers;
using Garvanex.Controls.Layouts;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Logging;
using Csc.Infrastructure.Utililities;
using Csc.Resources;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Helpers.Rendering;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.Channel.Editors;
using Csc.Views.PropertiesView;
using VMSManagedDevices.Serialization.Data;
using Utils = Garvanex.Shell.Views.Common.Utils;

namespace Garvanex.Shell.Views.DetailViews.Channel.Dialogs
{
    /// <summary>
    /// ImagingDialogView
    /// </summary>
    public class ImagingDialogView : CscXtraView, IDialogView
    {

        #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="ImagingDialogView"/> class.
        /// </summary>
        public ImagingDialogView()
        {
            // This call is required by the Windows Form Designer.
            this.InitializeComponent();

            // Declares the view model type this view works with; the binding handler below casts
            // ViewModel to it.
            this.ViewModelType = typeof(ImagingDialogViewModel);

            // Bindings are made and removed on the base view's view-model events, not in the
            // constructor, because the view model is assigned only after construction, in the
            // object initializer in ShowImagingProperties.
            this.ViewModelBinding += new EventHandler(this.VideoView_ViewModelBinding);
            this.ViewModelUnbinding += new EventHandler(this.VideoView_ViewModelUnbinding);

        }
        #endregion Constructors

        #region Properties

        /// <summary>
        /// Gets the <see cref="IDialogViewModel"/>.
        /// </summary>
        /// <value>The <see cref="IDialogViewModel"/>.</value>
        IDialogViewModel IDialogView.DialogViewModel
        {
            get
            {
                // A plain cast: a bound view model that does not implement IDialogViewModel throws
                // here, and a null ViewModel yields null.
                return (IDialogViewModel)this.ViewModel;
            }
        }

        /// <summary>
        /// Both AcceptButton and CancelButton return null, so this view offers the dialog host no
        /// default buttons; OK works only through the command binding on _ok.
        /// </summary>
        IButtonControl IDialogView.AcceptButton
        {
            get
            {
                return null;
            }
        }

        IButtonControl IDialogView.CancelButton
        {
            get
            {
                return null;
            }
        }

        #endregion Properties

        /// <summary>
        /// Builds the view models and dialog for one channel, wires the server round trips, shows
        /// the dialog and cancels outstanding work once ShowDialogView returns.
        /// </summary>
        public static void ShowImagingProperties(DeviceChannel channel)
        {
            // When the renderer check fails, nothing is created or shown.
            if (!Utils.ValidateVideoRenderer())
                return;

            using (VideoSource videoSource = new VideoSource())
            using (CancellationTokenSource cancellationTokenSource = new CancellationTokenSource())
            {
                ConnectionArgs connectionArgs = Globals.CurrentSession.Connection.GetConnectionArgs();

                // ConnectAsync is not awaited, so the stream connects while the dialog is still
                // being built.
                videoSource.ConnectAsync(channel.Id, SubstreamMode.PrimaryStream, connectionArgs);
                VideoViewModel videoViewModel = new VideoViewModel(videoSource, channel);
                ImagingViewModel imagingViewModel = new ImagingViewModel();
                // Empty configuration and options give the editor initial content until the
                // device's real settings arrive in the Load handler.
                imagingViewModel.Load(configuration: new ImagingConfiguration(), options: new ImagingConfigurationOptions());

                ImagingDialogView imagingDialogView = new ImagingDialogView()
                {
                    ViewModel = new ImagingDialogViewModel(videoViewModel, imagingViewModel)
                    {
                        Caption = string.Format(Properties.Resources.ImagingDialogView_Caption, channel.Id.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter)),
                    }
                };

                CancellationToken cancellationToken = cancellationTokenSource.Token;
                // firstImagingSettings is the configuration read at load and the target of Reset;
                // lastImagingSettings is the latest one returned by the device;
                // imagingSettingsOptions stays null until a response arrives, which keeps Apply
                // disabled; executingApply marks a request in flight.
                ImagingConfiguration firstImagingSettings = null;
                ImagingConfiguration lastImagingSettings = null;
                ImagingConfigurationOptions imagingSettingsOptions = null;
                bool executingApply = false;
                // Used only by the Reset predicate to decide whether the device's settings still
                // match the ones read at load.
                var configComparer = EqualityComparer.Default.GetComparer<ImagingConfiguration>();

                // An async lambda on an event, so nothing awaits it; every exception, cancellation
                // included, is swallowed and the editor keeps its placeholder values.
                imagingDialogView.Load += async (sender, e) =>
                {
                    // Get device channel properties
                    try
                    {
                        string commandJson = new DeviceCommandRequest()
                        {
                            DeviceCommand = DeviceCommand.GetImagingConfiguration
                        }.Serialize();

                        string responseJson = null;

                        // responseJson is set through the out parameter inside the lambda and read
                        // only after the await completes.
                        await ServerHelpers.ExecuteAsync(
                            channel.ServerId,
                            x => x.ExecuteDeviceChannelCommand(channel.Id, commandJson, out responseJson),
                            cancellationToken);

                        // The response is used only when it reports the same command that was
                        // sent; any other answer is ignored.
                        if (DeviceCommandResponse.ParseDeviceCommand(responseJson) == DeviceCommand.GetImagingConfiguration)
                        {
                            DeviceCommandResponse.GetImagingConfigurationResponse imagingConfigurationResponse = DeviceCommandResponse.ParseResponse<DeviceCommandResponse.GetImagingConfigurationResponse>(responseJson);

                            // If the parsed response is null, the settings and options both become
                            // null, which leaves Apply and Reset disabled.
                            ImagingConfiguration imagingSettings = imagingConfigurationResponse?.ImagingConfiguration;

                            firstImagingSettings = imagingSettings;
                            lastImagingSettings = imagingSettings;

                            imagingSettingsOptions = imagingConfigurationResponse?.ImagingConfigurationOptions;
                            imagingViewModel.Load(imagingSettings, imagingSettingsOptions);
                        }
                    }
                    catch (OperationCanceledException)
                    {
                    }
                    catch (Exception ex)
                    {
                        // Ignore
                    }
                };

                // Enabled only when no request is running and options have been received from the
                // device.
                imagingViewModel.ApplyCommand = new HardCommand(async () =>
                {
                    try
                    {
                        // Setting the flag first makes both command predicates return false until
                        // the finally block clears it.
                        executingApply = true;
                        imagingViewModel.Update();

                        ImagingConfiguration imagingSettings = new ImagingConfiguration();
                        // Writes the edited values into a fresh configuration object, using the
                        // options last received from the device.
                        imagingViewModel.Save(imagingSettings, imagingSettingsOptions);

                        string commandJson = new DeviceCommandRequest()
                        {
                            DeviceCommand = DeviceCommand.SetImagingConfiguration,
                            Request = new DeviceCommandRequest.SetImagingConfigurationRequest()
                            {
                                ImagingConfiguration = imagingSettings
                            }
                        }.Serialize();

                        string responseJson = null;

                        await ServerHelpers.ExecuteAsync(
                            channel.ServerId,
                            x => x.ExecuteDeviceChannelCommand(channel.Id, commandJson, out responseJson),
                            cancellationToken);

                        if (DeviceCommandResponse.ParseDeviceCommand(responseJson) == DeviceCommand.SetImagingConfiguration)
                        {
                            DeviceCommandResponse.SetImagingConfigurationResponse imagingConfigurationResponse = DeviceCommandResponse.ParseResponse<DeviceCommandResponse.SetImagingConfigurationResponse>(responseJson);

                            var lastFimagingSettings = imagingConfigurationResponse?.ImagingConfiguration;
                            // The device's answer, not the values that were sent, becomes the
                            // latest configuration that the Reset predicate compares against the
                            // first.
                            lastImagingSettings = lastFimagingSettings;

                            imagingSettingsOptions = imagingConfigurationResponse?.ImagingConfigurationOptions;
                            // Reloads the editor from the device's answer, so values the device
                            // altered or rejected appear as the device reports them.
                            imagingViewModel.Load(lastFimagingSettings, imagingSettingsOptions);
                        }
                    }
                    catch (OperationCanceledException)
                    {
                    }
                    catch (Exception ex)
                    {
                        // Unlike the Load handler, Apply shows failures to the user; cancellation
                        // after the dialog closes stays silent.
                        DialogUtils.ShowError(ex.Message);
                    }
                    finally
                    {
                        // Runs on success, failure and cancellation, so the commands never stay
                        // blocked after a failed request.
                        executingApply = false;
                        imagingViewModel.Update();
                    }
                }, () => !executingApply && imagingSettingsOptions != null);

                // Sends the configuration read at load back to the device. Enabled only when idle,
                // the first configuration is known and the comparer says the latest differs from
                // it. For example, right after load first and last are the same object, so Reset
                // stays disabled until an Apply returns different settings.
                imagingViewModel.ResetCommand = new HardCommand(async () =>
                {
                    try
                    {
                        executingApply = true;
                        imagingViewModel.Update();

                        string commandJson = new DeviceCommandRequest()
                        {
                            DeviceCommand = DeviceCommand.SetImagingConfiguration,
                            Request = new DeviceCommandRequest.SetImagingConfigurationRequest()
                            {
                                ImagingConfiguration = firstImagingSettings
                            }
                        }.Serialize();

                        string responseJson = null;

                        await ServerHelpers.ExecuteAsync(
                            channel.ServerId,
                            x => x.ExecuteDeviceChannelCommand(channel.Id, commandJson, out responseJson),
                            cancellationToken);

                        if (DeviceCommandResponse.ParseDeviceCommand(responseJson) == DeviceCommand.SetImagingConfiguration)
                        {
                            DeviceCommandResponse.SetImagingConfigurationResponse imagingConfigurationResponse = DeviceCommandResponse.ParseResponse<DeviceCommandResponse.SetImagingConfigurationResponse>(responseJson);

                            var lastFimagingSettings = imagingConfigurationResponse?.ImagingConfiguration;
                            // Resetting updates the latest configuration too, so once the device
                            // reports the original values again the Reset predicate turns false.
                            lastImagingSettings = lastFimagingSettings;

                            imagingSettingsOptions = imagingConfigurationResponse?.ImagingConfigurationOptions;
                            imagingViewModel.Load(lastFimagingSettings, imagingSettingsOptions);
                        }
                    }
                    catch (OperationCanceledException)
                    {
                    }
                    catch (Exception ex)
                    {
                        DialogUtils.ShowError(ex.Message);
                    }
                    finally
                    {
                        executingApply = false;
                        imagingViewModel.Update();
                    }
                }, () => !executingApply && firstImagingSettings != null && !configComparer.Compare(firstImagingSettings, lastImagingSettings) && firstImagingSettings != null);

                // The Load handler and both commands run only while this dialog is shown.
                DialogUtils.ShowDialogView(imagingDialogView);

                // Cancels the token given to every ExecuteAsync call above, so requests still
                // pending when the dialog closes end through the OperationCanceledException
                // branches.
                cancellationTokenSource.Cancel();
            }
        }

        #region Event Handlers

        /// <summary>
        /// Connects header, video view, properties view and the three buttons to the dialog view
        /// model and its nested imaging view model.
        /// </summary>
        private void VideoView_ViewModelBinding(object sender, EventArgs e)
        {
            ImagingDialogViewModel viewModel = (ImagingDialogViewModel)this.ViewModel;

            // The header text follows Caption, which ShowImagingProperties fills from the resource
            // string and the channel's display name.
            this.ControlBindings.AddBinding(_header, x => x.Text, viewModel, x => x.Caption, dataSourceUpdateMode: DataSourceUpdateMode.OnPropertyChanged);
            this.ControlBindings.AddBinding(_videoView, x => x.ViewModel, viewModel, x => x.VideoViewModel);
            this.ControlBindings.AddBinding(_propertiesView, x => x.ViewModel, viewModel, x => x.ImagingViewModel);
            this.ControlBindings.AddCommandBinding(_ok, viewModel, x => x.OkCommand);
            // Apply and Reset bind to commands on the nested ImagingViewModel;
            // ShowImagingProperties assigns both commands before showing the dialog.
            this.ControlBindings.AddCommandBinding(_apply, viewModel.ImagingViewModel, x => x.ApplyCommand);
            this.ControlBindings.AddCommandBinding(_reset, viewModel.ImagingViewModel, x => x.ResetCommand);
        }

        private void VideoView_ViewModelUnbinding(object sender, EventArgs e)
        {
            // Removes every binding added in the binding handler.
            this.ControlBindings.Clear();
        }
        
        #endregion Event Handlers

        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only on an explicit Dispose, then lets
            // the base class release the rest.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer Initialization

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImagingDialogView));
            this.garvanexViewFooterControl1 = new CscViewFooterControl();
            this.RightCommandPanel = new CscFlowLayoutPanel();
            this._ok = new CscSimpleButton();
            this._apply = new Garvanex.Controls.Controls.CscSimpleButton();
            this._reset = new Garvanex.Controls.Controls.CscSimpleButton();
            this._header = new CscViewHeaderControl();
            this.garvanexSplitContainer1 = new Garvanex.Controls.Controls.CscSplitContainer();
            this._videoView = new Garvanex.Shell.Views.Common.VideoView();
            this._propertiesView = new Csc.Views.PropertiesView.PropertiesView();
            this.garvanexViewFooterControl1.Panel.SuspendLayout();
            this.garvanexViewFooterControl1.SuspendLayout();
            this.RightCommandPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garvanexSplitContainer1)).BeginInit();
            this.garvanexSplitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // garvanexViewFooterControl1
            // 
            resources.ApplyResources(this.garvanexViewFooterControl1, "garvanexViewFooterControl1");
            this.garvanexViewFooterControl1.Name = "garvanexViewFooterControl1";
            // 
            // garvanexViewFooterControl1.Panel
            // 
            resources.ApplyResources(this.garvanexViewFooterControl1.Panel, "garvanexViewFooterControl1.Panel");
            this.garvanexViewFooterControl1.Panel.BackColor = System.Drawing.Color.WhiteSmoke;
            this.garvanexViewFooterControl1.Panel.Controls.Add(this.RightCommandPanel);
            this.garvanexViewFooterControl1.Panel.Name = "Panel";
            // 
            // RightCommandPanel
            // 
            resources.ApplyResources(this.RightCommandPanel, "RightCommandPanel");
            this.RightCommandPanel.Controls.Add(this._ok);
            this.RightCommandPanel.Controls.Add(this._apply);
            this.RightCommandPanel.Controls.Add(this._reset);
            this.RightCommandPanel.CscControlProperties.ControlStyle = ControlStyleKind.None;
            this.RightCommandPanel.Name = "RightCommandPanel";
            // 
            // _ok
            // 
            resources.ApplyResources(this._ok, "_ok");
            this._ok.CscControlProperties.ControlStyle = ControlStyleKind.ScButton;
            this._ok.CscControlProperties.UiStyleConrtollerStyle = Style.Transparent;
            this._ok.Name = "_ok";
            this._ok.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _apply
            // 
            resources.ApplyResources(this._apply, "_apply");
            this._apply.CscControlProperties.ControlStyle = ControlStyleKind.ScButton;
            this._apply.CscControlProperties.UiStyleConrtollerStyle = Style.Transparent;
            this._apply.Name = "_apply";
            this._apply.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _reset
            // 
            resources.ApplyResources(this._reset, "_reset");
            this._reset.CscControlProperties.ControlStyle = ControlStyleKind.ScButton;
            this._reset.CscControlProperties.UiStyleConrtollerStyle = Style.Transparent;
            this._reset.Name = "_reset";
            this._reset.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            // 
            // _header
            // 
            resources.ApplyResources(this._header, "_header");
            // 
            // _header.Panel
            // 
            resources.ApplyResources(this._header.ControlPanel, "_header.Panel");
            this._header.ControlPanel.Name = "Panel";
            this._header.DrawLine = true;
            this._header.HeaderMode = Garvanex.Controls.UserControls.CscViewHeaderControl.ViewHeaderControlMode.Form;
            this._header.IsFormHeader = true;
            this._header.Name = "_header";
            // 
            // garvanexSplitContainer1
            // 
            resources.ApplyResources(this.garvanexSplitContainer1, "garvanexSplitContainer1");
            this.garvanexSplitContainer1.FixedPanel = DevExpress.XtraEditors.SplitFixedPanel.Panel2;
            this.garvanexSplitContainer1.Name = "garvanexSplitContainer1";
            // 
            // garvanexSplitContainer1.Panel1
            // 
            this.garvanexSplitContainer1.Panel1.Controls.Add(this._videoView);
            // 
            // garvanexSplitContainer1.Panel2
            // 
            this.garvanexSplitContainer1.Panel2.Controls.Add(this._propertiesView);
            this.garvanexSplitContainer1.SplitterPosition = 400;
            // 
            // _videoView
            // 
            resources.ApplyResources(this._videoView, "_videoView");
            this._videoView.Name = "_videoView";
            // 
            // _propertiesView
            // 
            resources.ApplyResources(this._propertiesView, "_propertiesView");
            this._propertiesView.IsCommandPanelVisible = false;
            this._propertiesView.IsHeaderVisible = false;
            this._propertiesView.Name = "_propertiesView";
            // 
            // ImagingDialogView
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.garvanexSplitContainer1);
            this.Controls.Add(this._header);
            this.Controls.Add(this.garvanexViewFooterControl1);
            this.Name = "ImagingDialogView";
            this.garvanexViewFooterControl1.Panel.ResumeLayout(false);
            this.garvanexViewFooterControl1.Panel.PerformLayout();
            this.garvanexViewFooterControl1.ResumeLayout(false);
            this.garvanexViewFooterControl1.PerformLayout();
            this.RightCommandPanel.ResumeLayout(false);
            this.RightCommandPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.garvanexSplitContainer1)).EndInit();
            this.garvanexSplitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        #endregion Component Designer generated code


        /// <summary>
        /// Designer container disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private CscViewFooterControl garvanexViewFooterControl1;
        /// <summary>
        /// The command panel and the three buttons are protected, so derived views can reach them.
        /// </summary>
        protected CscFlowLayoutPanel RightCommandPanel;
        protected CscSimpleButton _ok;
        private CscViewHeaderControl _header;
        /// <summary>
        /// Video preview sits in Panel1 and the properties editor in Panel2, the fixed panel, so
        /// resizing the dialog changes only the video area.
        /// </summary>
        private CscSplitContainer garvanexSplitContainer1;
        private VideoView _videoView;
        private PropertiesView _propertiesView;
        protected CscSimpleButton _apply;
        protected CscSimpleButton _reset;

    }
}
