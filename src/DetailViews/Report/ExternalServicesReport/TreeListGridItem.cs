/*
 * Holds one row of the targets tree, either an external service group or a channel. Each item
 * keeps its parent item, from which ParentId is taken, plus a source object with its numeric id, a
 * display text and an icon type. Most values are fixed by the constructor; IsRemoved,
 * AdditionalInfo and IsSelected can change later, and IsSelected raises SelectedChanged.
 */
using Csc.Infrastructure.Bindings;
using Csc.Views.Grids;
using System;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.Report.ExternalServicesReport
{
    public class TreeListGridItem : ValidatableGridItem
    {
        public enum TreeListGridItemKind
        {
            ExternalServiceGroup,
            Channel
        }

        private bool _isSelected;

        public TreeListGridItem(TreeListGridItemKind kind, object id, TreeListGridItem parent, object source, int sourceId, string text, ImageType imageType)
        :base(null)
        {
            Kind = kind; 
            Id = id;
            Parent = parent;
            Source = source;
            SourceId = sourceId;
            Text = text;
            ImageType = imageType;
        }

        public object Id { get; private set; }

        public ImageType ImageType { get; private set; }

        public bool IsRemoved { get; set; }

        [NotifyPropertyChanged(false)]
        public bool IsSelected
        {
            get { return _isSelected; }

            set
            {
                // Only a real change goes on to raise SelectedChanged, so setting the same value
                // again raises nothing.
                if (_isSelected == value) return;
                _isSelected = value;

                OnSelectedChanged();
            }
        }
        public TreeListGridItemKind Kind { get; private set; }

        public TreeListGridItem Parent { get; private set; }

        /// <summary>
        /// Null for a top-level item that has no parent.
        /// </summary>
        public object ParentId => Parent?.Id;

        public object Source { get; private set; }

        public int SourceId { get; private set; }
        
        public string Text { get; private set; }

        public object AdditionalInfo { get; set; }

        public event EventHandler SelectedChanged;

        private void OnSelectedChanged()
        {
            // The handler is copied first so an unsubscribe between the null check and the call
            // cannot leave it null.
            var handler = SelectedChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }
    }
}
