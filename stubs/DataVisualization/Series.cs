// Stand-in for System.Windows.Forms.DataVisualization.Charting, written for Mono (whose own
// assembly is a non-working stub). It covers only the members this program calls; the drawing
// is done by ZedGraph. This file: Series and its point collection.
using System.Drawing;
using ZedGraph;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Series
    {
        public Series()
        {
            Points = new DataPointCollection(this);
            ChartType = SeriesChartType.Line;
            BorderWidth = 1;
        }

        public string Name { get; set; }
        public string ChartArea { get; set; }
        public string Legend { get; set; }
        public string LegendText { get; set; }
        public Color Color { get; set; }
        public SeriesChartType ChartType { get; set; }
        public int BorderWidth { get; set; }
        public DataPointCollection Points { get; private set; }

        // The chart this series was added to; told when the points change.
        internal Chart Owner { get; set; }
    }

    public class DataPointCollection
    {
        readonly Series series;
        // True while every point came from AddY: X is then the 1-based point number, kept in
        // step when points are removed.
        bool indexed = true;

        internal DataPointCollection(Series series) { this.series = series; }

        internal PointPairList List { get; } = new PointPairList();

        public int Count { get { return List.Count; } }

        public void AddXY(double x, double y)
        {
            indexed = false;
            List.Add(x, y);
            Changed();
        }

        public void AddY(double y)
        {
            List.Add(List.Count + 1, y);
            Changed();
        }

        public void RemoveAt(int index)
        {
            List.RemoveAt(index);
            if (indexed)
                for (int i = index; i < List.Count; i++)
                    List[i].X = i + 1;
            Changed();
        }

        public void Clear()
        {
            List.Clear();
            indexed = true;
            Changed();
        }

        void Changed()
        {
            if (series.Owner != null)
                series.Owner.Changed();
        }
    }
}
