using System;

namespace Csc.Infrastructure.Bindings
{
    /// <summary>
    /// A choice a message offers to hide it for a while: Message is the text of the choice, Type
    /// how long.
    /// </summary>
    public class SnoozeInterval
    {
        public SnoozeIntervalType Type { get; set; }

        public string Message { get; set; }

        /// <summary>
        /// When the message shows again (UTC): the start of the next local day for
        /// <see cref="SnoozeIntervalType.Day"/>.
        /// </summary>
        public DateTime? GetExpirationTime()
        {
            switch (Type)
            {
                case SnoozeIntervalType.Day:
                    return DateTime.Today.AddDays(1).ToUniversalTime();
                default:
                    throw new NotSupportedException(Type.ToString());
            }
        }
    }
}
