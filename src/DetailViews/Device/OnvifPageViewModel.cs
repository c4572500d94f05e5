/*
 * Holds the three ONVIF flags of a device page and moves them between the device's stored
 * configuration and the configuration map being saved. Load reads the ONVIF element from the
 * device configuration, picks defaults for any missing values, then calls ResetChanges so the
 * loaded values count as unchanged. Update later writes the current flags back as a new
 * DeviceOnvifConfiguration under the DeviceOnvif key. Save does nothing, so the flags reach the
 * device only through Update.
 */
using System.Collections.Generic;
using System.Web;
using CentralServer;
using Csc.Data;
using Csc.Infrastructure;
using Csc.Infrastructure.Bindings;
using Csc.Infrastructure.Utililities;
using VMSManagedDevices.Serialization;
using VMSManagedDevices.Serialization.Data;

namespace Garvanex.Shell.Views.DetailViews.Device
{
	public class OnvifPageViewModel : GarvanexPageViewModel, ICSObjectPageViewModel, IConfigurationMapUpdater
	{
		private bool? _disableCache;
		private CentralServer.Device _resource;
		private bool? _useLegacyAuthentication;
		private bool? _preferVersion1Services;

		public OnvifPageViewModel()
		{
		}

		#region Properties

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public bool? PreferVersion1Services
		{
			get { return _preferVersion1Services; }
			set { this.SetField2(ref _preferVersion1Services, value); }
		}

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public bool? DisableCache
		{
			get { return _disableCache; }
			set { this.SetField2(ref _disableCache, value); }
		}

		[TrackChanges]
		[NotifyPropertyChanged(false)]
		public bool? UseLegacyAuthentication
		{
			get { return _useLegacyAuthentication; }
			set { this.SetField2(ref _useLegacyAuthentication, value); }
		}
		
		#endregion

		void IConfigurationMapUpdater.Update(IDictionary<string, object> configuration)
		{
			// Assigning through the indexer replaces any entry already stored under this key
			// rather than merging with it.
			configuration[Csc.Data.DeviceModelFeature.DeviceOnvif] = new DeviceOnvifConfiguration()
				{
					UseLegacyAuthentication = this.UseLegacyAuthentication,
					DisableCache = this.DisableCache,
					PreferVersion1Services = this.PreferVersion1Services,
				};
		}

		#region ICSObjectPageViewModel Members

		public void Load(ICSObject resource, ObjectResult response)
		{
			_resource = (CentralServer.Device)resource;
			var resourceToLoad = _resource as CentralServer.Device;

			var onvifConfiguration = ConfigSerializer.Default.GetElement<DeviceOnvifConfiguration>(resourceToLoad.Configuration, DeviceModelFeature.DeviceOnvif);
			var model = Globals.CurrentSession.DataReader.GetCache<DeviceModelWrapper>().GetValueOrDefault(resourceToLoad.ModelId);

			// A missing legacy-authentication value defaults to true only in this branch. An
			// existing device whose model lists the ONVIF feature but has no stored ONVIF element
			// gets UseLegacyAuthentication true and both other flags false, while a new device
			// gets false for all three.
			if (!resourceToLoad.IsNew() && model.DataDictionary.ContainsKey(DeviceModelFeature.DeviceOnvif))
			{
				this.UseLegacyAuthentication = onvifConfiguration?.UseLegacyAuthentication ?? true;

				this.DisableCache = onvifConfiguration?.DisableCache ?? false;
				this.PreferVersion1Services = onvifConfiguration?.PreferVersion1Services ?? false;
			}
			else
			{
				this.UseLegacyAuthentication = onvifConfiguration?.UseLegacyAuthentication ?? false;
				this.DisableCache = onvifConfiguration?.DisableCache ?? false;
				this.PreferVersion1Services = onvifConfiguration?.PreferVersion1Services ?? false;
			}

			this.ResetChanges();
			this.UpdateState();
		}

		public void Save(ICSObject resource, UpdateRequest request)
		{

		}

		#endregion
	}
}
