/*
 * Adds two optional strings, a name and a music file name, to a visual entity and carries them
 * through copying, cloning and binary serialization. CopyTo shares the string references, which is
 * enough since strings cannot change. In the stream each string follows the base entity's data
 * behind its own presence byte, name first, and Deserialize reads the bytes back in that order.
 */
using System;
using System.ComponentModel;
using System.IO;
using Microsoft.Dss.Core;
using System.Xml.Serialization;
using Microsoft.Dss.Core.Attributes;
using CS.Rescue.Lib.Proxy;

namespace CS.Rescue.Lib.Proxy
{
    [XmlRootAttribute(Namespace="http://rescuesim.example/2018/01/csrescuelibw.html", ElementName="RE_MusicPlayer")]
    [DataContract(Namespace="http://rescuesim.example/2018/01/csrescuelibw.html")]
    public class RE_MusicPlayer : Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity, Microsoft.Dss.Core.IDssSerializable, System.ICloneable
    {
        private string _nickname;
        private string _MusicFileName;
        
        public RE_MusicPlayer(): 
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
        
        [DataMember(Order=-1)]
        [Description("The music File.")]
        public string MusicFileName
        {
            get
            {
                return this._MusicFileName;
            }
            set
            {
                this._MusicFileName = value;
            }
        }
        
        public override void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            base.CopyTo(target);
            // A target of any other type makes this cast throw InvalidCastException once the base
            // fields are already copied.
            RE_MusicPlayer typedTarget = ((RE_MusicPlayer)(target));
            typedTarget._nickname = this._nickname;
            typedTarget._MusicFileName = this._MusicFileName;
        }
        
        public override object Clone()
        {
            RE_MusicPlayer newClass = new RE_MusicPlayer();
            this.CopyTo(newClass);
            return newClass;
        }
        
        public override void Serialize(System.IO.BinaryWriter writer)
        {
            base.Serialize(writer);
            // A null name writes a single 0 byte. Otherwise 1 is followed by the length-prefixed
            // text, so a name of four ASCII characters takes 1 + 1 + 4 bytes.
            if ((this._nickname == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(this._nickname);
            }
            // The file name uses the same flag-then-text pattern, written after the name.
            if ((this._MusicFileName == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(this._MusicFileName);
            }
        }
        
        public override object Deserialize(System.IO.BinaryReader reader)
        {
            base.Deserialize(reader);
            byte isNonNull;
            isNonNull = reader.ReadByte();
            // Each flag is checked before a string is read, so a null written by Serialize leads
            // to no assignment here.
            if ((isNonNull != 0))
            {
                this._nickname = reader.ReadString();
            }
            isNonNull = reader.ReadByte();
            if ((isNonNull != 0))
            {
                this._MusicFileName = reader.ReadString();
            }
            return this;
        }
    }
}
