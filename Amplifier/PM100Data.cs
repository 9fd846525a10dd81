namespace 多级参数放大
{
    /// <summary>
    /// "ON" while the device reports a pump current above zero, otherwise "OFF"; the main window
    /// sets it from each status reply.
    /// </summary>
    public static class PM100Data
    {
        public static string Make = "OFF";
    }
}
