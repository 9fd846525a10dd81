using System.Drawing;

namespace 多级参数放大
{
    public class CH : PlaceholderForm
    {
        /// <summary>
        /// The first string becomes the label text, the second the caption.
        /// </summary>
        public CH()
            : base("CH", "CH", new Size(420, 300))
        {
        }
    }
}
