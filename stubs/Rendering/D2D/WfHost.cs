// Stand-in for the Direct2D scene library's WinForms host of a scene: a control that runs a factory's controller and
// renderer. The stand-in draws nothing (so it never initializes device resources); it keeps the factory, controller,
// renderer and resources, and gives the controller its client rectangle.
using System;
using System.Windows;
using System.Windows.Forms;

namespace Csc.D2D
{
    public class WfHost : Control
    {
        public IFactory Factory { get; private set; }

        public IController Controller { get; private set; }

        public ISceneRenderer Renderer { get; private set; }

        public ISceneResources Resources { get; private set; }

        public event EventHandler<InitializingResourcesEventArgs> InitializingResources;

        /// <summary>
        /// Takes the factory and makes the scene's controller, renderer and resources from it.
        /// </summary>
        public void Initiaize(IFactory factory)
        {
            Factory = factory;
            Controller = factory?.CreateController();
            Renderer = factory?.CreateRenderer();
            Resources = factory?.CreateResources();
            UpdateClientRect();
        }

        public int ResourceGeneration { get; private set; }

        public int RenderRequests { get; private set; }

        /// <summary>
        /// Drops the scene's device resources so that they are made again before the next drawing.
        /// </summary>
        public void RecreateResources()
        {
            Resources?.Release();
            ResourceGeneration++;
            RequestRender();
        }

        /// <summary>
        /// Asks for the scene to be drawn again (the stand-in only counts the requests).
        /// </summary>
        public void RequestRender()
        {
            RenderRequests++;
            Invalidate();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            UpdateClientRect();
        }

        protected virtual void OnInitializingResources(InitializingResourcesEventArgs e)
        {
            InitializingResources?.Invoke(this, e);
        }

        private void UpdateClientRect()
        {
            if (Controller == null)
                return;
            using (Controller.Lock())
                Controller.ClientRect = new Rect(0, 0, ClientSize.Width, ClientSize.Height);
        }

        public class InitializingResourcesEventArgs : EventArgs
        {
            public InitializingResourcesEventArgs(ISceneResources resources)
            {
                Resources = resources;
            }

            public ISceneResources Resources { get; }
        }
    }
}
