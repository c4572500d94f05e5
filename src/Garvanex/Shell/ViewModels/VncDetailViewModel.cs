/*
 * Edits the crop rectangle of a VNC channel. Load reads the nested Crop element from the channel's
 * configuration under the VNC feature key and copies its four coordinates into properties. Update
 * writes them back as a new nested object. Each coordinate carries a validation rule requiring it
 * to lie between 0 and 1.
 */
using System.Collections.Generic;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Validation;
using Csc.Resources;
using VMSManagedDevices.Serialization;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.ViewModels
{
    using Garvanex.Shell.Views.DetailViews;

    public class VncDetailViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IConfigurationMapUpdater
    {
        #region Private fields

        private double _height;
        private ICSObject _resource;
        private VncConfiguration _vncConfiguration;
        private double _width;
        private double _x;
        private double _y;

        #endregion

        #region Constructors

        public VncDetailViewModel()
        {
            // The predicate and the message use the same bounds, 0 and 1, so changing one without
            // the other makes the message disagree with the check.
            AddValidationRule(() => X, () => this, x => x.X.IsInRange(0, 1), x => string.Format(Properties.Resources.GenericValidation_FieldMustBeInRange_ErrorFormat, 0, 1));
            AddValidationRule(() => Y, () => this, x => x.Y.IsInRange(0, 1), x => string.Format(Properties.Resources.GenericValidation_FieldMustBeInRange_ErrorFormat, 0, 1));
            AddValidationRule(() => Width, () => this, x => x.Width.IsInRange(0, 1), x => string.Format(Properties.Resources.GenericValidation_FieldMustBeInRange_ErrorFormat, 0, 1));
            AddValidationRule(() => Height, () => this, x => x.Height.IsInRange(0, 1), x => string.Format(Properties.Resources.GenericValidation_FieldMustBeInRange_ErrorFormat, 0, 1));
        }

        #endregion

        #region Public properties

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public double Height
        {
            get { return _height; }
            set { SetField2(ref _height, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public double Width
        {
            get { return _width; }
            set { SetField2(ref _width, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public double X
        {
            get { return _x; }
            set { SetField2(ref _x, value); }
        }

        [TrackChanges]
        [NotifyPropertyChanged(false)]
        public double Y
        {
            get { return _y; }
            set { SetField2(ref _y, value); }
        }

        #endregion

        /// <summary>
        /// Private shapes used only for reading and writing the VNC configuration element. Crop
        /// nests the rectangle, and its nullable members let a stored value omit any coordinate.
        /// </summary>
        class VncConfiguration
        {
            public Rect Crop { get; set; }
        }

        class Rect
        {
            public double? Height { get; set; }

            public double? Width { get; set; }

            public double? X { get; set; }

            public double? Y { get; set; }
        }

        #region Public methods

        void IConfigurationMapUpdater.Update(IDictionary<string, object> configuration)
        {
            // The non-nullable properties fill every Rect member, so the written crop never has a
            // missing coordinate, and any entry already under the VNC key is replaced.
            configuration[Csc.Data.DeviceModelFeature.ChannelVnc] = new VncConfiguration
            {
                Crop = new Rect
                {
                    X = X,
                    Y = Y,
                    Width = Width,
                    Height = Height
                }
            };
        }

        public void Load(ICSObject resource, ObjectResult response)
        {
            _resource = resource;

            var c = (DeviceChannel) _resource;
            _vncConfiguration = ConfigSerializer.Default.GetElement<VncConfiguration>(c.ConfigurationData, Csc.Data.DeviceModelFeature.ChannelVnc);

            // A missing configuration, crop or coordinate falls back per value: X and Y to 0,
            // Width and Height to 1. An empty channel therefore loads the rectangle from 0,0 with
            // size 1 by 1, covering the whole 0 to 1 range.
            X = _vncConfiguration?.Crop?.X ?? 0;
            Y = _vncConfiguration?.Crop?.Y ?? 0;
            Width = _vncConfiguration?.Crop?.Width ?? 1;
            Height = _vncConfiguration?.Crop?.Height ?? 1;

            ResetChanges();
            UpdateState();
        }


        public void Save(ICSObject resource, UpdateRequest request)
        {
        }

        #endregion
    }
}
