using System.Drawing;

namespace 多级参数放大
{
    public class Form2 : PlaceholderForm
    {
        /// <summary>
        /// Label and caption both read 系统设置; the client area is 420 by 300.
        /// </summary>
        public Form2()
            : base("系统设置", "系统设置", new Size(420, 300))
        {
        }
    }
}
