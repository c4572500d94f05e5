// Stand-in for the video sharing service's administration of shared clips. The stand-in server shares no video, so
// it holds no clips.

using System.Collections.Generic;

namespace VideoSharing
{
    public class SharedClipsAdmin
    {
        private readonly List<SharedClip> _clips = new List<SharedClip>();

        /// <summary>
        /// Up to <paramref name="count"/> clips after the clip <paramref name="afterId"/>, by id.
        /// </summary>
        public void GetClips(int afterId, int count, out List<SharedClip> clips, out bool hasMore)
        {
            var rest = _clips.FindAll(x => x.Id > afterId);
            rest.Sort((x, y) => x.Id.CompareTo(y.Id));
            clips = rest.GetRange(0, System.Math.Min(count, rest.Count));
            hasMore = rest.Count > count;
        }

        public void RemoveClips(List<int> ids)
        {
            _clips.RemoveAll(x => ids.Contains(x.Id));
        }
    }
}
