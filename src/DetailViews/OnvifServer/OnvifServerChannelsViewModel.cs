/*
 * Lets the user choose which device channels are linked to an ONVIF server. Load lists every
 * cached system-database device channel and passes the channel ids already linked in the response
 * as the starting set. Save compares the current selection against that starting set. It adds a
 * CREATE request for each newly chosen channel and a DELETE request for each removed link.
 * FillObjectRequest asks for the server's channel links so the response carries them. OnParent
 * keeps the details page view model so GetIsAvailable can compare each channel's server with the
 * chosen one.
 */
using System.Collections.Generic;
using System.Linq;
using CentralServer;
using Csc.Data;
using Garvanex.Shell.Views.Common;

namespace Garvanex.Shell.Views.DetailViews.OnvifServer;

public class OnvifServerChannelsViewModel : ResourceSelectorViewModel, ICSObjectPageViewModel
{
    private OnvifServerDetailViewModel _detailViewModel;
    private IList<OnvifServerChannel> _onvifChannels;
    private ICSObject _resource;

    public void Save(ICSObject resource, UpdateRequest request)
    {
        GetChanges(out var resourceToAdd, out var resourceToRemove);

        // Each new link gets a fresh id from the session generator and uses the loaded resource as
        // its parent. This relies on _resource, so Load must have run first.
        foreach (var channelId in resourceToAdd)
        {
            var onvifChannel = new OnvifServerChannel
            {
                Id = Globals.CurrentSession.IdGenerator.GetNextId(),
                DatabaseType = resource.DatabaseType,
                ParentId = _resource.Id,
                ChannelId = channelId
            };

            var requestObject = new UpdateRequestObject(RequestOperationType.CREATE, onvifChannel);
            request.UpdateRequestObjects.Add(requestObject);
        }

        foreach (var id in resourceToRemove)
        {
            // First throws InvalidOperationException if no loaded link has this channel id.
            var onvifChannel = _onvifChannels.First(x => x.ChannelId == id);

            var requestObject = new UpdateRequestObject(RequestOperationType.DELETE, onvifChannel);
            request.UpdateRequestObjects.Add(requestObject);
        }
    }

    public void Load(ICSObject resource, ObjectResult? response)
    {
        _resource = resource;

        var channels = Globals.CurrentSession.DataReader.GetCache<DeviceChannel>(DatabaseType.System).Select(x => x.Value)
            .ToList();

        List<int> resourceIds;

        // A null response starts with no loaded links and an empty selection.
        if (response != null)
        {
            _onvifChannels = response.GetCsObjects<OnvifServerChannel>().ToList();
            resourceIds = new List<int>(_onvifChannels.Select(x => x.ChannelId));
        }
        else
        {
            _onvifChannels = new List<OnvifServerChannel>();
            resourceIds = new List<int>();
        }

        base.Load(channels, resourceIds);
    }

    public override void FillObjectRequest(ObjectRequestEx request)
    {
        request.RequestObjectType(CSObjectTypes.OnvifServerChannel);
    }

    public override bool GetIsAvailable(int index)
    {
        // With no details page or no server chosen (ServerId 0), every channel is available. For
        // example, with ServerId 5 a channel of server 7 is unavailable. Entries that are not
        // DeviceChannel always stay available.
        if (_detailViewModel?.ServerId > 0)
        {
            var device = Resources[index] as DeviceChannel;
            if (device != null)
            {
                return device.ServerId == _detailViewModel.ServerId;
            }
        }

        return true;
    }

    protected override void OnParent(ICscObjectViewModel viewModel)
    {
        _detailViewModel = (OnvifServerDetailViewModel)viewModel.PageViewModelInfos[PageViewType.Details].ViewModel;
    }
}
