// Stand-in for Microsoft.VisualBasic.PowerPacks (Visual Basic Power Packs shapes), which is not served
// and has no Mono build. Only the members the program calls: a ShapeContainer control that paints its
// rectangle and line shapes.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Microsoft.VisualBasic.PowerPacks
{
    public enum BackStyle { Transparent, Opaque }

    public abstract class Shape
    {
        private Color borderColor = SystemColors.ControlText;
        private bool visible = true;
        internal ShapeContainer container;

        public string Name { get; set; }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }

        protected void Changed() { if (container != null) container.Invalidate(); }
        internal abstract void Paint(Graphics g);
    }

    public abstract class SimpleShape : Shape
    {
        private Color backColor = SystemColors.Control;
        private BackStyle backStyle;
        private Rectangle bounds = new Rectangle(0, 0, 75, 23);

        public Color BackColor { get { return backColor; } set { backColor = value; Changed(); } }
        public BackStyle BackStyle { get { return backStyle; } set { backStyle = value; Changed(); } }
        public Point Location { get { return bounds.Location; } set { bounds.Location = value; Changed(); } }
        public Size Size { get { return bounds.Size; } set { bounds.Size = value; Changed(); } }
        public int Width { get { return bounds.Width; } set { bounds.Width = value; Changed(); } }

        internal override void Paint(Graphics g)
        {
            // Only BackStyle and BackColor fill the shape here. The library's FillStyle, gradient
            // and corner-radius settings do not exist in this stub.
            if (BackStyle == BackStyle.Opaque)
                using (var b = new SolidBrush(BackColor)) g.FillRectangle(b, bounds);
            // The border is always a one-pixel solid pen here, whereas the library's shapes also
            // honour BorderWidth and BorderStyle.
            using (var p = new Pen(BorderColor)) g.DrawRectangle(p, bounds);
        }
    }

    public class RectangleShape : SimpleShape { }

    public class LineShape : Shape
    {
        private int x1, x2, y1, y2;
        public int X1 { get { return x1; } set { x1 = value; Changed(); } }
        public int X2 { get { return x2; } set { x2 = value; Changed(); } }
        public int Y1 { get { return y1; } set { y1 = value; Changed(); } }
        public int Y2 { get { return y2; } set { y2 = value; Changed(); } }

        internal override void Paint(Graphics g)
        {
            using (var p = new Pen(BorderColor)) g.DrawLine(p, X1, Y1, X2, Y2);
        }
    }

    public class ShapeCollection
    {
        private readonly ShapeContainer owner;
        private readonly List<Shape> list = new List<Shape>();
        internal ShapeCollection(ShapeContainer owner) { this.owner = owner; }
        internal IEnumerable<Shape> Items { get { return list; } }

        public void AddRange(Shape[] shapes)
        {
            foreach (Shape s in shapes) { s.container = owner; list.Add(s); }
            owner.Invalidate();
        }
    }

    public class ShapeContainer : Control
    {
        public ShapeContainer()
        {
            Shapes = new ShapeCollection(this);
            Dock = DockStyle.Fill;
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer, true);
            BackColor = Color.Transparent;
        }

        public ShapeCollection Shapes { get; private set; }

        // The first shape of the collection is the front-most, so the shapes are painted last to first.
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            List<Shape> shapes = new List<Shape>(Shapes.Items);
            for (int i = shapes.Count - 1; i >= 0; i--)
                if (shapes[i].Visible) shapes[i].Paint(e.Graphics);
        }
    }
}
