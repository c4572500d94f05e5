/*
 * Wraps the Direct2D overlay counter with a title built from a linked resource id, a fallback
 * title from its own Id, position and size relative to the scene bounds, and a slot for a UI
 * properties object supplied from outside. Title is rebuilt whenever LinkedResourceId is set, and
 * the display text puts an optional label line above a fixed placeholder line.
 */
using System;
using System.Windows;
using Csc.D2D;
using SharpDX;
using Csc.Infrastructure.Utililities;
using D2DCounter = Csc.D2D.VideoOverlay.Counter;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    internal class CscCounter : D2DCounter, IUiPropertiesProvider
    {
        
        #region Fields

        private int _linkedResourceId = 0;
        private IUiProperties _uiProperties;

        #endregion

        #region Constructors

        public CscCounter()
        {
            // Id and LinkedResourceId still hold their defaults here, so the first title is the
            // formatter's output for resource id 0.
            UpdateTitle();
        }

        public CscCounter(CscCounter other) : base(other)
        {
            Id = other.Id;
            // Assigned through the property so that its setter rebuilds Title from the copied id.
            LinkedResourceId = other.LinkedResourceId;
        }

        #endregion

        #region Dependency properties

        public string DefaultTitle => $"Counter {Id}";
        public int Id { get; set; }

        public int LinkedResourceId
        {
            get => _linkedResourceId;
            set
            {
                _linkedResourceId = value;
                UpdateTitle();
            }
        }

        public Vector2 RelativeLocation
        {
            // Both accessors convert against the current SceneData.Bounds size, so the same
            // relative value maps to a different absolute Location once the scene bounds change.
            get => Location.ToRelative(SceneData.Bounds.Size).ToVector2();
            set => Location = (new System.Windows.Point(value.X, value.Y)).ToAbsolute(SceneData.Bounds.Size);
        }

        public Size2F RelativeSize
        {
            get => Size.ToRelative(SceneData.Bounds.Size).ToSize2F();
            set => Size = value.ToSize().ToAbsolute(SceneData.Bounds.Size);
        }

        #endregion

        #region Public methods

        public IUiProperties GetUiProperties() => _uiProperties;

        public override object Clone()
        {
            return new CscCounter(this);
        }

        public override string GetDisplayText()
        {
            // Three cases: a hidden label gives only the placeholder; a shown but null or empty
            // Label uses the resource display name without its id; otherwise Label is used, so
            // "Gate" yields "Gate", a newline, then the placeholder.
            var text = IsLabelSet
                           ? string.IsNullOrEmpty(Label)
                               ? LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameNoIdFormatter)
                               : Label
                           : null;

            return text != null ? text + Environment.NewLine + "#####" : "#####";
        }

        public void SetUiProperties(IUiProperties properties) => _uiProperties = properties;

        #endregion

        #region Private methods

        private void UpdateTitle()
        {
            Title = LinkedResourceId.FormatWith(Globals.Formatters.ResourceDisplayNameFormatter);
        }

        #endregion

    }
}
