/*
 * Extends the wheeled robot with a bool array, two integer counts and a name string, appended
 * after the wheeled robot's data in copies and streams. CopyTo and Serialize call the base first,
 * so a full stream holds the visual entity data, then the wheeled robot data, then these four
 * fields. Deserialize must read in that same order. The bool array is written with a leading
 * integer and its length before its elements.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Collections.Generic;
using Microsoft.Dss.Core;
using Microsoft.Dss.Core.Attributes;
using System.Xml.Serialization;
using CS.Base.RobotDesign;
using CS.Rescue.Lib.Proxy;
using Microsoft.Robotics.Simulation.Engine;
using generalPhysicalModel = Microsoft.Robotics.Simulation.Physics;

namespace CS.Rescue.Lib.Proxy
{
    [Browsable(false)]
    [DataContract(Namespace="http://rescuesim.example/2018/01/csrescuelibw.html")]
    [XmlRootAttribute(Namespace="http://rescuesim.example/2018/01/csrescuelibw.html", ElementName="DIY_WheelWithArm_RobotEntity")]
    public class DIY_WheelWithArm_RobotEntity : CS.Rescue.Lib.Proxy.DIY_WheelRobot_Entity, Microsoft.Dss.Core.IDssSerializable, System.ICloneable
    {
        /// <summary>
        /// May be null. A non-null array is copied element by element and serialized with its
        /// length, so its size survives a round trip.
        /// </summary>
        private bool[] _bComponent;
        private int _SensorPara_Num;
        private int _ActuatorPara_Num;
        private string _nickname;
        
        public DIY_WheelWithArm_RobotEntity(): 
                base()
        {
        }
        
        [Browsable(false)]
        [DataMember(Order=-1)]
        public bool[] bComponent
        {
            get
            {
                return this._bComponent;
            }
            set
            {
                this._bComponent = value;
            }
        }
        
        [DataMember(Order=-1)]
        public int SensorPara_Num
        {
            get
            {
                return this._SensorPara_Num;
            }
            set
            {
                this._SensorPara_Num = value;
            }
        }
        
        [DataMember(Order=-1)]
        public int ActuatorPara_Num
        {
            get
            {
                return this._ActuatorPara_Num;
            }
            set
            {
                this._ActuatorPara_Num = value;
            }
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
            DIY_WheelWithArm_RobotEntity typedTarget = ((DIY_WheelWithArm_RobotEntity)(target));
            if ((this._bComponent != null))
            {
                int size;
                size = this._bComponent.Length;
                bool[] tmp;
                tmp = new bool[size];
                // Buffer.ByteLength of a bool array equals its element count, so the whole array
                // is copied into a new one of the same length and the copy does not share the
                // source array.
                System.Buffer.BlockCopy(this._bComponent, 0, tmp, 0, System.Buffer.ByteLength(this._bComponent));
                typedTarget._bComponent = tmp;
            }
            typedTarget._SensorPara_Num = this._SensorPara_Num;
            typedTarget._ActuatorPara_Num = this._ActuatorPara_Num;
            // The name string is shared by reference, which is enough because strings cannot
            // change.
            typedTarget._nickname = this._nickname;
        }
        
        public override object Clone()
        {
            DIY_WheelWithArm_RobotEntity newClass = new DIY_WheelWithArm_RobotEntity();
            this.CopyTo(newClass);
            return newClass;
        }
        
        public override void Serialize(System.IO.BinaryWriter writer)
        {
            base.Serialize(writer);
            if ((this._bComponent == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                // A constant 1 is written before the length. Deserialize reads it into
                // typeArrayIndex so that the length read next lines up.
                writer.Write(1);
                // Example: the array {true, false, true} writes flag 1, int 1, int 3, then three
                // one-byte bools.
                writer.Write(this._bComponent.Length);
                int j;
                for (j = 0; (j < this._bComponent.Length); j = (j + 1))
                {
                    writer.Write(this._bComponent[j]);
                }
            }
            writer.Write(this._SensorPara_Num);
            writer.Write(this._ActuatorPara_Num);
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
                int typeArrayIndex;
                typeArrayIndex = reader.ReadInt32();
                int size;
                size = reader.ReadInt32();
                // A negative size makes the array allocation throw OverflowException.
                this._bComponent = new bool[size];
                int j;
                for (j = 0; (j < size); j = (j + 1))
                {
                    this._bComponent[j] = reader.ReadBoolean();
                }
            }
            // The two counts are read as plain ints right after the array block, matching their
            // position in Serialize.
            this._SensorPara_Num = reader.ReadInt32();
            this._ActuatorPara_Num = reader.ReadInt32();
            isNonNull = reader.ReadByte();
            if ((isNonNull != 0))
            {
                this._nickname = reader.ReadString();
            }
            return this;
        }
    }
}
