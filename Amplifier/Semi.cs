namespace 多级参数放大
{
    /// <summary>
    /// Current (mA) and temperature (℃) of the semiconductor seed, shown by the main window.
    /// </summary>
    public static class Semi
    {
        public static double Current_1;
        public static double Temp_1;
    }
}
