// Stand-in for the Direct2D scene library's base of scene objects: title, visibility, the scene data it belongs to,
// cloning and its editable properties (made once by CreateUiProperties).
using System;

namespace Csc.D2D
{
    public abstract class SceneItem : ISceneDataItem, ICloneable, IUiPropertiesProvider
    {
        private IUiProperties _uiProperties;

        protected SceneItem()
        {
        }

        protected SceneItem(SceneItem other)
        {
            Title = other.Title;
            IsVisible = other.IsVisible;
            SceneData = other.SceneData;
        }

        public string Title { get; set; }

        public bool IsVisible { get; set; } = true;

        public ISceneData SceneData { get; set; }

        public abstract object Clone();

        public IUiProperties GetUiProperties()
        {
            return _uiProperties ?? (_uiProperties = CreateUiProperties());
        }

        protected virtual IUiProperties CreateUiProperties()
        {
            return null;
        }
    }
}
