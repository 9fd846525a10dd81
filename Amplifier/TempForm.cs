/*
 * Hands two texts and a 420×300 size to PlaceholderForm and adds nothing else.
 */
using System.Drawing;

namespace 多级参数放大
{
    public class TempForm : PlaceholderForm
    {
        public TempForm()
            : base("温度设置", "温度设置", new Size(420, 300))
        {
        }
    }
}
