/*
 * Adds two integers, color and team, to a single-shape entity and carries them through copying,
 * cloning and binary serialization. Both are plain ints, so CopyTo assigns them and the stream
 * holds them as two four-byte values after the base entity's data, color first. Serialize and
 * Deserialize must keep that order, since changing one without the other would swap the two values
 * on reading.
 */
using System;
using System.ComponentModel;
using System.IO;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using System.Xml.Serialization;
using CS.Rescue.Lib.Proxy;
using Microsoft.Robotics.Simulation.Engine;
using Microsoft.Dss.ServiceModel.DsspServiceBase;
using System.Collections.Generic;
using Microsoft.Ccr.Core;
using Microsoft.Dss.Core.DsspHttp;
using Microsoft.Dss.Core.Transforms;
using Microsoft.Robotics.Simulation.Engine.Proxy;
using Microsoft.Robotics.PhysicalModel.Proxy;
using SimulatedBumper = Microsoft.Robotics.Services.ContactSensor.Proxy;

namespace CS.Rescue.Lib.Proxy
{
    [Browsable(false)]
    [DataContract(Namespace="http://rescuesim.example/2018/01/csrescuelibw.html")]
    [XmlRootAttribute(Namespace="http://rescuesim.example/2018/01/csrescuelibw.html", ElementName="LED_Light")]
    public class LED_Light : Microsoft.Robotics.Simulation.Engine.Proxy.SingleShapeEntity, Microsoft.Dss.Core.IDssSerializable, System.ICloneable
    {
        /// <summary>
        /// No range is enforced here; any int is stored, copied and written as is.
        /// </summary>
        private int _color;
        private int _team;
        
        public LED_Light(): 
                base()
        {
        }
        
        [DataMember(Order=-1)]
        public int color
        {
            get
            {
                return this._color;
            }
            set
            {
                this._color = value;
            }
        }
        
        [DataMember(Order=-1)]
        public int team
        {
            get
            {
                return this._team;
            }
            set
            {
                this._team = value;
            }
        }
        
        public override void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            base.CopyTo(target);
            // The cast throws InvalidCastException when target is not an LED_Light, after the base
            // fields have already been copied.
            LED_Light typedTarget = ((LED_Light)(target));
            typedTarget._color = this._color;
            typedTarget._team = this._team;
        }
        
        public override object Clone()
        {
            LED_Light newClass = new LED_Light();
            this.CopyTo(newClass);
            return newClass;
        }
        
        public override void Serialize(System.IO.BinaryWriter writer)
        {
            base.Serialize(writer);
            writer.Write(this._color);
            writer.Write(this._team);
        }
        
        public override object Deserialize(System.IO.BinaryReader reader)
        {
            base.Deserialize(reader);
            // Reads color and then team, mirroring the write order. A stream that ends early makes
            // the reader throw EndOfStreamException.
            this._color = reader.ReadInt32();
            this._team = reader.ReadInt32();
            return this;
        }
    }
}
