/*
 * Gives the GeoMap resource a Details page and a GeoMapMarking page, and asks for map items along
 * with the GeoMap when the object is loaded.
 */
using CentralServer;
using Csc.Data;
using Csc.Infrastructure.Bindings;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Csc.Views;

namespace Garvanex.Shell.Views.DetailViews.GeoMap
{
    public class GeoMapViewModel : ResourceViewModel<CentralServer.GeoMap>
    {
        public GeoMapViewModel() : base(DatabaseType.Main)
        {
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
            PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.GeoMapMarking));
        }

        protected override void FillObjectRequestEx(ObjectRequestEx request)
        {
            base.FillObjectRequestEx(request);

            // Map items are requested so the marking page's Load receives them in its response.
            request.ObjectTypes.Add(CSObjectTypes.MapItem);
            request.ObjectTypes.Add(CSObjectTypes.GeoMap);
        }
    }
}
