// Stand-in for the two Visual Basic PowerPacks shape classes that the main window uses
// (OvalShape and ShapeContainer), which Mono does not have and no registry here serves. Only the
// members the program and its layout call: the container paints each visible oval with its
// gradient and repaints when an oval's colour, place or visibility changes.
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public abstract class Shape
    {
        private bool visible = true;
        private Point location;
        private Size size = new Size(75, 23);

        public string Name { get; set; }
        internal ShapeContainer Container { get; set; }

        public bool Visible { get { return visible; } set { visible = value; Repaint(); } }
        public Point Location { get { return location; } set { location = value; Repaint(); } }
        public Size Size { get { return size; } set { size = value; Repaint(); } }

        protected void Repaint()
        {
            if (Container != null)
                Container.Invalidate();
        }

        internal abstract void Paint(Graphics graphics);
    }

    public class OvalShape : Shape
    {
        private Color fillColor = Color.Transparent;
        private Color fillGradientColor = Color.Transparent;

        public Color FillColor { get { return fillColor; } set { fillColor = value; Repaint(); } }
        public Color FillGradientColor { get { return fillGradientColor; } set { fillGradientColor = value; Repaint(); } }
        public Color BorderColor { get; set; } = Color.Black;

        internal override void Paint(Graphics graphics)
        {
            Rectangle bounds = new Rectangle(Location, Size);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddEllipse(bounds);
                // The gradient runs from the fill colour at the rim to the gradient colour at the
                // centre, so a lit lamp shows a bright core.
                using (PathGradientBrush brush = new PathGradientBrush(path))
                {
                    brush.CenterColor = FillGradientColor;
                    brush.SurroundColors = new[] { FillColor };
                    graphics.FillPath(brush, path);
                }
            }
            using (Pen pen = new Pen(BorderColor))
            {
                graphics.DrawEllipse(pen, bounds);
            }
        }
    }

    public class ShapeCollection : Collection<Shape>
    {
        private readonly ShapeContainer container;

        internal ShapeCollection(ShapeContainer container)
        {
            this.container = container;
        }

        public void AddRange(Shape[] shapes)
        {
            foreach (Shape shape in shapes)
                Add(shape);
        }

        protected override void InsertItem(int index, Shape item)
        {
            item.Container = container;
            base.InsertItem(index, item);
            container.Invalidate();
        }
    }

    public class ShapeContainer : UserControl
    {
        public ShapeContainer()
        {
            Shapes = new ShapeCollection(this);
            DoubleBuffered = true;
        }

        public ShapeCollection Shapes { get; private set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
            foreach (Shape shape in Shapes)
            {
                if (shape.Visible)
                    shape.Paint(e.Graphics);
            }
        }
    }
}
