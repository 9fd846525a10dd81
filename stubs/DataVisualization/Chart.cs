// Stand-in for System.Windows.Forms.DataVisualization.Charting, written for Mono (whose own
// assembly is a non-working stub). It covers only the members this program calls; the drawing
// is done by ZedGraph. This file: the Chart control and its series collection.
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        static readonly Color[] Palette =
        {
            Color.RoyalBlue, Color.DarkOrange, Color.SeaGreen, Color.Firebrick, Color.MediumPurple
        };

        static Chart()
        {
            // ZedGraph snaps an axis to zero when the data is near it; here zero is only
            // included when Axis.IsStartedFromZero asks for it (see ApplyZero).
            ZedGraph.Scale.Default.ZeroLever = 0;
        }

        readonly Surface surface;

        public Chart()
        {
            ChartAreas = new Collection<ChartArea>();
            Legends = new Collection<Legend>();
            Series = new SeriesCollection(this);
            surface = new Surface(this) { Dock = DockStyle.Fill };
            Controls.Add(surface);
        }

        public Collection<ChartArea> ChartAreas { get; private set; }
        public Collection<Legend> Legends { get; private set; }
        public SeriesCollection Series { get; private set; }
        public GradientStyle BackGradientStyle { get; set; }
        public ChartDashStyle BorderlineDashStyle { get; set; }

        public void BeginInit() { }
        public void EndInit() { Changed(); }

        // Points or series changed: the next paint rebuilds the curves and rescales the axes.
        internal void Changed()
        {
            surface.Invalidate();
        }

        // Copies the chart's settings and series into the ZedGraph pane, then rescales.
        void Sync(Graphics g)
        {
            GraphPane pane = surface.GraphPane;
            pane.Title.IsVisible = false;
            pane.Fill = BackGradientStyle == GradientStyle.HorizontalCenter
                ? new Fill(BackColor, ControlPaint.Light(BackColor), BackColor, 90f)
                : new Fill(BackColor);
            pane.Border = new Border(BorderlineDashStyle == ChartDashStyle.Solid, Color.Black, 1f);
            pane.Chart.Fill = new Fill(Color.Transparent);

            pane.CurveList.Clear();
            for (int i = 0; i < Series.Count; i++)
            {
                Series s = Series[i];
                Color color = s.Color.IsEmpty ? Palette[i % Palette.Length] : s.Color;
                string label = Legends.Count > 0 ? (s.LegendText ?? s.Name) : null;
                LineItem line = new LineItem(label, s.Points.List, color, SymbolType.None, s.BorderWidth);
                line.Line.IsAntiAlias = s.ChartType == SeriesChartType.Line;
                pane.CurveList.Add(line);
            }

            // Only the first legend is used, and every series is listed in it whatever its Legend
            // name says; the real Chart can show several legends and puts each series in the
            // legend it names.
            pane.Legend.IsVisible = Legends.Count > 0;
            if (Legends.Count > 0)
                pane.Legend.Position = LegendPosition(Legends[0]);

            // Only the first chart area is drawn, and every series goes on it whatever its
            // ChartArea name says; the real Chart draws each of its areas and places a series in
            // the area it names.
            ChartArea area = ChartAreas.Count > 0 ? ChartAreas[0] : new ChartArea();
            bool zoomed = !pane.ZoomStack.IsEmpty;
            ApplyAxis(pane.XAxis, area.AxisX, zoomed);
            ApplyAxis(pane.YAxis, area.AxisY, zoomed);
            pane.AxisChange(g);
            if (!zoomed && (ApplyZero(pane.XAxis.Scale, area.AxisX) | ApplyZero(pane.YAxis.Scale, area.AxisY)))
                pane.AxisChange(g);
        }

        /// <summary>
        /// Axis titles are always hidden and major grid lines always shown, whatever the real Axis
        /// settings would give; of an axis only Enabled, IsStartedFromZero and LabelStyle.Format
        /// are read.
        /// </summary>
        static void ApplyAxis(ZedGraph.Axis target, Axis source, bool zoomed)
        {
            target.IsVisible = source.Enabled != AxisEnabled.False;
            target.Title.IsVisible = false;
            target.MajorGrid.IsVisible = true;
            target.Scale.Format = source.LabelStyle.Format;
            target.Scale.FormatAuto = string.IsNullOrEmpty(source.LabelStyle.Format);
            if (!zoomed)
                target.Scale.MinAuto = target.Scale.MaxAuto = true;
        }

        static bool ApplyZero(ZedGraph.Scale scale, Axis axis)
        {
            if (!axis.IsStartedFromZero) return false;
            if (scale.Min > 0) { scale.Min = 0; return true; }
            if (scale.Max < 0) { scale.Max = 0; return true; }
            return false;
        }

        static LegendPos LegendPosition(Legend legend)
        {
            bool near = legend.Alignment == StringAlignment.Near;
            switch (legend.Docking)
            {
                case Docking.Top: return near ? LegendPos.TopFlushLeft : LegendPos.TopCenter;
                case Docking.Bottom: return near ? LegendPos.BottomFlushLeft : LegendPos.BottomCenter;
                case Docking.Left: return LegendPos.Left;
                default: return LegendPos.Right;
            }
        }

        // The ZedGraph control docked in the chart; it brings the pane up to date before painting.
        class Surface : ZedGraphControl
        {
            readonly Chart owner;

            public Surface(Chart owner) { this.owner = owner; }

            protected override void OnPaint(PaintEventArgs e)
            {
                owner.Sync(e.Graphics);
                base.OnPaint(e);
            }
        }
    }

    public class SeriesCollection : Collection<Series>
    {
        readonly Chart owner;

        internal SeriesCollection(Chart owner) { this.owner = owner; }

        public Series Add(string name)
        {
            Series series = new Series { Name = name };
            Add(series);
            return series;
        }

        protected override void InsertItem(int index, Series item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            owner.Changed();
        }

        protected override void SetItem(int index, Series item)
        {
            base.SetItem(index, item);
            item.Owner = owner;
            owner.Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            owner.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            owner.Changed();
        }
    }
}
