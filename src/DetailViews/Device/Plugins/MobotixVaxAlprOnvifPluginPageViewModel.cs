/*
 * A device detail page that edits two plugin settings: a port and a use-device-timestamp flag.
 * Load reads the saved values from the device's configuration, falls back to defaults parsed from
 * the device model's data dictionary, then to fixed values. The Update method writes the current
 * values back into a configuration map under the same feature key. The port has a validation rule.
 */
#region Imports

using System.Collections.Generic;
using System.Linq.Expressions;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Serialization;
using Csc.Infrastructure.Validation;
using Garvanex.Shell.Properties;
using VMSManagedDevices.Serialization;

#endregion

namespace Garvanex.Shell.Views.DetailViews.Device.Plugins;

public class MobotixVaxAlprOnvifPluginPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IConfigurationMapUpdater
{
    #region Fields

    private int? _port;
    private CentralServer.ICSObject _resource;
    private bool? _useDeviceTimestamp;

    #endregion

    #region Constructors

    public MobotixVaxAlprOnvifPluginPageViewModel()
    {
        IsUnloadRequired = true;

        // Port fails validation when it is null or when ValidationHelpers.IsValidPort rejects its
        // value.
        AddValidationRule<MobotixVaxAlprOnvifPluginPageViewModel, int?>(
            () => Port,
            () => this,
            x => x.Port.HasValue && ValidationHelpers.IsValidPort(x.Port.Value),
            x => string.Format(Resources.GenericValidation_FieldOutOfRange_ErrorFormat));
    }

    #endregion

    #region ViewModel Properties
    
    [TrackChanges]
    [NotifyPropertyChanged(false)]
    public int? Port
    {
        get => _port;
        set => SetField2(ref _port, value);
    }

    [TrackChanges]
    [NotifyPropertyChanged(false)]
    public bool? UseDeviceTimestamp
    {
        get => _useDeviceTimestamp;
        set => SetField2(ref _useDeviceTimestamp, value);
    }

    #endregion

    #region IConfigurationMapUpdater Implementation

    void IConfigurationMapUpdater.Update(IDictionary<string, object> configuration)
    {
        // Assigning by key replaces any existing entry for this feature rather than merging into
        // it.
        configuration[DeviceModelFeature.DeviceMobotixVaxAlprOnvifPlugin] = new MobotixVaxAlprOnvifPluginData
        {
            Port = Port,
            UseDeviceTimestamp = UseDeviceTimestamp
        };
    }

    #endregion

    #region ICSObjectPageViewModel Implementation

    public void Load(CentralServer.ICSObject resource, CentralServer.ObjectResult response)
    {
        _resource = resource;
        // The direct cast throws if the resource is not a Device.
        var device = (CentralServer.Device)_resource;

        var config = ConfigSerializer.Default
            .GetElement<MobotixVaxAlprOnvifPluginData>(device.Configuration, DeviceModelFeature.DeviceMobotixVaxAlprOnvifPlugin);

        var dataDictionary = ((DeviceViewModel)ParentViewModel).DeviceDetailViewModel.DeviceModel.DataDictionary;

        MobotixVaxAlprOnvifPluginData defaultConfig = null;
        if (dataDictionary.TryGetValue(DeviceModelFeature.DeviceMobotixVaxAlprOnvifPlugin, out var defaultValuesJson))
        {
            // If deserialization fails, the result is discarded and defaultConfig stays null, so
            // the fixed fallbacks below apply.
            _ = JsonHelper.TryDeserialize(defaultValuesJson, out defaultConfig);
        }

        Port = config?.Port;
        UseDeviceTimestamp = config?.UseDeviceTimestamp;

        // ResetChanges runs while the properties hold only the saved values, null where unset, and
        // before the defaults fill them in.
        ResetChanges();

        // Example: nothing saved and no port in the defaults gives Port 3000; a saved value always
        // wins over the defaults.
        Port = config?.Port ?? defaultConfig?.Port ?? 3000;
        UseDeviceTimestamp = config?.UseDeviceTimestamp ?? defaultConfig?.UseDeviceTimestamp ?? false;

        UpdateState();
    }

    public void Save(CentralServer.ICSObject resource, UpdateRequest request) { }

    #endregion

    #region Inner Classes

    private class MobotixVaxAlprOnvifPluginData
    {
        #region Properties

        public int? Port { get; set; }

        public bool? UseDeviceTimestamp { get; set; }

        #endregion
    }

    #endregion
}
