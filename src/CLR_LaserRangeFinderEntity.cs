/*
 * Adds an optional box shape to a visual entity and handles it in copying, cloning and binary
 * serialization. CopyTo gives the target its own box, filled by the box's CopyTo, so the two
 * entities do not share one shape object. In the byte stream the box comes after the base entity's
 * data, behind a one-byte flag: 0 for no box, 1 for a box. Deserialize reads that flag to decide
 * whether box data follows. The IR entity subclass appends its own fields after this layout.
 */
using System;
using System.IO;
using System.ComponentModel;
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
    [XmlRootAttribute(Namespace="http://rescuesim.example/2018/01/csrescuelibw.html", ElementName="CLR_LaserRangeFinderEntity")]
    public class CLR_LaserRangeFinderEntity : Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity, Microsoft.Dss.Core.IDssSerializable, System.ICloneable
    {
        private Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape _LaserBox;
        
        public CLR_LaserRangeFinderEntity(): 
                base()
        {
        }
        
        [Description("The geometry representation of the laser rangefinder.")]
        [DataMember(Order=-1)]
        public Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape LaserBox
        {
            get
            {
                return this._LaserBox;
            }
            set
            {
                this._LaserBox = value;
            }
        }
        
        public override void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            base.CopyTo(target);
            CLR_LaserRangeFinderEntity typedTarget = ((CLR_LaserRangeFinderEntity)(target));
            // Only a non-null box is copied. A new BoxShape is filled from this one, so later
            // edits to either entity's box stay separate.
            if ((this._LaserBox != null))
            {
                Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape tmp;
                tmp = new Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape();
                this._LaserBox.CopyTo(tmp);
                typedTarget._LaserBox = tmp;
            }
        }
        
        public override object Clone()
        {
            CLR_LaserRangeFinderEntity newClass = new CLR_LaserRangeFinderEntity();
            this.CopyTo(newClass);
            return newClass;
        }
        
        public override void Serialize(System.IO.BinaryWriter writer)
        {
            base.Serialize(writer);
            if ((this._LaserBox == null))
            {
                // A zero flag with nothing after it marks an absent box.
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                this._LaserBox.Serialize(writer);
            }
        }
        
        public override object Deserialize(System.IO.BinaryReader reader)
        {
            base.Deserialize(reader);
            byte isNonNull;
            isNonNull = reader.ReadByte();
            // Any non-zero flag means box data follows. For example, the byte 1 followed by box
            // fields yields a new box, while the byte 0 skips the assignment entirely.
            if ((isNonNull != 0))
            {
                this._LaserBox = ((Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape)(new Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape().Deserialize(reader)));
            }
            return this;
        }
    }
}
