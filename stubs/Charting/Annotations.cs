// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy throws NotImplementedException and
// draws nothing): the members the program calls; it keeps what is set, draws axes, grid, series and annotations
// plainly, and computes ValueToPixelPosition/PixelPositionToValue, HitTest, zoom and cursor.
// This file: annotations. X and Y are axis values when AxisX/AxisY are set, else percent of the chart;
// Width and Height are always percent of the chart (a line runs from (X, Y) to (X + Width, Y + Height)).
using System;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public abstract class Annotation : ChartNamedElement
    {
        double x = double.NaN, y = double.NaN, width = double.NaN, height = double.NaN, anchorX = double.NaN, anchorY = double.NaN;
        Axis axisX, axisY;
        DataPoint anchorDataPoint;
        ContentAlignment alignment = ContentAlignment.MiddleCenter;
        bool isSelected, visible = true;
        Color lineColor = Color.Black;
        int lineWidth = 1;
        internal PointF moved;   // pixels an anchored annotation was dragged away from its place

        public virtual double X { get => x; set => Set(ref x, value); }
        public virtual double Y { get => y; set => Set(ref y, value); }
        /// <summary>
        /// This stub always reads Width and Height as percent of the chart, while the library reads
        /// them in axis units when IsSizeAlwaysRelative is false, and this stub has no such
        /// property.
        /// </summary>
        public virtual double Width { get => width; set => Set(ref width, value); }
        public virtual double Height { get => height; set => Set(ref height, value); }
        public virtual Axis AxisX { get => axisX; set => Set(ref axisX, value); }
        public virtual Axis AxisY { get => axisY; set => Set(ref axisY, value); }
        public virtual DataPoint AnchorDataPoint { get => anchorDataPoint; set => Set(ref anchorDataPoint, value); }
        public virtual double AnchorX { get => anchorX; set => Set(ref anchorX, value); }
        public virtual double AnchorY { get => anchorY; set => Set(ref anchorY, value); }
        public virtual ContentAlignment Alignment { get => alignment; set => Set(ref alignment, value); }
        public virtual bool AllowMoving { get; set; }
        public virtual bool AllowResizing { get; set; }
        public virtual bool AllowSelecting { get; set; }
        public virtual bool AllowTextEditing { get; set; }
        public virtual bool IsSelected { get => isSelected; set => Set(ref isSelected, value); }
        public virtual bool Visible { get => visible; set => Set(ref visible, value); }
        public virtual Color LineColor { get => lineColor; set => Set(ref lineColor, value); }
        public virtual int LineWidth { get => lineWidth; set => Set(ref lineWidth, value); }

        internal Chart Chart { get { return parent as Chart; } }

        // Anchor in pixels: the anchor data point, or AnchorX/AnchorY on the annotation's axes; null if none.
        internal PointF? AnchorPixel() { RectangleF plot; return AnchorPixel(out plot); }

        internal PointF? AnchorPixel(out RectangleF plot)
        {
            plot = RectangleF.Empty;
            DataPoint p = anchorDataPoint;
            Series s = p == null ? null : p.parent as Series;
            Chart c = Chart;
            if (s != null && c != null)
            {
                ChartArea area = c.ChartAreas.FindByName(s.ChartArea) ?? (c.ChartAreas.Count > 0 ? c.ChartAreas[0] : null);
                if (area == null) return null;
                Axis ax = s.XAxisType == AxisType.Secondary ? area.AxisX2 : area.AxisX;
                Axis ay = s.YAxisType == AxisType.Secondary ? area.AxisY2 : area.AxisY;
                plot = area.plot;
                return new PointF((float)ax.ValueToPixelPosition(p.XValue), (float)ay.ValueToPixelPosition(p.YValues.Length > 0 ? p.YValues[0] : 0));
            }
            if (axisX != null && axisY != null && !double.IsNaN(anchorX) && !double.IsNaN(anchorY))
            {
                plot = axisX.Area.plot;
                return new PointF((float)axisX.ValueToPixelPosition(anchorX), (float)axisY.ValueToPixelPosition(anchorY));
            }
            return null;
        }

        // Placed by its anchor, and the anchor is outside its plot area (zoomed away): not drawn.
        internal bool Shown
        {
            get
            {
                RectangleF plot;
                PointF? a = AnchorPixel(out plot);
                plot.Inflate(1, 1);
                return visible && !(a.HasValue && (double.IsNaN(x) || double.IsNaN(y)) && !plot.Contains(a.Value));
            }
        }

        // Pixel of the X/Y position (axis value or percent); NaN if not set.
        internal PointF StartPixel(SizeF chart)
        {
            float px = double.IsNaN(x) ? float.NaN : axisX != null ? (float)axisX.ValueToPixelPosition(x) : (float)(x * chart.Width / 100);
            float py = double.IsNaN(y) ? float.NaN : axisY != null ? (float)axisY.ValueToPixelPosition(y) : (float)(y * chart.Height / 100);
            return new PointF(px, py);
        }

        internal SizeF SizePixel(SizeF chart)
        {
            return new SizeF(double.IsNaN(width) ? float.NaN : (float)(width * chart.Width / 100), double.IsNaN(height) ? float.NaN : (float)(height * chart.Height / 100));
        }

        // Pixel rectangle (for a line: start point and signed extent).
        internal abstract RectangleF Bounds(Graphics g, SizeF chart);
        internal abstract void Draw(Graphics g, SizeF chart);
        internal virtual bool Hit(Graphics g, SizeF chart, PointF p)
        {
            RectangleF r = Norm(Bounds(g, chart));
            r.Inflate(3, 3);
            return r.Contains(p);
        }

        // Moves by a pixel offset: X/Y by value or percent, an anchored annotation by its drag offset.
        internal void MoveBy(SizeF chart, float dx, float dy)
        {
            if (double.IsNaN(x) || double.IsNaN(y)) { moved = new PointF(moved.X + dx, moved.Y + dy); Own.Touch(this); return; }
            PointF s = StartPixel(chart);
            X = axisX != null ? axisX.PixelPositionToValue(s.X + dx) : x + dx * 100 / chart.Width;
            Y = axisY != null ? axisY.PixelPositionToValue(s.Y + dy) : y + dy * 100 / chart.Height;
        }

        // Moves the far corner (end of a line) by a pixel offset.
        internal void ResizeBy(SizeF chart, float dx, float dy)
        {
            if (!double.IsNaN(width)) Width = width + dx * 100 / chart.Width;
            if (!double.IsNaN(height)) Height = height + dy * 100 / chart.Height;
        }

        internal static RectangleF Norm(RectangleF r)
        {
            return RectangleF.FromLTRB(Math.Min(r.Left, r.Right), Math.Min(r.Top, r.Bottom), Math.Max(r.Left, r.Right), Math.Max(r.Top, r.Bottom));
        }

        internal void DrawHandles(Graphics g, params PointF[] points)
        {
            if (!isSelected) return;
            foreach (PointF p in points)
            {
                g.FillRectangle(Brushes.White, p.X - 3, p.Y - 3, 6, 6);
                g.DrawRectangle(Pens.Black, p.X - 3, p.Y - 3, 6, 6);
            }
        }
    }

    public class LineAnnotation : Annotation
    {
        internal override RectangleF Bounds(Graphics g, SizeF chart)
        {
            PointF s = StartPixel(chart);
            SizeF z = SizePixel(chart);
            PointF? a = AnchorPixel();
            if (float.IsNaN(s.X)) s.X = a.HasValue ? a.Value.X + moved.X : 0;
            if (float.IsNaN(s.Y)) s.Y = a.HasValue ? a.Value.Y + moved.Y : 0;
            return new RectangleF(s.X, s.Y, float.IsNaN(z.Width) ? 0 : z.Width, float.IsNaN(z.Height) ? 0 : z.Height);
        }

        internal override void Draw(Graphics g, SizeF chart)
        {
            RectangleF r = Bounds(g, chart);
            using (Pen pen = new Pen(LineColor, LineWidth))
                g.DrawLine(pen, Render.Clamp(r.Location), Render.Clamp(new PointF(r.Right, r.Bottom)));
            DrawHandles(g, r.Location, new PointF(r.Right, r.Bottom));
        }

        internal override bool Hit(Graphics g, SizeF chart, PointF p)
        {
            RectangleF r = Bounds(g, chart);
            return Render.DistanceToSegment(p, r.Location, new PointF(r.Right, r.Bottom)) <= Math.Max(4, LineWidth);
        }
    }

    public class TextAnnotation : Annotation
    {
        string text = "";
        Font font = new Font("Microsoft Sans Serif", 8f);
        public virtual string Text { get => text; set => Set(ref text, value ?? ""); }
        public virtual Font Font { get => font; set => Set(ref font, value); }

        internal virtual Color Back { get { return Color.Empty; } }
        internal virtual bool Border { get { return false; } }

        // Size from Width/Height, or from the text when those are not set.
        internal override RectangleF Bounds(Graphics g, SizeF chart)
        {
            SizeF z = SizePixel(chart);
            SizeF t = g.MeasureString(text.Length == 0 ? " " : text, font);
            t = new SizeF(t.Width + 10, t.Height + 4);
            if (float.IsNaN(z.Width)) z.Width = t.Width;
            if (float.IsNaN(z.Height)) z.Height = t.Height;
            PointF s = StartPixel(chart);
            PointF? a = AnchorPixel();
            if (a.HasValue && (float.IsNaN(s.X) || float.IsNaN(s.Y)))
            {
                PointF o = Offset(z);   // placed beside the anchor
                if (float.IsNaN(s.X)) s.X = a.Value.X + o.X + moved.X;
                if (float.IsNaN(s.Y)) s.Y = a.Value.Y + o.Y + moved.Y;
            }
            if (float.IsNaN(s.X)) s.X = 0;
            if (float.IsNaN(s.Y)) s.Y = 0;
            return new RectangleF(s, z);
        }

        // Top-left of the box from the anchor: centred above it.
        internal virtual PointF Offset(SizeF z) { return new PointF(-z.Width / 2, -z.Height); }

        internal override void Draw(Graphics g, SizeF chart)
        {
            RectangleF r = Norm(Bounds(g, chart));
            if (!Back.IsEmpty) using (Brush b = new SolidBrush(Back)) g.FillRectangle(b, r);
            if (Border) using (Pen pen = new Pen(LineColor, LineWidth)) g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
            // This stub always draws the text black, while the library's annotations take the text
            // colour from ForeColor, which this stub lacks.
            using (StringFormat f = Render.Align(Alignment))
            using (Brush b = new SolidBrush(Color.Black))
            {
                f.FormatFlags |= StringFormatFlags.NoWrap | StringFormatFlags.NoClip;
                g.DrawString(text, font, b, new RectangleF(r.X + 3, r.Y + 2, Math.Max(1, r.Width - 6), Math.Max(1, r.Height - 4)), f);
            }
            DrawHandles(g, r.Location, new PointF(r.Right, r.Bottom));
        }
    }

    public class RectangleAnnotation : TextAnnotation
    {
        /// <summary>
        /// This stub fixes the fill at light gray and always draws the border, while the library's
        /// RectangleAnnotation takes its fill from a settable BackColor.
        /// </summary>
        internal override Color Back { get { return Color.LightGray; } }
        internal override bool Border { get { return true; } }
    }

    // A text box with a line to its anchor point.
    public class CalloutAnnotation : TextAnnotation
    {
        /// <summary>
        /// This stub fixes the fill at white, always draws the border and places the box 12 pixels
        /// right of and 12 above the anchor, joined to it by a straight line; the library's
        /// CalloutAnnotation takes its shape from CalloutStyle and its fill from BackColor, and
        /// this stub has neither.
        /// </summary>
        internal override Color Back { get { return Color.White; } }
        internal override bool Border { get { return true; } }
        internal override PointF Offset(SizeF z) { return new PointF(12, -z.Height - 12); }

        internal override void Draw(Graphics g, SizeF chart)
        {
            PointF? a = AnchorPixel();
            RectangleF r = Norm(Bounds(g, chart));
            if (a.HasValue)
            {
                PointF to = new PointF(Math.Max(r.Left, Math.Min(r.Right, a.Value.X)), Math.Max(r.Top, Math.Min(r.Bottom, a.Value.Y)));
                using (Pen pen = new Pen(LineColor, LineWidth)) g.DrawLine(pen, Render.Clamp(a.Value), Render.Clamp(to));
            }
            base.Draw(g, chart);
        }
    }
}
