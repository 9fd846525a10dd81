using System.Drawing;

namespace 多级参数放大
{
    public class ChangePassword : PlaceholderForm
    {
        /// <summary>
        /// Label and caption both read 修改密码; the client area is 360 by 220.
        /// </summary>
        public ChangePassword()
            : base("修改密码", "修改密码", new Size(360, 220))
        {
        }
    }
}
