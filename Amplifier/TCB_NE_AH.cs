/*
 * Passes PlaceholderForm two fixed texts, the second being the class name, and a 620 by 520 size.
 */
using System.Drawing;

namespace 多级参数放大
{
    public class TCB_NE_AH : PlaceholderForm
    {
        public TCB_NE_AH()
            : base("温控板", "TCB_NE_AH", new Size(620, 520))
        {
        }
    }
}
