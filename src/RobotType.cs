namespace CS.Base.RobotDesign
{
    /// <summary>
    /// The kinds of robot this library describes. DIY_WheelRobot_Entity writes the value as an
    /// Int32, so members keep their order.
    /// </summary>
    public enum RobotType
    {
        DIY_WheelRobot,
        DIY_WheelWithArm_Robot,
    }
}
