/*
 * Tests the entity proxies with xUnit. Theories run each listed type through cloning and binary
 * round trips, once fully filled and once as constructed. Facts check single edge cases: empty
 * lists, array copies, byte layout, bad counts, truncated streams and cross-type copies. Filled
 * builds the inputs and AssertAlike compares results deeply. Serialized rewinds its stream before
 * returning it, and Deserialized requires every written byte to be read back.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using CS.Base.RobotDesign;
using CS.Rescue.Lib.Proxy;
using Microsoft.Dss.Core;
using Microsoft.Robotics.PhysicalModel.Proxy;
using Microsoft.Robotics.Simulation.Physics.Proxy;
using Xunit;

namespace CS.Rescue.Lib.Proxy.Tests
{
    public class EntityTests
    {
        /// <summary>
        /// The eight entity types that each theory runs once apiece.
        /// </summary>
        public static TheoryData<Type> Entities => new TheoryData<Type>
        {
            typeof(DIY_WheelRobot_Entity), typeof(DIY_WheelWithArm_RobotEntity), typeof(CLR_LaserRangeFinderEntity),
            typeof(CLR_IREntity), typeof(LED_Light), typeof(RE_MusicPlayer), typeof(RE_Speaker), typeof(ViewUpdateEntity),
        };

        /// <summary>
        /// An entity of the given type with every property set, each number to a value of its own,
        /// and the box list holding a null slot between two boxes.
        /// </summary>
        static IDssSerializable Filled(Type type)
        {
            // The type needs a public parameterless constructor and must implement
            // IDssSerializable, or this line throws.
            IDssSerializable entity = (IDssSerializable)Activator.CreateInstance(type);
            int n = 0;
            foreach (PropertyInfo p in type.GetProperties())
            {
                // n rises for every property, numeric or not, so values differ across properties;
                // for example, the third property gets 3 if it is an int or 3.5f if it is a float.
                n = n + 1;
                Type t = p.PropertyType;
                // The enum, bool and string choices differ from their defaults, so a field that is
                // dropped shows up as a mismatch. Any other type, such as a wheel, is built with
                // its own parameterless constructor.
                object value =
                    t == typeof(string) ? p.Name :
                    t == typeof(int) ? n :
                    t == typeof(float) ? n + 0.5f :
                    t == typeof(double) ? n + 0.25 :
                    t == typeof(bool) ? true :
                    t == typeof(bool[]) ? new[] { true, false, true } :
                    t == typeof(RobotType) ? RobotType.DIY_WheelWithArm_Robot :
                    t == typeof(Vector3) ? new Vector3 { X = n, Y = n + 1, Z = n + 2 } :
                    t == typeof(List<BoxShape>) ? new List<BoxShape> { new BoxShape(), null, new BoxShape() } :
                    Activator.CreateInstance(t);
                // Every public property must have a setter, or SetValue throws.
                p.SetValue(entity, value);
            }
            return entity;
        }

        /// <summary>
        /// Compares values, and the properties of entities, deeply. With fresh set, every object
        /// but a string must be another instance than the expected one.
        /// </summary>
        static void AssertAlike(object expected, object actual, bool fresh)
        {
            // These are leaves. Arrays go to xUnit's element-wise equality, and structs such as
            // Vector3 are compared field by field.
            if (expected == null || expected is string || expected is Array || expected.GetType().IsValueType)
            {
                Assert.Equal(expected, actual);
            }
            else
            {
                // The type must match exactly, so a copy that comes back as a base type fails.
                Assert.IsType(expected.GetType(), actual);
                if (expected is IList list)
                {
                    Assert.Equal(list.Count, ((IList)actual).Count);
                    for (int i = 0; i < list.Count; i = i + 1)
                    {
                        // A null slot recurses into the first branch, which then requires the
                        // actual slot to be null too.
                        AssertAlike(list[i], ((IList)actual)[i], fresh);
                    }
                }
                else
                {
                    // A type with no public properties, such as BoxShape, is checked only for its
                    // type and, when fresh is set, its identity.
                    foreach (PropertyInfo p in expected.GetType().GetProperties())
                    {
                        AssertAlike(p.GetValue(expected), p.GetValue(actual), fresh);
                    }
                }
            }
            // Arrays and lists are reference types, so with fresh set a clone that shares the
            // original's bool[] or list fails here.
            if (fresh && expected != null && !(expected is string) && !expected.GetType().IsValueType)
            {
                Assert.NotSame(expected, actual);
            }
        }

        /// <summary>
        /// Rewinding lets the reader start at the first byte the entity wrote.
        /// </summary>
        static MemoryStream Serialized(IDssSerializable entity)
        {
            MemoryStream stream = new MemoryStream();
            entity.Serialize(new BinaryWriter(stream));
            stream.Position = 0;
            return stream;
        }

        /// <summary>
        /// Deserializes into a new instance of the type, and checks that the whole stream was read.
        /// </summary>
        static object Deserialized(Type type, MemoryStream stream)
        {
            object result = ((IDssSerializable)Activator.CreateInstance(type)).Deserialize(new BinaryReader(stream));
            // Equal position and length mean Deserialize read exactly as many bytes as Serialize
            // wrote; a field that is written but not read fails here.
            Assert.Equal(stream.Length, stream.Position);
            return result;
        }

        [Theory]
        [MemberData(nameof(Entities))]
        public void Clone_CopiesEveryFieldIntoFreshChildren(Type type)
        {
            IDssSerializable source = Filled(type);
            AssertAlike(source, source.Clone(), true);
        }

        [Theory]
        [MemberData(nameof(Entities))]
        public void SerializeThenDeserialize_GivesBackEveryField(Type type)
        {
            IDssSerializable source = Filled(type);
            // Identity is not checked, since the values come from a separate instance anyway.
            AssertAlike(source, Deserialized(type, Serialized(source)), false);
        }

        [Theory]
        [MemberData(nameof(Entities))]
        public void NullChildrenStringsAndListsComeBackNull(Type type)
        {
            // The entity is left as its constructor made it, so the round trip must keep any unset
            // children, strings and lists as they were.
            IDssSerializable source = (IDssSerializable)Activator.CreateInstance(type);
            AssertAlike(source, Deserialized(type, Serialized(source)), false);
        }

        [Fact]
        public void EmptyListComesBackEmpty()
        {
            // An empty list, as distinct from a null one, must come back as an empty list.
            DIY_WheelRobot_Entity source = new DIY_WheelRobot_Entity();
            source.chassisShapes = new List<BoxShape>();
            DIY_WheelRobot_Entity result = (DIY_WheelRobot_Entity)Deserialized(source.GetType(), Serialized(source));
            Assert.Empty(result.chassisShapes);
        }

        [Fact]
        public void ArmFlags_StayAsTheyWereWhenTheSourceChangesAfterClone()
        {
            DIY_WheelWithArm_RobotEntity source = new DIY_WheelWithArm_RobotEntity();
            source.bComponent = new[] { true, false, true, true };
            DIY_WheelWithArm_RobotEntity clone = (DIY_WheelWithArm_RobotEntity)source.Clone();
            // Changing both the first and the last flag catches a clone that shares the array, as
            // well as one that copies only part of it.
            source.bComponent[0] = false;
            source.bComponent[3] = false;
            Assert.Equal(new[] { true, false, true, true }, clone.bComponent);
        }

        [Fact]
        public void IREntity_WritesRayOffsetAfterLaserBoxAndDistance()
        {
            CLR_IREntity source = new CLR_IREntity();
            source.LaserBox = new BoxShape();
            source.Distance = 2.5f;
            source.RayOffset = new Vector3 { X = 1, Y = 2, Z = 3 };
            BinaryReader reader = new BinaryReader(Serialized(source));
            // The leading byte 1 stands for the set LaserBox, and the box adds no bytes of its own
            // because Shape.Serialize writes nothing. The stream is 17 bytes: 1 + 4 for Distance +
            // 12 for the three floats.
            Assert.Equal(1, reader.ReadByte());
            Assert.Equal(2.5f, reader.ReadSingle());
            Assert.Equal(new[] { 1f, 2f, 3f }, new[] { reader.ReadSingle(), reader.ReadSingle(), reader.ReadSingle() });
            Assert.Equal(reader.BaseStream.Length, reader.BaseStream.Position);
        }

        [Fact]
        public void NegativeCountsFromTheStream_Throw()
        {
            MemoryStream list = new MemoryStream();
            BinaryWriter writer = new BinaryWriter(list);
            // The values are written byte by byte up to the list count, and -1 is placed there.
            writer.Write((int)RobotType.DIY_WheelRobot);
            writer.Write(new byte[] { 0, 0 });
            writer.Write(false);
            writer.Write(0f);
            writer.Write(new byte[] { 0, 0, 0, 0, 0, 1 });
            writer.Write(-1);
            list.Position = 0;
            Assert.Throws<ArgumentOutOfRangeException>(() => new DIY_WheelRobot_Entity().Deserialize(new BinaryReader(list)));

            // The arm's stream is the wheel robot's followed by its own fields.
            MemoryStream flags = Serialized(new DIY_WheelRobot_Entity());
            // Appends the arm's own values after a default wheel robot's stream; the last of them,
            // -1, is the flag count.
            flags.Position = flags.Length;
            writer = new BinaryWriter(flags);
            writer.Write((byte)1);
            writer.Write(1);
            writer.Write(-1);
            flags.Position = 0;
            Assert.Throws<OverflowException>(() => new DIY_WheelWithArm_RobotEntity().Deserialize(new BinaryReader(flags)));
        }

        [Fact]
        public void StreamCutShort_ThrowsEndOfStream()
        {
            byte[] bytes = Serialized(Filled(typeof(DIY_WheelWithArm_RobotEntity))).ToArray();
            // Drops the last byte, so the final read runs past the end of the stream.
            MemoryStream cut = new MemoryStream(bytes, 0, bytes.Length - 1);
            Assert.Throws<EndOfStreamException>(() => new DIY_WheelWithArm_RobotEntity().Deserialize(new BinaryReader(cut)));
        }

        [Fact]
        public void ViewUpdateEntity_CopyToAnotherEntityType_ThrowsInvalidCast()
        {
            // CopyTo into an entity of another type is expected to fail on a cast.
            Assert.Throws<InvalidCastException>(() => new ViewUpdateEntity().CopyTo(new RE_Speaker()));
        }
    }
}
