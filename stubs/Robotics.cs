// Plain stand-in for the robotics runtime's simulation proxy types, which no registry serves.
// The engine's own entity and shape state is not rebuilt: these types hold no fields but
// Vector3's, and their methods do only what a plain base must.
using System;
using System.IO;
using Microsoft.Dss.Core;

namespace Microsoft.Robotics.Simulation.Engine.Proxy
{
    public class VisualEntity : IDssSerializable, ICloneable
    {
        public VisualEntity()
        {
        }

        public virtual void CopyTo(IDssSerializable target)
        {
        }

        public virtual object Clone()
        {
            VisualEntity newClass = new VisualEntity();
            this.CopyTo(newClass);
            return newClass;
        }

        public virtual void Serialize(BinaryWriter writer)
        {
        }

        public virtual object Deserialize(BinaryReader reader)
        {
            return this;
        }
    }

    public class SingleShapeEntity : VisualEntity
    {
    }

    public class WheelEntity : VisualEntity
    {
    }
}

namespace Microsoft.Robotics.Simulation.Physics.Proxy
{
    public class BoxShape : Shape
    {
    }

    public class ConvexMeshShape : Shape
    {
    }

    public class SphereShape : Shape
    {
    }

    /// <summary>
    /// Common base of the shapes above, holding the members that the proxies call on each.
    /// </summary>
    public class Shape
    {
        public void CopyTo(Shape target)
        {
        }

        public void Serialize(BinaryWriter writer)
        {
        }

        public object Deserialize(BinaryReader reader)
        {
            return this;
        }
    }
}

namespace Microsoft.Robotics.PhysicalModel.Proxy
{
    public struct Vector3
    {
        public float X;
        public float Y;
        public float Z;

        public void Serialize(BinaryWriter writer)
        {
            writer.Write(this.X);
            writer.Write(this.Y);
            writer.Write(this.Z);
        }

        public object Deserialize(BinaryReader reader)
        {
            this.X = reader.ReadSingle();
            this.Y = reader.ReadSingle();
            this.Z = reader.ReadSingle();
            return this;
        }
    }
}
