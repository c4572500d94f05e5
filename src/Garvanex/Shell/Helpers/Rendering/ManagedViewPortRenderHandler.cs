/*
 * Bridges a native viewport renderer to a managed scene renderer. When the controller raises
 * Updated, an auto-reset event wakes a background thread. That thread asks the viewport to render,
 * and the viewport calls back into OnRender. OnRender wraps the native target and DirectWrite
 * factory, sets up scene resources on first use, takes the scene for the current time and draws
 * it. _renderLock serializes rendering, resource setup and teardown, and disposal. Dispose marks
 * the handler disposed, wakes the thread and joins it before releasing anything.
 */
using System;
using System.Threading;
using System.Windows;
using Csc.D2D;
using SharpDX.Direct2D1;
using SharpDX.DirectWrite;
using ViewPortRendering;
using FactoryDw = SharpDX.DirectWrite.Factory;

namespace Garvanex.Shell.Helpers.Rendering
{
    public class ManagedViewPortRenderHandler : IDisposable, IManagedViewPortRenderHandler
    {
        /// <summary>
        /// Auto-reset, so several Updated signals before the thread wakes lead to a single render
        /// request.
        /// </summary>
        private readonly AutoResetEvent _event = new AutoResetEvent(false);
        private readonly IController _controller;
        private readonly ManagedViewPortRender _managedViewPortRender;
        private readonly ISceneRenderer _renderer;
        private readonly Thread _renderingThread;
        private readonly object _renderLock = new object();
        private readonly ISceneResources _resources;
        private bool _isDisposed;
        /// <summary>
        /// True once resources have been set up for the current target. OnRenderDeinitialize clears
        /// it, which makes the next render set them up again.
        /// </summary>
        private volatile bool _isInitialized;

        public ManagedViewPortRenderHandler(ManagedViewPortRender managedViewPortRender,
            ISceneRenderer sceneRenderer,
            ISceneResources resources,
            IController controller)
        {
            _controller = controller;
            _renderer = sceneRenderer;
            _resources = resources;

            _managedViewPortRender = managedViewPortRender;
            // Registers this handler with the viewport, so the viewport sends its render callbacks
            // here.
            _managedViewPortRender.SetManagedViewPortRenderHandler(this);
            _controller.Updated += _controller_Updated;

            _renderingThread = new Thread(RenderLoop);
            _renderingThread.Start();
        }

        public bool IsError { get; private set; }

        bool IManagedViewPortRenderHandler.OnPreRender(IntPtr renderingTarget, Rect rect, Rect clip, bool forced)
        {
            return true;
        }

        bool IManagedViewPortRenderHandler.OnRender(IntPtr renderTargetPtr,
            IntPtr directWriteFactoryPtr,
            Rect rect,
            Rect clip)
        {
            // Holds the controller lock for the whole render, so the client rect and scene data
            // can't change halfway through.
            using (_controller.Lock())
            {
                _controller.ClientRect = rect;
                using (var renderTarget = new RenderTarget(renderTargetPtr))
                {
                    ((SharpDX.IUnknown)renderTarget).AddReference();
                    using (var directWriteFactory = new FactoryDw(directWriteFactoryPtr))
                    {
                        ((SharpDX.IUnknown)directWriteFactory).AddReference();
                        lock (_renderLock)
                        {
                            if (_isDisposed)
                                return false;
                            // Setup is lazy, because it needs the render target that only arrives
                            // here.
                            if (!_isInitialized)
                                InitializeRendering(renderTarget, directWriteFactory);
                            // Returns false if setup did not complete, for example when the
                            // handler was disposed during it.
                            if (!_isInitialized)
                                return false;

                            var sceneData = _controller.Data;
                            if (sceneData == null)
                                return false;

                            // Uses the local clock's ticks as the render time, which the scene
                            // data stores and uses to pick the scene.
                            var renderTime = new TimeSpan(DateTime.Now.Ticks);
                            sceneData.RenderTime = renderTime;
                            var scene = sceneData.GetScene(renderTime);
                            if (scene == null)
                                return false;

                            _renderer.RenderPart(new SceneRenderArgs(renderTarget, directWriteFactory, _resources, scene, rect));
                            return true;
                        }
                    }
                }
            }
        }

        void IManagedViewPortRenderHandler.OnRenderInitialize(IntPtr renderTargetPtr,
            IntPtr directWriteFactoryPtr)
        {
        }

        void IManagedViewPortRenderHandler.OnSetDPtzPosition(PtzPosition position)
        {
        }

        PtzPosition IManagedViewPortRenderHandler.OnGetDPtzPosition()
        {
            return new PtzPosition();
        }

        void IManagedViewPortRenderHandler.OnSetTiledScreen(bool isTiledScreen)
        {
        }

        public void OnRenderDeinitialize()
        {
            DeinitializeRendering();
        }

        public void OnSetBackgroundColor(float r, float g, float b)
        {
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The flag is set under the lock, so a render already running either finishes first or
        /// sees the flag and returns false. The lock is released before Join, because the render
        /// thread needs the same lock to check the flag.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            lock (_renderLock)
            {
                if (_isDisposed) return;
                _isDisposed = true;
            }

            // Wakes the render thread so it sees the flag and leaves its loop.
            _event.Set();
            _renderingThread.Join();

            // When called from the finalizer, only the thread is stopped. Managed objects are not
            // touched.
            if (!isDisposing) return;

            _controller.Updated -= _controller_Updated;
            if (_managedViewPortRender != null)
            {
                _managedViewPortRender.SetManagedViewPortRenderHandler(null);
                _managedViewPortRender.Dispose();
            }

            _event.Dispose();
            _resources.Release();
        }

        private void _controller_Updated(object sender, EventArgs e)
        {
            _event.Set();
        }

        private void CheckDisposed()
        {
            if (_isDisposed)
                throw new ObjectDisposedException(ToString());
        }

        /// <summary>
        /// Releases the resources and clears the flag, so the next OnRender sets them up again for
        /// the new target.
        /// </summary>
        private void DeinitializeRendering()
        {
            lock (_renderLock)
            {
                if (_isDisposed)
                    return;

                CheckDisposed();

                _resources.Release();

                _isInitialized = false;
            }
        }

        private void InitializeRendering(RenderTarget renderTarget, FactoryDw directWriteFactory)
        {
            lock (_renderLock)
            {
                CheckDisposed();
                InitializeResources(renderTarget, directWriteFactory);
            }
        }

        private void InitializeResources(RenderTarget renderTarget, FactoryDw directWriteFactory)
        {
            lock (_renderLock)
            {
                if (_isDisposed)
                    return;

                CheckDisposed();

                if (_isInitialized)
                    return;

                // Releases any earlier resources before setup. A failed setup is recorded in
                // IsError but still counts as set up, so it is not retried until teardown.
                _resources.Release();
                try
                {
                    IsError = false;
                    _resources.Initialize(renderTarget, directWriteFactory);
                }
                catch (Exception)
                {
                    IsError = true;
                }

                _isInitialized = true;
            }
        }

        /// <summary>
        /// Runs until disposal. Each wake-up checks the flag under the lock, then asks for one
        /// render outside the lock.
        /// </summary>
        private void RenderLoop()
        {
            while (true)
            {
                _event.WaitOne();

                lock (_renderLock)
                {
                    if (_isDisposed)
                        break;
                }

                _managedViewPortRender.RequestRendering();
            }
        }

        /// <summary>
        /// Backup for a missed Dispose. It stops the render thread but leaves managed resources
        /// alone.
        /// </summary>
        ~ManagedViewPortRenderHandler()
        {
            Dispose(false);
        }
    }
}
