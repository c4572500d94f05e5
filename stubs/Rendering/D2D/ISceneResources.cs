// Stand-in for the Direct2D scene library's device resources (brushes, text formats, bitmaps) a renderer draws with.
using SharpDX.Direct2D1;
using FactoryDw = SharpDX.DirectWrite.Factory;

namespace Csc.D2D
{
    public interface ISceneResources
    {
        void Initialize(RenderTarget renderTarget, FactoryDw directWriteFactory);

        void Release();
    }
}
