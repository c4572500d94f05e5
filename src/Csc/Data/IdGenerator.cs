using System.Threading;

namespace Csc.Data
{
    /// <summary>
    /// Temporary ids for objects made in the console and not yet saved: negative, so they never meet
    /// the positive ids the server gives on save; each call returns a new one.
    /// </summary>
    public class IdGenerator
    {
        private int _lastId;

        public IdGenerator()
        {
        }

        /// <summary>
        /// Ids counted down from <paramref name="start"/> (exclusive), for instance from -100.
        /// </summary>
        public IdGenerator(int start)
        {
            _lastId = start;
        }

        public int GetNextId()
        {
            return Interlocked.Decrement(ref _lastId);
        }
    }
}
