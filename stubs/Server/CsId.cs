// Stand-in for the video management server's CsId: an object's id together with its object type, unique on a server.

using System;

namespace CentralServer
{
    public struct CsId : IEquatable<CsId>
    {
        public CsId(CSObjectTypes objectType, int id)
        {
            ObjectType = objectType;
            Id = id;
        }

        public CSObjectTypes ObjectType { get; }

        public int Id { get; }

        public bool Equals(CsId other)
        {
            return ObjectType == other.ObjectType && Id == other.Id;
        }

        public override bool Equals(object obj)
        {
            return obj is CsId other && Equals(other);
        }

        public override int GetHashCode()
        {
            return ((int)ObjectType * 397) ^ Id;
        }

        public static bool operator ==(CsId left, CsId right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(CsId left, CsId right)
        {
            return !left.Equals(right);
        }

        public override string ToString()
        {
            return ObjectType + "#" + Id;
        }
    }
}
