using System.Drawing;

namespace 多级参数放大
{
    public class PulsePicker : PlaceholderForm
    {
        public PulsePicker()
            : base("脉冲选择", "PulsePicker", new Size(620, 520))
        {
        }
    }
}
