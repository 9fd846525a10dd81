using System.Drawing;

namespace 多级参数放大
{
    public class Gentec_EO : PlaceholderForm
    {
        /// <summary>
        /// Label and caption both read 功率计; the client area is 420 by 300.
        /// </summary>
        public Gentec_EO()
            : base("功率计", "功率计", new Size(420, 300))
        {
        }
    }
}
