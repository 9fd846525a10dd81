/*
 * Hands two texts and a 620×520 size to PlaceholderForm and adds nothing else.
 */
using System.Drawing;

namespace 多级参数放大
{
    public class TempOne : PlaceholderForm
    {
        public TempOne()
            : base("单路温度", "TempOne", new Size(620, 520))
        {
        }
    }
}
