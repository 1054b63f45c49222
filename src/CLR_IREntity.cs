/*
 * Extends the laser range finder entity with a float distance and a ray offset vector, and carries
 * both through copying, cloning and binary serialization. Each method calls the base class first,
 * so the base's fields always come before the two added values, whether in a copy or in a byte
 * stream. Serialize and Deserialize must keep the same order: base data, then the distance as a
 * four-byte float, then the offset.
 */
using System;
using System.IO;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using System.Xml.Serialization;
using CS.Rescue.Lib.Proxy;
using GeneralPhysicalModel = Microsoft.Robotics.Simulation.Physics;
using Microsoft.Robotics.Simulation.Engine;
using sicklrf = CS.Rescue.Lib.Proxy;

namespace CS.Rescue.Lib.Proxy
{
    [DataContract(Namespace="http://rescuesim.example/2018/01/csrescuelibw.html")]
    [XmlRootAttribute(Namespace="http://rescuesim.example/2018/01/csrescuelibw.html", ElementName="CLR_IREntity")]
    public class CLR_IREntity : CLR_LaserRangeFinderEntity, Microsoft.Dss.Core.IDssSerializable, System.ICloneable
    {
        private float _Distance;
        private Microsoft.Robotics.PhysicalModel.Proxy.Vector3 _RayOffset;
        
        public CLR_IREntity(): 
                base()
        {
        }
        
        [DataMember(Order=-1)]
        public float Distance
        {
            get
            {
                return this._Distance;
            }
            set
            {
                this._Distance = value;
            }
        }
        
        [DataMember(Order=-1)]
        public Microsoft.Robotics.PhysicalModel.Proxy.Vector3 RayOffset
        {
            get
            {
                return this._RayOffset;
            }
            set
            {
                this._RayOffset = value;
            }
        }
        
        public override void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            base.CopyTo(target);
            CLR_IREntity typedTarget = ((CLR_IREntity)(target));
            typedTarget._Distance = this._Distance;
            // The offset is assigned directly. The base class instead builds a new instance for
            // its box shape.
            typedTarget._RayOffset = this._RayOffset;
        }
        
        public override object Clone()
        {
            CLR_IREntity newClass = new CLR_IREntity();
            this.CopyTo(newClass);
            return newClass;
        }
        
        public override void Serialize(System.IO.BinaryWriter writer)
        {
            base.Serialize(writer);
            writer.Write(this._Distance);
            // No presence byte comes before the offset, so Deserialize always reads an offset
            // right after the distance.
            this._RayOffset.Serialize(writer);
        }
        
        public override object Deserialize(System.IO.BinaryReader reader)
        {
            base.Deserialize(reader);
            this._Distance = reader.ReadSingle();
            // A fresh Vector3 reads its own fields from the stream and the result is cast back,
            // which leaves the reader just past the offset.
            this._RayOffset = ((Microsoft.Robotics.PhysicalModel.Proxy.Vector3)(new Microsoft.Robotics.PhysicalModel.Proxy.Vector3().Deserialize(reader)));
            return this;
        }
    }
}
