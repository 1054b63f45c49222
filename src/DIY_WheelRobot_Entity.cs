/*
 * Describes a wheeled robot as a visual entity: a robot type value, two strings, drive settings,
 * up to four wheel entities, a convex chassis mesh, a list of box shapes, a caster sphere and
 * three numeric motion settings. CopyTo builds new instances for every nested wheel and shape so
 * that a clone owns its own parts, while strings and plain values are assigned. Serialize writes
 * the fields in declaration order after the base entity's data, marking each reference-typed field
 * with a presence byte, and Deserialize reads them back in exactly that order. Any change to one
 * of these two methods needs the matching change in the other, and the arm subclass appends its
 * data after this layout.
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
    [XmlRootAttribute(Namespace="http://rescuesim.example/2018/01/csrescuelibw.html", ElementName="DIY_WheelRobot_Entity")]
    public class DIY_WheelRobot_Entity : Microsoft.Robotics.Simulation.Engine.Proxy.VisualEntity, Microsoft.Dss.Core.IDssSerializable, System.ICloneable
    {
        /// <summary>
        /// Stored in the byte stream as its underlying int; see Serialize and Deserialize.
        /// </summary>
        private CS.Base.RobotDesign.RobotType _DIY_Type;
        private string _WheelMesh;
        private string _InterfaceFile;
        private bool _IsEnabled;
        private float _SpeedScaling;
        /// <summary>
        /// The four wheels are independent optional children. Any of them may be null, and each is
        /// handled separately in copying and streaming.
        /// </summary>
        private Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity _RightWheel;
        private Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity _LeftWheel;
        private Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity _backWheel;
        private Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity _frontWheel;
        /// <summary>
        /// Optional. It is copied into a new ConvexMeshShape and written with a presence byte, like
        /// the wheels.
        /// </summary>
        private Microsoft.Robotics.Simulation.Physics.Proxy.ConvexMeshShape _conveMeshShape;
        /// <summary>
        /// Individual entries may be null, and copying and serialization both keep each null in its
        /// position.
        /// </summary>
        private System.Collections.Generic.List<global::Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape> _chassisShapes;
        private Microsoft.Robotics.Simulation.Physics.Proxy.SphereShape _CasterWheelShape;
        /// <summary>
        /// This is a double, unlike the float speed and acceleration, so it takes eight bytes in
        /// the stream rather than four.
        /// </summary>
        private double _RotateDegreesAngleThreshold;
        private float _MaxSpeed;
        private float _Acceleration;
        
        public DIY_WheelRobot_Entity(): 
                base()
        {
        }
        
        [DataMember(Order=-1)]
        public CS.Base.RobotDesign.RobotType DIY_Type
        {
            get
            {
                return this._DIY_Type;
            }
            set
            {
                this._DIY_Type = value;
            }
        }
        
        [DataMember(Order=-1)]
        public string WheelMesh
        {
            get
            {
                return this._WheelMesh;
            }
            set
            {
                this._WheelMesh = value;
            }
        }
        
        [DataMember(Order=-1)]
        public string InterfaceFile
        {
            get
            {
                return this._InterfaceFile;
            }
            set
            {
                this._InterfaceFile = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("True if the drive mechanism is enabled.")]
        public bool IsEnabled
        {
            get
            {
                return this._IsEnabled;
            }
            set
            {
                this._IsEnabled = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Scaling factor to apply to motor torgue requests.")]
        public float SpeedScaling
        {
            get
            {
                return this._SpeedScaling;
            }
            set
            {
                this._SpeedScaling = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Right wheel child entity.")]
        public Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity RightWheel
        {
            get
            {
                return this._RightWheel;
            }
            set
            {
                this._RightWheel = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Left wheel child entity.")]
        public Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity LeftWheel
        {
            get
            {
                return this._LeftWheel;
            }
            set
            {
                this._LeftWheel = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Back wheel child entity.")]
        public Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity backWheel
        {
            get
            {
                return this._backWheel;
            }
            set
            {
                this._backWheel = value;
            }
        }
        
        [Description("Front wheel child entity.")]
        [DataMember(Order=-1)]
        public Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity frontWheel
        {
            get
            {
                return this._frontWheel;
            }
            set
            {
                this._frontWheel = value;
            }
        }
        
        [Description("The Chasis Shape.")]
        [DataMember(Order=-1)]
        public Microsoft.Robotics.Simulation.Physics.Proxy.ConvexMeshShape conveMeshShape
        {
            get
            {
                return this._conveMeshShape;
            }
            set
            {
                this._conveMeshShape = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("List of box shapes that make up the entity.")]
        public System.Collections.Generic.List<Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape> chassisShapes
        {
            get
            {
                return this._chassisShapes;
            }
            set
            {
                this._chassisShapes = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Caster wheel physics shape.")]
        public Microsoft.Robotics.Simulation.Physics.Proxy.SphereShape CasterWheelShape
        {
            get
            {
                return this._CasterWheelShape;
            }
            set
            {
                this._CasterWheelShape = value;
            }
        }
        
        [DataMember(Order=-1)]
        [Description("Threshold for stopping scheduled rotation")]
        public double RotateDegreesAngleThreshold
        {
            get
            {
                return this._RotateDegreesAngleThreshold;
            }
            set
            {
                this._RotateDegreesAngleThreshold = value;
            }
        }
        
        [DataMember(Order=-1)]
        public float MaxSpeed
        {
            get
            {
                return this._MaxSpeed;
            }
            set
            {
                this._MaxSpeed = value;
            }
        }
        
        [DataMember(Order=-1)]
        public float Acceleration
        {
            get
            {
                return this._Acceleration;
            }
            set
            {
                this._Acceleration = value;
            }
        }
        
        /// <summary>
        /// Copies this robot's state into target, which must be a DIY_WheelRobot_Entity or a
        /// subclass. Otherwise the cast throws InvalidCastException after the base fields have
        /// already been copied. The base fields go first, then each field in declaration order.
        /// Strings cannot change, so sharing the reference is enough; each non-null wheel and shape
        /// is copied into a newly built instance.
        /// </summary>
        public override void CopyTo(Microsoft.Dss.Core.IDssSerializable target)
        {
            base.CopyTo(target);
            DIY_WheelRobot_Entity typedTarget = ((DIY_WheelRobot_Entity)(target));
            typedTarget._DIY_Type = this._DIY_Type;
            typedTarget._WheelMesh = this._WheelMesh;
            typedTarget._InterfaceFile = this._InterfaceFile;
            typedTarget._IsEnabled = this._IsEnabled;
            typedTarget._SpeedScaling = this._SpeedScaling;
            // Each wheel gets its own WheelEntity, filled by that wheel's CopyTo, so changing a
            // wheel of the copy leaves this robot's wheel untouched. A null wheel is skipped.
            if ((this._RightWheel != null))
            {
                Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity tmp;
                tmp = new Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity();
                this._RightWheel.CopyTo(tmp);
                typedTarget._RightWheel = tmp;
            }
            if ((this._LeftWheel != null))
            {
                Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity tmp;
                tmp = new Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity();
                this._LeftWheel.CopyTo(tmp);
                typedTarget._LeftWheel = tmp;
            }
            if ((this._backWheel != null))
            {
                Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity tmp;
                tmp = new Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity();
                this._backWheel.CopyTo(tmp);
                typedTarget._backWheel = tmp;
            }
            if ((this._frontWheel != null))
            {
                Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity tmp;
                tmp = new Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity();
                this._frontWheel.CopyTo(tmp);
                typedTarget._frontWheel = tmp;
            }
            if ((this._conveMeshShape != null))
            {
                Microsoft.Robotics.Simulation.Physics.Proxy.ConvexMeshShape tmp;
                tmp = new Microsoft.Robotics.Simulation.Physics.Proxy.ConvexMeshShape();
                this._conveMeshShape.CopyTo(tmp);
                typedTarget._conveMeshShape = tmp;
            }
            // The list is rebuilt element by element. For example, three entries of box, null, box
            // copy to three entries: two new boxes with the null kept in the middle.
            if ((this._chassisShapes != null))
            {
                int count = this._chassisShapes.Count;
                System.Collections.Generic.List<global::Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape> shapes;
                // Sizing the new list to count avoids regrowth while adding.
                shapes = new System.Collections.Generic.List<global::Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape>(count);
                int i;
                for (i = 0; (i < count); i = (i + 1))
                {
                    global::Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape item;
                    // Starting from null means a null source entry becomes a null target entry, so
                    // the indices of both lists still match.
                    item = null;
                    if ((this._chassisShapes[i] != null))
                    {
                        item = new global::Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape();
                        this._chassisShapes[i].CopyTo(item);
                    }
                    shapes.Add(item);
                }
                typedTarget._chassisShapes = shapes;
            }
            // The caster sphere is handled like the wheels: it is copied into a fresh SphereShape
            // only when present.
            if ((this._CasterWheelShape != null))
            {
                Microsoft.Robotics.Simulation.Physics.Proxy.SphereShape tmp;
                tmp = new Microsoft.Robotics.Simulation.Physics.Proxy.SphereShape();
                this._CasterWheelShape.CopyTo(tmp);
                typedTarget._CasterWheelShape = tmp;
            }
            // The three numeric settings are plain values and need no null handling.
            typedTarget._RotateDegreesAngleThreshold = this._RotateDegreesAngleThreshold;
            typedTarget._MaxSpeed = this._MaxSpeed;
            typedTarget._Acceleration = this._Acceleration;
        }
        
        /// <summary>
        /// Returns a new robot filled through CopyTo, so nested wheels and shapes are fresh
        /// instances rather than shared ones.
        /// </summary>
        public override object Clone()
        {
            DIY_WheelRobot_Entity newClass = new DIY_WheelRobot_Entity();
            this.CopyTo(newClass);
            return newClass;
        }
        
        /// <summary>
        /// Writes the base entity first, then every field in a fixed order that Deserialize mirrors
        /// one step at a time. Reordering, adding or removing a write without the matching read
        /// shifts every later value in the stream.
        /// </summary>
        public override void Serialize(System.IO.BinaryWriter writer)
        {
            base.Serialize(writer);
            // The enum is written as a four-byte int; for example, a robot type whose underlying
            // value is 2 appears as the int 2.
            writer.Write(((int)(this._DIY_Type)));
            // Each string is preceded by a presence byte: 0 for null with nothing after it, or 1
            // followed by BinaryWriter's length-prefixed text, so a null string comes back as
            // null.
            if ((this._WheelMesh == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(this._WheelMesh);
            }
            if ((this._InterfaceFile == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(this._InterfaceFile);
            }
            // The bool takes one byte and the float four. Neither can be null, so no flag is
            // written.
            writer.Write(this._IsEnabled);
            writer.Write(this._SpeedScaling);
            // Each wheel follows the same flag pattern; the wheel's own serialized data follows
            // the flag only when the wheel is present.
            if ((this._RightWheel == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                this._RightWheel.Serialize(writer);
            }
            if ((this._LeftWheel == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                this._LeftWheel.Serialize(writer);
            }
            if ((this._backWheel == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                this._backWheel.Serialize(writer);
            }
            if ((this._frontWheel == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                this._frontWheel.Serialize(writer);
            }
            if ((this._conveMeshShape == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                this._conveMeshShape.Serialize(writer);
            }
            // The box list is written as a flag, the element count, then for each element its own
            // flag and, if present, the box data. For example, a list holding a box and then null
            // writes 1, 2, 1, the box data, 0.
            if ((this._chassisShapes == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                writer.Write(this._chassisShapes.Count);
                int i;
                for (i = 0; (i < this._chassisShapes.Count); i = (i + 1))
                {
                    if ((this._chassisShapes[i] == null))
                    {
                        writer.Write(((byte)(0)));
                    }
                    else
                    {
                        writer.Write(((byte)(1)));
                        this._chassisShapes[i].Serialize(writer);
                    }
                }
            }
            if ((this._CasterWheelShape == null))
            {
                writer.Write(((byte)(0)));
            }
            else
            {
                writer.Write(((byte)(1)));
                this._CasterWheelShape.Serialize(writer);
            }
            // Eight bytes for the double threshold, then four each for maximum speed and
            // acceleration, closing this class's part of the stream.
            writer.Write(this._RotateDegreesAngleThreshold);
            writer.Write(this._MaxSpeed);
            writer.Write(this._Acceleration);
        }
        
        /// <summary>
        /// Reads the layout that Serialize writes, in the same order, into this instance and
        /// returns it so the caller can cast the result. A zero presence byte skips the matching
        /// field, and any non-zero byte is taken as present. A stream that ends early makes the
        /// reader throw EndOfStreamException.
        /// </summary>
        public override object Deserialize(System.IO.BinaryReader reader)
        {
            base.Deserialize(reader);
            // The int is cast back to the enum without a range check, so a value with no named
            // member is still accepted.
            this._DIY_Type = ((CS.Base.RobotDesign.RobotType)(reader.ReadInt32()));
            // One flag variable is reused for every optional field.
            byte isNonNull;
            isNonNull = reader.ReadByte();
            if ((isNonNull != 0))
            {
                this._WheelMesh = reader.ReadString();
            }
            isNonNull = reader.ReadByte();
            if ((isNonNull != 0))
            {
                this._InterfaceFile = reader.ReadString();
            }
            this._IsEnabled = reader.ReadBoolean();
            this._SpeedScaling = reader.ReadSingle();
            isNonNull = reader.ReadByte();
            if ((isNonNull != 0))
            {
                // A new WheelEntity deserializes itself from the current position, leaving the
                // reader at the next field's flag.
                this._RightWheel = ((Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity)(new Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity().Deserialize(reader)));
            }
            isNonNull = reader.ReadByte();
            if ((isNonNull != 0))
            {
                this._LeftWheel = ((Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity)(new Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity().Deserialize(reader)));
            }
            isNonNull = reader.ReadByte();
            if ((isNonNull != 0))
            {
                this._backWheel = ((Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity)(new Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity().Deserialize(reader)));
            }
            isNonNull = reader.ReadByte();
            if ((isNonNull != 0))
            {
                this._frontWheel = ((Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity)(new Microsoft.Robotics.Simulation.Engine.Proxy.WheelEntity().Deserialize(reader)));
            }
            isNonNull = reader.ReadByte();
            if ((isNonNull != 0))
            {
                this._conveMeshShape = ((Microsoft.Robotics.Simulation.Physics.Proxy.ConvexMeshShape)(new Microsoft.Robotics.Simulation.Physics.Proxy.ConvexMeshShape().Deserialize(reader)));
            }
            isNonNull = reader.ReadByte();
            if ((isNonNull != 0))
            {
                int count;
                // A negative count makes the List constructor throw ArgumentOutOfRangeException.
                count = reader.ReadInt32();
                this._chassisShapes = new System.Collections.Generic.List<global::Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape>(count);
                int i;
                for (i = 0; (i < count); i = (i + 1))
                {
                    // A null slot is added first so that index i exists. A present box then
                    // replaces it and an absent one stays null, keeping every position as written.
                    this._chassisShapes.Add(null);
                    isNonNull = reader.ReadByte();
                    if ((isNonNull != 0))
                    {
                        this._chassisShapes[i] = ((global::Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape)(new global::Microsoft.Robotics.Simulation.Physics.Proxy.BoxShape().Deserialize(reader)));
                    }
                }
            }
            isNonNull = reader.ReadByte();
            if ((isNonNull != 0))
            {
                this._CasterWheelShape = ((Microsoft.Robotics.Simulation.Physics.Proxy.SphereShape)(new Microsoft.Robotics.Simulation.Physics.Proxy.SphereShape().Deserialize(reader)));
            }
            // These reads must stay in the order double, float, float to match the writes.
            this._RotateDegreesAngleThreshold = reader.ReadDouble();
            this._MaxSpeed = reader.ReadSingle();
            this._Acceleration = reader.ReadSingle();
            return this;
        }
    }
}
