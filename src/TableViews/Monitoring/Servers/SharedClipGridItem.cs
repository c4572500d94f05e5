/*
 * Turns one server SharedClip into a read-only grid row. It copies the clip's ids and text and
 * converts its four timestamps from the server's numeric form into UI-time DateTime values. It
 * also keeps the original clip for later use, such as deleting it by id.
 */
using System;
using CentralServer;
using Garvanex.Shell.Helpers;
using VideoSharing;

namespace Garvanex.Shell.Views.TableViews.Monitoring.Servers
{
    public class SharedClipGridItem : TableItem
    {
        public SharedClipGridItem(int serverId, SharedClip sharedClip)
        {
            SharedClip = sharedClip;
            Id = sharedClip.Id;
            ServerId = serverId;
            ParentId = sharedClip.ParentId;
            Title = sharedClip.Title;
            Description = sharedClip.Description;
            Email = sharedClip.EMails;

            // Each time value goes through DoubleToDate and then FromServerToUiTime, so all four
            // date properties share the same conversion.
            StartTime = ConversionHelpers.FromServerToUiTime(ConversionHelpers.DoubleToDate(sharedClip.StartTime));
            EndTime = ConversionHelpers.FromServerToUiTime(ConversionHelpers.DoubleToDate(sharedClip.EndTime));
            CreatedTime = ConversionHelpers.FromServerToUiTime(ConversionHelpers.DoubleToDate(sharedClip.CreatedTime));
            ClipGuid = sharedClip.ClipGuid;
            ExpirationTime = ConversionHelpers.FromServerToUiTime(ConversionHelpers.DoubleToDate(sharedClip.ExpirationTime)); 

            UserId = sharedClip.UserId;
        }
        public int Id { get; }
        /// <summary>
        /// Kept whole so the delete command can read SharedClip.Id from the selected rows.
        /// </summary>
        public SharedClip SharedClip { get; }

        public int UserId { get; }
        public string Email { get; }
        public Guid ClipGuid { get; }
        public int ParentId { get; }
        public string Title { get; }
        public string Description { get; }
        public DateTime? CreatedTime { get; }
        public DateTime? EndTime { get; }
        public DateTime? StartTime { get; }
        public DateTime? ExpirationTime { get; }
        public int ServerId { get; }
    }
   
}
