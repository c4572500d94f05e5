// Stand-in for the Direct2D scene library's base of a scene's device resources. The stand-in makes no device
// resources; it keeps whether it was initialized.
using System;
using SharpDX.Direct2D1;
using FactoryDw = SharpDX.DirectWrite.Factory;

namespace Csc.D2D
{
    public class SceneResources : ISceneResources, IDisposable
    {
        public bool IsInitialized { get; private set; }

        public virtual void Initialize(RenderTarget renderTarget, FactoryDw directWriteFactory)
        {
            IsInitialized = true;
        }

        public virtual void Release()
        {
            IsInitialized = false;
        }

        public void Dispose()
        {
            Release();
        }
    }
}
