/*
 * Grid row for either a video wall group or a video wall. Only the wall constructor fills Matrix,
 * ScreenCount and ServerId, so group rows keep default values.
 */
namespace Garvanex.Shell.Views.TableViews.Configuration.VideoWalls;

using Garvanex.Shell.Properties;
using CentralServer;

public class VideoWallsTableItem : ResourceTableItem
{
    public VideoWallsTableItem(VideoWallGroup videoWallGroup)
        : base(videoWallGroup)
    {
    }

    public VideoWallsTableItem(VideoWall videoWall)
        : base(videoWall)
    {
        // A ServerId of 0 leaves the property null, so the server column shows nothing.
        if (videoWall.ServerId != 0)
        {
            this.ServerId = videoWall.ServerId;
        }

        // Any failure counting screens or formatting falls back to 0 screens and the default
        // matrix format filled with 0 and 0.
        try
        {
            this.ScreenCount = videoWall.GetScreens().Count;
            this.Matrix = string.Format(Resources.VideoWallsTableItem_Matrix_Format,
                                        videoWall.RowCount,
                                        videoWall.ColumnCount);
        }
        catch
        {
            this.ScreenCount = 0;
            this.Matrix = string.Format(Resources.VideoWallsTableItem_Matrix_DefaultFormat, 0, 0);
        }
    }

    public string Matrix { get; private set; }

    public int ScreenCount { get; private set; }

    public int? ServerId { get; private set; }
}
