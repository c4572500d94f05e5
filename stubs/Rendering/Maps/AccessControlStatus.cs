// Stand-in for the map library's status of an access control item as a set of status bits.
using Clt.DomainResources;

namespace Csc.D2D.Maps
{
    public class AccessControlStatus
    {
        public long Value { get; set; }

        public void SetBit(AccessControlStatusBitIndexes bit)
        {
            Value |= 1L << (int)bit;
        }

        public void ClearBit(AccessControlStatusBitIndexes bit)
        {
            Value &= ~(1L << (int)bit);
        }

        public bool IsSet(AccessControlStatusBitIndexes bit)
        {
            return (Value & (1L << (int)bit)) != 0;
        }
    }
}
