// Stand-in for the host framework: the identity of a core object, as a dictionary key.
using System;

namespace Siemens.Automation.ObjectFrame
{
    public struct ObjectId : IEquatable<ObjectId>
    {
        private readonly Guid m_Id;
        public ObjectId(Guid id) { m_Id = id; }
        public bool Equals(ObjectId other) => m_Id == other.m_Id;
        public override bool Equals(object obj) => obj is ObjectId other && Equals(other);
        public override int GetHashCode() => m_Id.GetHashCode();
        public override string ToString() => m_Id.ToString();
        public static implicit operator ObjectId(Guid id) => new ObjectId(id);
    }
}
