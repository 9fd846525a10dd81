/*
 * Passes two fixed texts and a 420 by 300 size to PlaceholderForm, and adds nothing of its own.
 */
using System.Drawing;

namespace 多级参数放大
{
    public class SetPDForm : PlaceholderForm
    {
        public SetPDForm()
            : base("PD设置", "PD设置", new Size(420, 300))
        {
        }
    }
}
