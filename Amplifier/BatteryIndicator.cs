/*
 * Draws a WinForms control showing three side-by-side lights, each filled with a vertical gradient
 * chosen by its LightState property. OnPaint reads the three Light properties and gets one new
 * brush for each from GetBrushFromState. It then fills rectangles sized in proportion to the
 * control and disposes the brushes. A changed state appears on the next paint.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace 多级参数放大
{
    public class BatteryIndicator : Control
    {
        public enum LightState
        {
            Green,
            Red,
            Off
        }



        public LightState Light1 { get; set; } = LightState.Off;
        public LightState Light2 { get; set; } = LightState.Off;
        public LightState Light3 { get; set; } = LightState.Off;

        public BatteryIndicator()
        {
            this.DoubleBuffered = true;
            // Layout depends on Width and Height, so a resize must repaint the whole surface, not
            // only the newly exposed area.
            this.SetStyle(ControlStyles.ResizeRedraw, true);
        }

        private void DrawWithBrush(Graphics g, Color color, int x, int y, int width, int height)
        {
            using (Brush brush = new SolidBrush(color))
            {
                g.FillRectangle(brush, x, y, width, height);
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);

            // Sizes scale with the control. At Width 90, gap is 10 and each light is 22 wide, so
            // the lights start at x 0, 32 and 64, and the last ends at 86.
            int gap = this.Width / 9;
            int lightWidth = this.Width / 4;
            int lightHeight = this.Height;

            Brush brush1 = GetBrushFromState(Light1);
            Brush brush2 = GetBrushFromState(Light2);
            Brush brush3 = GetBrushFromState(Light3);

            pe.Graphics.FillRectangle(brush1, 0, 0, lightWidth, lightHeight);
            pe.Graphics.FillRectangle(brush2, lightWidth + gap, 0, lightWidth, lightHeight);
            pe.Graphics.FillRectangle(brush3, (lightWidth + gap) * 2, 0, lightWidth, lightHeight);

            // GetBrushFromState creates a new brush on each call, so OnPaint owns these three and
            // releases them after drawing.
            brush1.Dispose();
            brush2.Dispose();
            brush3.Dispose();
        }

        private Color GetColorFromState(LightState state)
        {
            switch (state)
            {
                case LightState.Green: return Color.DarkGreen;
                case LightState.Red: return Color.Red;
                case LightState.Off: return Color.Gray;
                default: return Color.Gray;
            }
        }

        private Brush GetBrushFromState(LightState state)
        {
            switch (state)
            {
                case LightState.Green:
                    // The gradient rectangle spans the whole control rather than one light, so all
                    // three lights share the same shading at a given height.
                    return new LinearGradientBrush(
                        new Rectangle(0, 0, this.Width, this.Height),
                        Color.DarkGreen, Color.Lime,
                        LinearGradientMode.Vertical);
                case LightState.Red:
                    return new LinearGradientBrush(
                        new Rectangle(0, 0, this.Width, this.Height),
                        Color.Red, Color.DarkRed,
                        LinearGradientMode.Vertical);
                case LightState.Off:
                    return new LinearGradientBrush(
                        new Rectangle(0, 0, this.Width, this.Height),
                        Color.DarkGray, Color.Gray,
                        LinearGradientMode.Vertical);
                default:
                    return new LinearGradientBrush(
                        new Rectangle(0, 0, this.Width, this.Height),
                        Color.Gray, Color.Gray,
                        LinearGradientMode.Vertical);
            }
        }
    }
}
