/*
 * Fills one wheel-with-arm robot with a value in each kind of field it exposes, clones it, writes
 * the clone to an in-memory binary stream, and reads the stream back into a new instance. It then
 * prints every field of that instance. The output therefore shows what survived both the copy and
 * the round trip.
 */
using System;
using System.IO;
using System.Collections.Generic;
using CS.Rescue.Lib.Proxy;
using Microsoft.Robotics.Simulation.Engine.Proxy;
using Microsoft.Robotics.Simulation.Physics.Proxy;

namespace CS.Rescue.Lib.Example
{
    /// <summary>
    /// Does the host's part for one entity: builds a wheel robot with an arm, clones it, carries the
    /// clone across as a binary stream and prints what came back.
    /// </summary>
    public class Program
    {
        public static void Main()
        {
            DIY_WheelWithArm_RobotEntity robot = new DIY_WheelWithArm_RobotEntity();
            robot.WheelMesh = "wheel.obj";
            robot.RightWheel = new WheelEntity();
            robot.LeftWheel = new WheelEntity();
            robot.chassisShapes = new List<BoxShape>();
            robot.chassisShapes.Add(new BoxShape());
            // A null slot between two boxes shows whether nulls keep their place in the list; if
            // they do, the printout reads [box, null, box].
            robot.chassisShapes.Add(null);
            robot.chassisShapes.Add(new BoxShape());
            robot.bComponent = new bool[] { true, false, true };
            robot.SensorPara_Num = 3;
            robot.ActuatorPara_Num = 2;
            robot.MaxSpeed = 1.5f;
            robot.nickname = "Rescuer";

            // Clone returns object, so the cast is needed, and writing the clone rather than the
            // robot makes the printout depend on copying as well as serialization.
            DIY_WheelWithArm_RobotEntity clone = ((DIY_WheelWithArm_RobotEntity)(robot.Clone()));
            MemoryStream stream = new MemoryStream();
            clone.Serialize(new BinaryWriter(stream));
            // Rewinds to the first byte; without it the reader would start at the end of what was
            // written and its first read would fail.
            stream.Position = 0;
            // Deserialize is called on a new, empty instance, and the object it returns is cast
            // back to the robot type.
            DIY_WheelWithArm_RobotEntity received = ((DIY_WheelWithArm_RobotEntity)(new DIY_WheelWithArm_RobotEntity().Deserialize(new BinaryReader(stream))));

            Console.WriteLine("WheelMesh: " + received.WheelMesh);
            Console.WriteLine("RightWheel: " + ((received.RightWheel != null) ? "set" : "null"));
            Console.WriteLine("LeftWheel: " + ((received.LeftWheel != null) ? "set" : "null"));
            List<string> slots = new List<string>();
            foreach (BoxShape shape in received.chassisShapes)
            {
                slots.Add(((shape != null) ? "box" : "null"));
            }
            Console.WriteLine("chassisShapes: [" + string.Join(", ", slots) + "]");
            Console.WriteLine("bComponent: [" + string.Join(", ", received.bComponent) + "]");
            Console.WriteLine("SensorPara_Num: " + received.SensorPara_Num);
            Console.WriteLine("ActuatorPara_Num: " + received.ActuatorPara_Num);
            Console.WriteLine("MaxSpeed: " + received.MaxSpeed);
            Console.WriteLine("nickname: " + received.nickname);
            // The stream held nothing before Serialize, so its length is exactly the number of
            // bytes the clone wrote.
            Console.WriteLine("Stream length: " + stream.Length + " bytes");
        }
    }
}
