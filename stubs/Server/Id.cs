// Stand-in for the video management server's object id value: the number that names a stored object.

namespace CentralServer
{
    public struct Id
    {
        public Id(int value)
        {
            Value = value;
        }

        public int Value { get; }

        public static explicit operator Id(int value)
        {
            return new Id(value);
        }
    }
}
