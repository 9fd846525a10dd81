using System.Drawing;

namespace 多级参数放大
{
    public class LaserPoint_6kw : PlaceholderForm
    {
        /// <summary>
        /// Label and caption both read 6kW 功率计; the client area is 420 by 300.
        /// </summary>
        public LaserPoint_6kw()
            : base("6kW 功率计", "6kW 功率计", new Size(420, 300))
        {
        }
    }
}
