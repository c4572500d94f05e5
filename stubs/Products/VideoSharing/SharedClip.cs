// Stand-in for a video clip shared through the video sharing service (times are OLE dates in server time).
using System;
using System.Collections.Generic;

namespace VideoSharing
{
    public class SharedClip
    {
        public int Id { get; set; }
        public int ParentId { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string EMails { get; set; }
        public double StartTime { get; set; }
        public double EndTime { get; set; }
        public double CreatedTime { get; set; }
        public double ExpirationTime { get; set; }
        public Guid ClipGuid { get; set; }
        public int UserId { get; set; }
    }
}
