/*
 * Adds one optional name string to a visual entity and carries it through copying, cloning and
 * binary serialization. In the stream the name comes after the base entity's data, preceded by a
 * presence byte that Deserialize checks before reading the text.
 */
using System;
using System.IO;
using Microsoft.Dss.Core;
using System.Xml.Serialization;
using Microsoft.Dss.Core.Attributes;
using CS.Rescue.Lib.Proxy;

namespace CS.Rescue.Lib.Proxy
{
    [XmlRootAttribute(Namespace="http://rescuesim.example/2018/01/csrescuelibw.html", ElementName="RE_Speaker")]
    [DataContract(Namespace="http://rescuesim.example/2018/01/csrescuelibw.html")]
    public class RE_Speaker : Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity, Microsoft.Dss.Core.IDssSerializable, System.ICloneable
    {
        private string _nickname;
        
        public RE_Speaker(): 
                base()
        {
        }
        
        [DataMember(Order=-1)]
        public string nickname
        {
            get
            {
                return this._nickname;
            }
            set
            {
                this._nickname = value;
            }
        }
        
        public override void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            base.CopyTo(target);
            RE_Speaker typedTarget = ((RE_Speaker)(target));
            // Only the reference is copied; strings cannot change, so the copy and this speaker
            // cannot affect each other through it.
            typedTarget._nickname = this._nickname;
        }
        
        public override object Clone()
        {
            RE_Speaker newClass = new RE_Speaker();
            this.CopyTo(newClass);
            return newClass;
        }
        
        public override void Serialize(System.IO.BinaryWriter writer)
        {
            base.Serialize(writer);
            // Byte 0 means no name and ends this class's data. Byte 1 is followed by the
            // length-prefixed string.
            if ((this._nickname == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(this._nickname);
            }
        }
        
        public override object Deserialize(System.IO.BinaryReader reader)
        {
            base.Deserialize(reader);
            byte isNonNull;
            isNonNull = reader.ReadByte();
            if ((isNonNull != 0))
            {
                this._nickname = reader.ReadString();
            }
            return this;
        }
    }
}
