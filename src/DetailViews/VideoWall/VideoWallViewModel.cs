/*
 * Provides the resource view model for video walls, registering the Details page and seeding each
 * new wall.
 */
using System.Collections.Generic;
using System.Windows;

namespace Garvanex.Shell.Views.DetailViews.VideoWall
{
    public class VideoWallViewModel : ResourceViewModel<CentralServer.VideoWall>
    {
        public VideoWallViewModel() : base()
        {
            //add page view models
            {
                PageViewModelInfos.Register(new PageViewModelInfo(PageViewType.Details));
            }

        }

        protected override CentralServer.VideoWall GetNewItem()
        {
            // A new wall is a single cell, 1 by 1, holding one screen with Id 1 whose rectangle 0,
            // 0, 1, 1 covers the whole wall.
            var newItem = base.GetNewItem();
            newItem.RowCount = 1;
            newItem.ColumnCount = 1;
            List<CentralServer.VideoWallScreen> channels = new List<CentralServer.VideoWallScreen>
            {
                new CentralServer.VideoWallScreen
                {
                    Id = 1,
                    Rect = new Rect(0, 0, 1, 1)
                }
            };
            newItem.SetScreens(channels);
            return newItem;
        }
    }
}
