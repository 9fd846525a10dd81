/*
 * Hands two texts and a 620×520 size to PlaceholderForm and adds nothing else.
 */
using System.Drawing;

namespace 多级参数放大
{
    public class TempTwo : PlaceholderForm
    {
        public TempTwo()
            : base("双级温控", "TempTwo", new Size(620, 520))
        {
        }
    }
}
