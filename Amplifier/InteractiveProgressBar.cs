using System;
using System.Drawing;
using System.Windows.Forms;

namespace 多级参数放大
{
    /// <summary>
    /// A progress bar that the user can set: a click or a drag with the left button moves Value
    /// to the point under the mouse. It mirrors textBox1, the ratio box.
    /// </summary>
    public class InteractiveProgressBar : Control
    {
        private int value;

        public InteractiveProgressBar()
        {
            this.DoubleBuffered = true;
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        /// <summary>
        /// Raised when Value changes, by code or by the mouse.
        /// </summary>
        public event EventHandler ValueChanged;

        public int Minimum { get; set; } = 0;
        public int Maximum { get; set; } = 100;

        public int Value
        {
            get { return value; }
            set
            {
                if (this.value != value)
                {
                    this.value = value;
                    Invalidate();
                    ValueChanged?.Invoke(this, EventArgs.Empty);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            int span = Math.Max(1, Maximum - Minimum);
            int filled = (int)((long)(Value - Minimum) * (Width - 2) / span);
            e.Graphics.FillRectangle(SystemBrushes.ControlLight, 0, 0, Width, Height);
            e.Graphics.FillRectangle(Brushes.LimeGreen, 1, 1, filled, Height - 2);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, Width - 1, Height - 1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {
                SetFromMouse(e.X);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Button == MouseButtons.Left)
            {
                SetFromMouse(e.X);
            }
        }

        private void SetFromMouse(int x)
        {
            int position = Math.Max(0, Math.Min(Width, x));
            Value = Minimum + (int)Math.Round((double)position * (Maximum - Minimum) / Math.Max(1, Width));
        }
    }
}
