/*
 * View model behind PolylinePropertiesView that edits its owning CscPolyline in place: the colour
 * and title setters write to the polyline and then call RaiseUpdated, which runs the base Update
 * before raising Updated. The delete command hands the captured polyline to the
 * VideoAnalyticsViewModel for removal, and Type combines an image tag with a localized caption for
 * an HTML-enabled label.
 */
using System;
using System.Drawing;
using Csc.D2D;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using Garvanex.Shell.Properties;
using Csc.Data;
using Garvanex.Shell.Views.DetailViews.Channel.Editors;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    [View(typeof(PolylinePropertiesView))]
    internal class CscPolylineUiProperties : ChangeableViewModel, IUiProperties
    {
        #region Private fields

        private readonly VideoAnalyticsViewModel _videoAnalyticsViewModel;

        #endregion

        #region Constructor

        public CscPolylineUiProperties(CscPolyline owner, VideoAnalyticsViewModel videoAnalyticsViewModel)
        {
            Owner = owner;
            _videoAnalyticsViewModel = videoAnalyticsViewModel;
            DeleteCommand = new HardCommand(() => { videoAnalyticsViewModel.RemoveItem(owner);});
        }

        #endregion

        #region Dependency properties

        [NotifyPropertyChanged(false)]
        public Color Color
        {
            // Shown fully opaque; the setter below carries the polyline's existing alpha over, so
            // picking a colour leaves its transparency unchanged.
            get => Color.FromArgb(255, HelpersD2D.ToColor(Owner.Color));
            set
            {
                Owner.Color = new SharpDX.Color(HelpersD2D.ToColor(value).ToColor3().ToVector3(), Owner.Color.A / 255f);
                RaiseUpdated();
            }
        }

        public ICommand DeleteCommand { get; }

        #endregion

        #region IUiPropertiesProvider

        public CscPolyline Owner { get; private set; }

        [NotifyPropertyChanged(false)]
        public string Title
        {
            get => Owner.Title;
            set
            {
                // Null, empty or whitespace-only titles become the owner's DefaultTitle after
                // trimming, so a cleared title box restores the default.
                value = value?.Trim();
                if (string.IsNullOrWhiteSpace(value))
                {
                    value = Owner.DefaultTitle;
                }

                Owner.Title = value;
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public string Type => DxHtmlTools.AppendImageTag("", ImageType.Polyline) + " " +
                              Resources.GarvanexPolylinelUiProperties_Type_Polyline;

        IUiPropertiesProvider IUiProperties.Owner => Owner;

        public event EventHandler Updated;

        #endregion

        #region Public methods

        public void UpdateOwner() { }
        

        public bool Fix() => true;

        #endregion

        public void RaiseUpdated()
        {
            // Listeners of Updated run only after the base Update has finished.
            Update();         
            OnUpdated();
        }

        protected virtual void OnUpdated() => Updated?.Invoke(this, EventArgs.Empty);
    }
}
