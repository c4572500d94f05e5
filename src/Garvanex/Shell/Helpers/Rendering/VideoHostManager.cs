/*
 * Shows a VideoSource's channel in a WinForms control. Initialize, and each Created event from the
 * source, call SetChannel. SetChannel disposes the previous pipeline and builds a new one: a
 * resource manager, a window render bound to the control's handle with one viewport, and a channel
 * or custom viewport source linked to that viewport. The control's Resize events pass its client
 * size to the window render. The aspect ratio and low-resolution settings are stored, and applied
 * to each new pipeline as it is built.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using Csc.Data;
using Csc.Infrastructure.Utililities;
using Clt;
using VideoClient;
using ViewPortRendering;

namespace Garvanex.Shell.Helpers.Rendering
{
    public class VideoHostManager : IDisposable
    {
        private readonly Control _control;
        private ManagedViewPortRender _renderer;
        private ResourceManager _resourceManager;
        private readonly VideoSource _videoSource;
        private ViewPortSourceFactory _viewPortSourceFactory;
        private ViewPortSources _viewPortSources;
        private ViewPortWindowRender _viewPortWindowRender;
        private ViewPortSource _viewPortSource;
        private readonly IManagedViewPortNotificationHandler _managedViewPortNotificationHandler;
        private bool _maintainAspectRatio;

        /// <summary>
        /// Owns every object of the current pipeline, so SetChannel and Dispose can release them
        /// together.
        /// </summary>
        protected readonly DisposableCollection DisposableCollection = new DisposableCollection();
        private bool _useLowResolutionStream;

        public VideoHostManager(Control control, VideoSource source)
        {
            _control = control;
            _managedViewPortNotificationHandler = new ManagedViewPortNotificationHandler();
            _control.Resize += VideoTest_Resize;
            _videoSource = source;
            _videoSource.Created += _videoSource_Created;
        }

        public ViewPortSource ViewPortSource
        {
            get { return _viewPortSource; }
        }

        public void Initialize()
        {
            SetChannel(_videoSource.Channel);
        }

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Releases the pipeline and unhooks the events. The VideoSource itself is not disposed
        /// here.
        /// </summary>
        public void Dispose()
        {
            if (IsDisposed)
                return;

            IsDisposed = true;
            _control.Resize -= VideoTest_Resize;
            _videoSource.Created -= _videoSource_Created;
            DisposableCollection.Dispose();
        }

        private void _videoSource_Created(object sender, EventArgs e)
        {
            // Created can fire on a worker thread, such as the one ConnectAsync uses. The channel
            // is read there, and SetChannel runs on the control's thread through BeginInvoke.
            var channel = _videoSource.Channel;
            _control.BeginInvoke((Action) (() => SetChannel(channel)));
        }

        /// <summary>
        /// Probes whether a window render can be created, by building and disposing one. Any
        /// exception counts as false.
        /// </summary>
        public static bool CheckVideoRendererCreation()
        {
            try
            {
                using (var rm = new ResourceManager())
                {
                    using (new ViewPortSourceFactory(rm).CreateViewPortWindowRender())
                    {
                    }
                }
            }
            catch
            {
                return false;
            }

            return true;
        }

        protected void SetChannel(Channel channel)
        {
            // Disposes the previous pipeline first, so a second call never leaves two renders on
            // the same window.
            DisposableCollection.DisposeAndClear();

            // One viewport under key 1. The viewport source is later added under the same key,
            // which ties the two together.
            var windowViewPorts = new ViewPorts {{1, new ViewPort(new Rect(0, 0, 1, 1))}};
            _resourceManager = new ResourceManager();
            DisposableCollection.Add(_resourceManager);
            _viewPortSourceFactory = new ViewPortSourceFactory(_resourceManager);

            _viewPortWindowRender = _viewPortSourceFactory.CreateViewPortWindowRender();
            DisposableCollection.Add(_viewPortWindowRender);
            _viewPortWindowRender.Initialize(_control.Handle);
            _viewPortWindowRender.UpdateViewPorts(windowViewPorts);

            // With no channel, for example after a failed connect, a custom viewport is created
            // instead. Both paths also return the renderer through the out parameter.
            _viewPortSource = channel != null
                ? _viewPortSourceFactory.CreateChannelViewPort(null, channel,
                    _managedViewPortNotificationHandler, out _renderer)
                : ViewPortSourceFactory.CreateCustomViewPort(out _renderer);

            DisposableCollection.Add(_viewPortSource);
            DisposableCollection.Add(_renderer);
            _viewPortSource.SetMaintainAspectRatio(_maintainAspectRatio);
            // Only a true setting is applied here. A false setting sends nothing.
            if (_useLowResolutionStream)
                _videoSource.SetSubstreamMode(SubstreamMode.UseSubstream1);

            _viewPortSources = new ViewPortSources
            {
                {1, _viewPortSource}
            };
            _viewPortWindowRender.UpdateViewPortSources(_viewPortSources);

            // Hook for subclasses, called once the renderer exists and before the first resize.
            OnRendererCreated(_renderer, channel);

            // Sizes the new window render to the control right away, without waiting for a Resize
            // event.
            ProcessResize();
        }

        public bool MaintainAspectRatio
        {
            get { return _maintainAspectRatio; }
            set
            {
                _maintainAspectRatio = value;
                if (_viewPortSource != null)
                    _viewPortSource.SetMaintainAspectRatio(_maintainAspectRatio);
            }
        }

        public bool UseLowResolutionStream
        {
            get { return _useLowResolutionStream; }
            // The value is always stored. It reaches the source only once a viewport source
            // exists; before that, SetChannel applies it.
            set
            {
                _useLowResolutionStream = value;
                var mode = value ? SubstreamMode.UseSubstream1 : SubstreamMode.DontUseSubstream;
                if (_viewPortSource != null)
                    _videoSource.SetSubstreamMode(mode);
            }
        }

        protected virtual void OnRendererCreated(ManagedViewPortRender render, Channel channel)
        {
        }

        private void VideoTest_Resize(object sender, EventArgs e)
        {
            ProcessResize();
        }

        private void ProcessResize()
        {
            // Reads the field into a local once, so the null check and the call use the same
            // instance.
            var wr = _viewPortWindowRender;
            if (wr!=null)
                wr.Resize(_control.ClientSize.Width, _control.ClientSize.Height);
        }
    }
}
