/*
 * Window given a 420×300 size through PlaceholderForm that keeps the Tb1 instance passed to its
 * constructor.
 */
using System.Drawing;

namespace 多级参数放大
{
    public class Wave : PlaceholderForm
    {
        private Tb1 owner;

        public Wave(Tb1 owner)
            : base("波形", "Wave", new Size(420, 300))
        {
            this.owner = owner;
        }
    }
}
