using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Csc.Data;

namespace Garvanex.Shell.Views.DetailViews.WebPage
{
    /// <summary>
    /// A web page channel: its Details page writes the web page settings into the channel's
    /// configuration map, which is serialized into ConfigurationData on save.
    /// </summary>
    public class WebPageViewModel : ResourceViewModel<DeviceChannel>
    {
        private IDictionary<string, object> _configuration;

        public WebPageViewModel()
            : base(DatabaseType.Configuration)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
        }

        protected override void BeginSave(DeviceChannel resource, UpdateRequest request)
        {
            _configuration = new Dictionary<string, object>();
        }

        protected override void OnSavePage(ICscPageViewModel page, DeviceChannel resource, UpdateRequest updateRequest)
        {
            (page as IConfigurationMapUpdater)?.Update(_configuration);
        }

        protected override void FinalizeSave(DeviceChannel resource, UpdateRequest updateRequest)
        {
            // As for other channels: an empty map stores null.
            resource.ConfigurationData = _configuration != null && _configuration.Any()
                ? VMSManagedDevices.Serialization.ConfigSerializer.Default.Serialize(_configuration)
                : null;
        }
    }
}
