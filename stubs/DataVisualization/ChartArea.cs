// Stand-in for System.Windows.Forms.DataVisualization.Charting, written for Mono (whose own
// assembly is a non-working stub). It covers only the members this program calls; the drawing
// is done by ZedGraph. This file: ChartArea, Axis, LabelStyle, the area's X cursor, Legend and
// the enums the program uses.
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea
    {
        public ChartArea()
        {
            AxisX = new Axis();
            AxisY = new Axis();
            CursorX = new ChartCursor();
        }

        public string Name { get; set; }
        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public ChartCursor CursorX { get; private set; }
    }

    public class Axis
    {
        public Axis()
        {
            LabelStyle = new LabelStyle();
            IsStartedFromZero = true;
        }

        public AxisEnabled Enabled { get; set; }
        public bool IsStartedFromZero { get; set; }
        public LabelStyle LabelStyle { get; private set; }
    }

    public class LabelStyle
    {
        public string Format { get; set; }
    }

    // Only stored: the ZedGraph control has its own mouse zoom.
    public class ChartCursor
    {
        public double IntervalOffset { get; set; }
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color LineColor { get; set; }
    }

    public class Legend
    {
        public Legend()
        {
            Docking = Docking.Right;
        }

        public string Name { get; set; }
        public StringAlignment Alignment { get; set; }
        public Docking Docking { get; set; }
    }

    public enum AxisEnabled { Auto, True, False }
    public enum GradientStyle { None, HorizontalCenter }
    public enum ChartDashStyle { NotSet, Solid }
    public enum Docking { Top, Right, Bottom, Left }
    public enum SeriesChartType { Line, FastLine }
}
