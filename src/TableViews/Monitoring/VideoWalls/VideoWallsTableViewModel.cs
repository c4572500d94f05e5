/*
 * Loads rows for the video wall monitoring table by pairing each screen in the live user sessions
 * with its video wall from the server data. Only sessions whose connection type is VideoWall
 * contribute, and each of their screens becomes its own row. Screens whose wall id is not among
 * the loaded walls get a placeholder wall with the default title. Walls with no live session
 * produce no row, and the view model is enabled only when the VideoWalls feature is present.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CentralServer;
using Csc.Data;
using Garvanex.Shell.Properties;

namespace Garvanex.Shell.Views.TableViews.Monitoring.VideoWalls;

/// <summary>
/// Locked by feature
/// </summary>
public class VideoWallsTableViewModel : MonitoringResourceTableViewModel<VideoWallsResourceTableItem>
{
    #region Constructors (1) 

    public VideoWallsTableViewModel()
    {
        IsEnabled = Globals.Features.Contains(Feature.VideoWalls);
    }

    #endregion Constructors 

    #region Protected methods (1) 

    protected override async Task<GetDataResponse> GetResourceData(GetDataOptions options, CancellationToken cancellationToken)
    {
        var serverData = await GetServerDataAsync(new List<CSObjectTypes>
        {
            CSObjectTypes.VideoWall,
            CSObjectTypes.Resource,
        }, cancellationToken);

        if (serverData is null)
        {
            // Without server data the load returns null and no rows are built.
            return null;
        }

        var videoWalls = serverData.GetReadOnlyEntityMap<VideoWall>();
        var resources = serverData.GetReadOnlyEntityMap<Resource>();

        var result = new List<VideoWallsResourceTableItem>();

        //Fill list of added VideoWalls
        var userSessionStatuses = await Globals.CurrentSession.DataManager.DoAsync(x => x.GetUserSessionStatus(), cancellationToken);
        // A null session list yields an empty, not null, result.
        if (userSessionStatuses is not null)
        {
            foreach (var entry in userSessionStatuses.Where(x => x.ConnectionType == UserConnectionTypes.VideoWall))
            {
                foreach (var screen in entry.VideoWallScreens)
                {
                    if (!videoWalls.TryGetValue(screen.VideoWallId, out var videoWall))
                    {
                        // The placeholder sets only a title, so its other properties keep their
                        // defaults.
                        videoWall = new VideoWall { Title = Resources.VideoWalls_Title_Default };
                    }

                    // Screens that share a wall each get a row, told apart by screen.Index and
                    // carrying the session entry they came from.
                    var video = new VideoWallsResourceTableItem(videoWall, screen.Index, entry);
                    result.Add(video);
                }
            }
        }

        return new GetDataResponse(result.OrderBy(x => x.ItemType)
                                    .ThenBy(x => x.Title)
                                    .ToList());
    }

    #endregion Protected methods 
}
