/*
 * Defines a visual entity type that adds no fields of its own, so copying, cloning and
 * serialization consist only of the base entity's work. Its stream layout is exactly the base
 * layout.
 */
using System;
using System.IO;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using System.Xml.Serialization;
using CS.Rescue.Lib.Proxy;
using generalPhysicalModel = Microsoft.Robotics.Simulation.Physics;
using Microsoft.Robotics.Simulation.Engine;
using Microsoft.Robotics.Simulation.Engine.Proxy;

namespace CS.Rescue.Lib.Proxy
{
    [DataContract(Namespace="http://rescuesim.example/2018/01/csrescuelibw.html")]
    [XmlRootAttribute(Namespace="http://rescuesim.example/2018/01/csrescuelibw.html", ElementName="ViewUpdateEntity")]
    public class ViewUpdateEntity : Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity, Microsoft.Dss.Core.IDssSerializable, System.ICloneable
    {
        
        public ViewUpdateEntity(): 
                base()
        {
        }
        
        public override void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            base.CopyTo(target);
            // The cast adds no data, but it makes CopyTo throw InvalidCastException when target is
            // not a ViewUpdateEntity.
            ViewUpdateEntity typedTarget = ((ViewUpdateEntity)(target));
        }
        
        public override object Clone()
        {
            // Building a ViewUpdateEntity rather than a plain visual entity keeps the copy's type.
            ViewUpdateEntity newClass = new ViewUpdateEntity();
            this.CopyTo(newClass);
            return newClass;
        }
        
        public override void Serialize(System.IO.BinaryWriter writer)
        {
            base.Serialize(writer);
        }
        
        public override object Deserialize(System.IO.BinaryReader reader)
        {
            base.Deserialize(reader);
            return this;
        }
    }
}
