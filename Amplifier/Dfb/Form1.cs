namespace Dfb
{
    /// <summary>
    /// Seed wavelength (nm) and power last entered in the fiber DFB seed window; the main window
    /// shows them.
    /// </summary>
    public class Form1
    {
        public static double WaveValue;
        public static double Power_1;
    }
}
