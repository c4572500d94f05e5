/*
 * View model behind PolygonPropertiesView that reads and writes settings directly on its owning
 * CscPolygon. Each setter changes the polygon and then calls RaiseUpdated, which runs the base
 * Update before raising Updated for listeners. Colour and opacity are split into two properties
 * over the single SharpDX BackColor, timings are converted between integer thousandths and
 * seconds, and the delete command asks the VideoAnalyticsViewModel to remove the owner.
 */
using System;
using System.Drawing;
using Csc.D2D;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using Garvanex.Shell.Properties;
using DevExpress.Utils;
using Csc.Data;
using Garvanex.Shell.Views.DetailViews.Channel.Editors;

namespace Garvanex.Shell.Views.DetailViews.Channel
{
    [View(typeof(PolygonPropertiesView))]
    internal class CscPolygonUiProperties : ChangeableViewModel, IUiProperties
    {
        #region Private fields

        private readonly VideoAnalyticsViewModel _vaVm;

        #endregion

        #region Constructor

        public CscPolygonUiProperties(CscPolygon owner, VideoAnalyticsViewModel vaVm)
        {
            Owner = owner;
            _vaVm = vaVm;
            // The lambda captures the constructor arguments, so deleting always targets the
            // polygon this instance was built for.
            DeleteCommand = new HardCommand(() => { vaVm.RemoveItem(owner); });
        }

        #endregion

        #region Dependency properties

        [NotifyPropertyChanged(false)]
        public Color BackColor
        {
            // Alpha is forced to 255 so the colour editor sees an opaque colour; opacity is edited
            // separately through BackOpacity.
            get => Color.FromArgb(255, HelpersD2D.ToColor(Owner.BackColor));
            set
            {
                // Keeps the current alpha: with A = 128, picking a new colour gives the new RGB at
                // 128/255f.
                Owner.BackColor = new SharpDX.Color(HelpersD2D.ToColor(value).ToColor3().ToVector3(), Owner.BackColor.A / 255f);
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public double ObjectAbsenceTime
        {
            get => Owner.ObjectAbsenceTime / 1000.0;
            set
            {
                // The cast truncates, so 1.2345 seconds is stored as 1234.
                Owner.ObjectAbsenceTime = (int)(value * 1000);
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public double ObjectPresenceTime
        {
            get => Owner.ObjectPresenceTime / 1000.0;
            set
            {
                Owner.ObjectPresenceTime = (int)(value * 1000);
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public int ObjectIntersectionThreshold
        {
            get => Owner.ObjectIntersectionThreshold;
            set
            {
                Owner.ObjectIntersectionThreshold = value;
                RaiseUpdated();
            }
        }

        public ICommand DeleteCommand { get; }

        [NotifyPropertyChanged(false)]
        public byte BackOpacity
        {
            get => Owner.BackColor.A;
            set
            {
                // Replaces only alpha and keeps RGB; for example 64 becomes 64/255f, about 0.25.
                Owner.BackColor = new SharpDX.Color(Owner.BackColor.ToColor3().ToVector3(), value / 255f);
                RaiseUpdated();
            }
        }

        #endregion

        #region IUiPropertiesProvider

        public CscPolygon Owner
        {
            get;
            private set;
        }

        [NotifyPropertyChanged(false)]
        public string Title
        {
            get => Owner.Title;
            set
            {
                // Trimmed input that is null, empty or whitespace falls back to the owner's
                // DefaultTitle, so "  Zone A " is stored as "Zone A" and "   " restores the
                // default.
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
        public string Type => DxHtmlTools.AppendImageTag("", ImageType.Polygon) + " " +
                              Resources.GarvanexPolygonlUiProperties_Type_Polygon;
        IUiPropertiesProvider IUiProperties.Owner => Owner;

        public event EventHandler Updated;

        #endregion

        #region Public methods

        public void UpdateOwner() {}

        public bool Fix() => true;

        #endregion

        public void RaiseUpdated()
        {
            Update();         
            OnUpdated();
        }

        protected virtual void OnUpdated() => Updated?.Invoke(this, EventArgs.Empty);
    }
}
