/*
 * Describes a text overlay on a video scene that shows lines from a data source, together with the
 * editing model shown through PosOutputPropertiesView. The overlay stores a data source id, a data
 * id, a text color and a clamped line count and timeout, and converts its location and size to
 * fractions of the scene. The editing model reads and writes those values on the owner and calls
 * RaiseUpdated after each change. Its change-data-source command asks for a data source on a
 * server whose id comes either from the video analytics view model or from a fixed id given at
 * construction.
 */
using System;
using System.Drawing;
using CentralServer;
using Csc.D2D;
using Csc.D2D.VideoOverlay;
using Csc.Infrastructure;
using Csc.Infrastructure.Annotations;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Bindings.Commands;
using Csc.Infrastructure.Tools;
using Csc.Infrastructure.Ui;
using Csc.Infrastructure.Utililities;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using SharpDX;
using Csc.Data;
using Color = System.Drawing.Color;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    internal class GarvanexPosOutput : PosOutput, IUiPropertiesProvider
    {
        public string DataId { get; set; }

        public int DataSourceId { get; set; }

        /// <summary>
        /// Starts at 0 and is clamped only when set, so the getter returns 0 until the first
        /// assignment.
        /// </summary>
        private int _lineCount;
        public int LineCount
        {
            get { return _lineCount; }
            set
            {
                // Clamped to 1..100: 0 becomes 1, and 250 becomes 100.
                if (value < 1)
                    value = 1;

                if (value > 100)
                    value = 100;

                _lineCount = value;
            }
        }

        private int _lineTimeout;
        public int LineTimeout
        {
            get { return _lineTimeout; }
            set
            {
                // Clamped to 1..60 in the same way; 90 is stored as 60.
                if (value < 1)
                    value = 1;

                if (value > 60)
                    value = 60;

                _lineTimeout = value;
            }
        }

        public Vector2 RelativeLocation
        {
            get { return Location.ToRelative(SceneData.Bounds.Size).ToVector2(); }
            // Fractions are scaled back to scene coordinates, e.g. (0.25,0.5) on 1600x1200 gives
            // (400,600).
            set { Location = new System.Windows.Point(value.X, value.Y).ToAbsolute(SceneData.Bounds.Size); }
        }

        public SharpDX.Size2F RelativeSize
        {
            get { return Size.ToRelative(SceneData.Bounds.Size).ToSize2F(); }
            // Width and height are scaled by the scene size in the same way.
            set { Size = value.ToSize().ToAbsolute(SceneData.Bounds.Size); }
        }

        public Color TextColor
        {
            get { return _textColor; }
            set { _textColor = value; }
        }

        private IUiProperties _uiProperties;
        private Color _textColor;

        /// <summary>
        /// Null until SetUiProperties assigns a properties object.
        /// </summary>
        public IUiProperties GetUiProperties()
        {
            return _uiProperties;
        }

        public void SetUiProperties(IUiProperties properties)
        {
            _uiProperties = properties;
        }
    }

    [View(typeof(PosOutputPropertiesView))]
    internal class GarvanexPosOutputUiProperties : ChangeableViewModel, IUiProperties
    {
        /// <summary>
        /// Set only by the first constructor; its DeviceChannel supplies the server id each time
        /// the command runs.
        /// </summary>
        private readonly VideoAnalyticsViewModel _videoAnalyticsViewModel;
        /// <summary>
        /// Set only by the second constructor and fixed for the life of this model.
        /// </summary>
        private int _serverId;

        #region Constructors

        public GarvanexPosOutputUiProperties(GarvanexPosOutput owner, VideoAnalyticsViewModel videoAnalyticsViewModel)
        {
            Owner = owner;
            _videoAnalyticsViewModel = videoAnalyticsViewModel;
            ChangeDataSourceCommand = new HardCommand(ExecuteSelectResourceIdCommand);
        }

        public GarvanexPosOutputUiProperties(GarvanexPosOutput owner, int serverId)
        {
            Owner = owner;
            _serverId = serverId;
            ChangeDataSourceCommand = new HardCommand(ExecuteSelectResourceIdCommand2);
        }

        private void ExecuteSelectResourceIdCommand2()
        {
            IResource resource = new Resource(ResourceType.DataSource);
            resource.Id = DataSourceId;

            var serverId = _serverId;
            // A cancelled dialog leaves DataSourceId untouched; the picker starts from the current
            // id.
            if (!Utils.SelectDataSource(ref resource, true, true, serverId))
                return;

            DataSourceId = resource.Id;
            RaiseUpdated();
        }

        #endregion Constructors

        public ICommand ChangeDataSourceCommand { get; private set; }

        [NotifyPropertyChanged(false)]
        public string DataId
        {
            get { return Owner.DataId; }
            set
            {
                Owner.DataId = value;
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public int DataSourceId
        {
            get { return Owner.DataSourceId; }
            set
            {
                Owner.DataSourceId = value;
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public int LineCount
        {
            get { return Owner.LineCount; }
            set
            {
                // The owner clamps the value, so a different number may be read back than was
                // written, e.g. 0 reads as 1.
                Owner.LineCount = value;
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public int LineTimeout
        {
            get { return Owner.LineTimeout; }
            set
            {
                Owner.LineTimeout = value;
                RaiseUpdated();
            }
        }

        [NotifyPropertyChanged(false)]
        public UiPointF Location
        {
            get
            {
                // Shown rounded to three decimals; the setter passes the edited values to the
                // owner unrounded.
                var relative = Owner.RelativeLocation;
                return new UiPointF((float)Math.Round(relative.X, 3), (float)Math.Round(relative.Y, 3));
            }

            set
            {
                Owner.RelativeLocation = new Vector2(value.X, value.Y);
                RaiseUpdated();
            }
        }
       

        [NotifyPropertyChanged(false)]
        public SizeF Size
        {
            get
            {
                var relative = Owner.RelativeSize;
                return new SizeF((float)Math.Round(relative.Width, 3), (float)Math.Round(relative.Height, 4));
            }

            set
            {
                // Converted to Size2F here, then scaled by the scene size in the owner's
                // RelativeSize setter.
                Owner.RelativeSize = value.ToSize2F();
                RaiseUpdated();
            }
        }
        [NotifyPropertyChanged(false)]
        public Color TextColor
        {
            get { return Owner.TextColor; }
            set
            {
                Owner.TextColor = value;
                RaiseUpdated();
            }
        }

        public GarvanexPosOutput Owner { get; private set; }

        [NotifyPropertyChanged(false)]
        public string Type
        {
            get
            {
                // A fixed PosOutput image tag followed by a localized label.
                return DxHtmlTools.AppendImageTag("", ImageType.PosOutput) + Resources.GarvanexPosOutputUiProperties_Type_Data_overlay;
            }
        }

        IUiPropertiesProvider IUiProperties.Owner
        {
            get { return Owner; }
        }

        public event EventHandler Updated;

        /// <summary>
        /// Setters write to Owner at once, so nothing remains to push here.
        /// </summary>
        public void UpdateOwner()
        {
        }

        public bool Fix()
        {
            return true;
        }

        public void RaiseUpdated()
        {
            // Update runs first, then Updated goes to subscribers.
            Update();
            OnUpdated();
        }

        protected virtual void OnUpdated()
        {
            var handler = Updated;
            if (handler != null)
                handler(this, EventArgs.Empty);
        }

        private void ExecuteSelectResourceIdCommand()
        {
            IResource resource = new Resource(ResourceType.DataSource);
            resource.Id = DataSourceId;

            if (!Utils.SelectDataSource(ref resource, true, true, _videoAnalyticsViewModel.DeviceChannel.ServerId))
                return;

            DataSourceId = resource.Id;
            RaiseUpdated();
        }
    }
}
