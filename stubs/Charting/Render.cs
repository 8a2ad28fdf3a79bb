// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy throws NotImplementedException and
// draws nothing): the members the program calls; it keeps what is set, draws axes, grid, series and annotations
// plainly, and computes ValueToPixelPosition/PixelPositionToValue, HitTest, zoom and cursor.
// This file: plain System.Drawing rendering of a chart area (grid, series, markers, axes, labels, titles,
// cursors) and the room its axes need.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Draws a chart area with System.Drawing and works out the room its axes need. InnerPlot
    /// starts from fixed margins and runs the layout twice, because the labels measured through
    /// Room depend on the plot length, which the first pass changes. Each axis claims its own side
    /// for ticks, labels and title, and spreads half its widest label onto the two neighbouring
    /// sides. Area then paints in a fixed order: background, major grid, series clipped to the plot
    /// inflated by one pixel, border, axes and both cursors, so axes and cursors stay on top of the
    /// data. Series without a colour take the palette in turn, and pixel positions come from each
    /// axis' ValueToPixelPosition, clamped to plus or minus 4e6.
    /// </summary>
    static class Render
    {
        const float Tick = 5, Gap = 3;
        static readonly Color[] palette = { Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10), Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191), Color.FromArgb(26, 59, 105), Color.FromArgb(255, 227, 130), Color.FromArgb(18, 156, 221), Color.FromArgb(202, 107, 75), Color.FromArgb(0, 92, 219) };

        // Labels measured for the layout: those in the collection, else the ones a paint would make.
        static IEnumerable<CustomLabel> LabelsOf(Axis x, float length)
        {
            return x.CustomLabels.Count > 0 ? (IEnumerable<CustomLabel>)x.CustomLabels : x.AutoLabels(x.IntervalFor(length));
        }

        // Room an axis needs outside the plot: [across the axis, half the widest label along it].
        static float[] Room(Graphics g, Axis x, float length)
        {
            float across = 0, along = 0;
            if (x.MajorTickMark.Enabled) across += Tick;
            if (x.LabelStyle.Enabled)
            {
                float most = 0;
                double a = (x.IsX ? x.LabelStyle.Angle : 0) * Math.PI / 180;
                foreach (CustomLabel l in LabelsOf(x, length))
                {
                    SizeF s = g.MeasureString(l.Text, x.LabelStyle.Font);
                    float w = (float)(Math.Abs(s.Width * Math.Cos(a)) + Math.Abs(s.Height * Math.Sin(a)));
                    float h = (float)(Math.Abs(s.Width * Math.Sin(a)) + Math.Abs(s.Height * Math.Cos(a)));
                    most = Math.Max(most, x.IsX ? h : w);
                    along = Math.Max(along, (x.IsX ? w : h) / 2);
                }
                across += most + Gap;
            }
            if (x.Title.Length > 0) across += g.MeasureString(x.Title, x.TitleFont).Height + Gap;
            return new[] { across, along };
        }

        internal static RectangleF InnerPlot(Graphics g, ChartArea a, RectangleF ar)
        {
            RectangleF plot = RectangleF.FromLTRB(ar.Left + 50, ar.Top + 30, ar.Right - 50, ar.Bottom - 40);
            for (int pass = 0; pass < 2; pass++)
            {
                float[] m = { 6, 6, 6, 6 };   // left, top, right, bottom
                foreach (Axis x in a.Axes)
                {
                    if (!x.Shown) continue;
                    float[] r = Room(g, x, x.IsX ? plot.Width : plot.Height);
                    int side = x.AxisName == AxisName.Y ? 0 : x.AxisName == AxisName.X2 ? 1 : x.AxisName == AxisName.Y2 ? 2 : 3;
                    m[side] = Math.Max(m[side], r[0] + 4);
                    if (x.IsX) { m[0] = Math.Max(m[0], r[1]); m[2] = Math.Max(m[2], r[1]); }
                    else { m[1] = Math.Max(m[1], r[1]); m[3] = Math.Max(m[3], r[1]); }
                }
                plot = RectangleF.FromLTRB(ar.Left + m[0], ar.Top + m[1], Math.Max(ar.Left + m[0] + 1, ar.Right - m[2]), Math.Max(ar.Top + m[1] + 1, ar.Bottom - m[3]));
            }
            return plot;
        }

        internal static void Area(Graphics g, Chart chart, ChartArea a)
        {
            RectangleF p = a.plot;
            if (!a.BackColor.IsEmpty && a.BackColor.A > 0) using (Brush b = new SolidBrush(a.BackColor)) g.FillRectangle(b, p);
            foreach (Axis x in a.Axes)
                if (x.Shown && x.MajorGrid.Enabled)
                    using (Pen pen = MakePen(x.MajorGrid.LineColor, 1, x.MajorGrid.LineDashStyle))
                        foreach (double v in x.Steps(x.drawnInterval))
                        {
                            float q = (float)x.ValueToPixelPosition(v);
                            if (x.IsX) g.DrawLine(pen, q, p.Top, q, p.Bottom); else g.DrawLine(pen, p.Left, q, p.Right, q);
                        }
            GraphicsState state = g.Save();
            g.SetClip(RectangleF.Inflate(p, 1, 1));
            int n = 0;
            foreach (Series s in a.SeriesIn()) DrawSeries(g, a, s, s.Color.IsEmpty ? palette[n++ % palette.Length] : s.Color);
            g.Restore(state);
            if (a.BorderDashStyle != ChartDashStyle.NotSet) using (Pen pen = MakePen(a.BorderColor, 1, a.BorderDashStyle)) g.DrawRectangle(pen, p.X, p.Y, p.Width, p.Height);
            foreach (Axis x in a.Axes) if (x.Shown) DrawAxis(g, x, p);
            DrawCursor(g, a.CursorX, p);
            DrawCursor(g, a.CursorY, p);
        }

        static void DrawSeries(Graphics g, ChartArea a, Series s, Color color)
        {
            Axis ax = s.XAxisType == AxisType.Secondary ? a.AxisX2 : a.AxisX, ay = s.YAxisType == AxisType.Secondary ? a.AxisY2 : a.AxisY;
            double lo = ax.ViewMin, hi = ax.ViewMax;
            int count = s.Points.Count;
            PointF[] px = new PointF[count];
            bool[] skip = new bool[count];
            for (int i = 0; i < count; i++)
            {
                DataPoint d = s.Points[i];
                skip[i] = d.IsEmpty || d.YValues.Length == 0 || double.IsNaN(d.YValues[0]);
                px[i] = Clamp(new PointF((float)ax.ValueToPixelPosition(d.XValue), skip[i] ? 0 : (float)ay.ValueToPixelPosition(d.YValues[0])));
            }
            if (s.ChartType != SeriesChartType.Point)
                using (Pen pen = MakePen(color, s.BorderWidth, ChartDashStyle.Solid))
                    for (int i = 1; i < count; i++)
                    {
                        if (skip[i] || skip[i - 1]) continue;
                        double x0 = s.Points[i - 1].XValue, x1 = s.Points[i].XValue;
                        if ((x0 < lo && x1 < lo) || (x0 > hi && x1 > hi)) continue;
                        Color c = s.Points[i].Color;
                        if (c.IsEmpty || c == color) g.DrawLine(pen, px[i - 1], px[i]);
                        else using (Pen own = MakePen(c, s.BorderWidth, ChartDashStyle.Solid)) g.DrawLine(own, px[i - 1], px[i]);
                    }
            RectangleF view = RectangleF.Inflate(a.plot, 10, 10);
            // Markers and labels are drawn here for FastLine series too, unlike the library, whose
            // FastLine chart type draws neither markers nor data point labels.
            for (int i = 0; i < count; i++)
            {
                if (skip[i] || !view.Contains(px[i])) continue;
                DataPoint d = s.Points[i];
                MarkerStyle m = d.MarkerStyle;
                if (m == MarkerStyle.None && s.ChartType == SeriesChartType.Point) m = MarkerStyle.Circle;
                Color pc = d.Color.IsEmpty ? color : d.Color;
                if (m != MarkerStyle.None) Marker(g, m, px[i], d.MarkerSize, d.MarkerColor.IsEmpty ? pc : d.MarkerColor, d.MarkerBorderColor);
                string text = d.Label.Length > 0 ? d.Label : d.IsValueShownAsLabel ? d.YValues[0].ToString() : "";
                if (text.Length > 0)
                    using (StringFormat f = Align(ContentAlignment.BottomCenter))
                        g.DrawString(text, SystemFonts.DefaultFont, Brushes.Black, new PointF(px[i].X, px[i].Y - d.MarkerSize / 2f - 2), f);
            }
        }

        static void Marker(Graphics g, MarkerStyle m, PointF c, int size, Color fill, Color border)
        {
            float r = Math.Max(1, size) / 2f;
            PointF[] shape;
            switch (m)
            {
                case MarkerStyle.Square: shape = Poly(c, r * 1.414f, 4, 45); break;
                case MarkerStyle.Diamond: shape = Poly(c, r, 4, 0); break;
                case MarkerStyle.Triangle: shape = Poly(c, r, 3, 0); break;
                case MarkerStyle.Star4: shape = Star(c, r, 4); break;
                case MarkerStyle.Star5: shape = Star(c, r, 5); break;
                case MarkerStyle.Star6: shape = Star(c, r, 6); break;
                case MarkerStyle.Star10: shape = Star(c, r, 10); break;
                case MarkerStyle.Cross:
                    float t = r / 3;
                    shape = new[] { new PointF(c.X - t, c.Y - r), new PointF(c.X + t, c.Y - r), new PointF(c.X + t, c.Y - t), new PointF(c.X + r, c.Y - t), new PointF(c.X + r, c.Y + t), new PointF(c.X + t, c.Y + t), new PointF(c.X + t, c.Y + r), new PointF(c.X - t, c.Y + r), new PointF(c.X - t, c.Y + t), new PointF(c.X - r, c.Y + t), new PointF(c.X - r, c.Y - t), new PointF(c.X - t, c.Y - t) };
                    break;
                default: shape = null; break;
            }
            using (Brush b = new SolidBrush(fill))
                if (shape == null) g.FillEllipse(b, c.X - r, c.Y - r, 2 * r, 2 * r); else g.FillPolygon(b, shape);
            if (border.IsEmpty) return;
            using (Pen pen = new Pen(border))
                if (shape == null) g.DrawEllipse(pen, c.X - r, c.Y - r, 2 * r, 2 * r); else g.DrawPolygon(pen, shape);
        }

        // Regular polygon with a corner at the top (turned by the given degrees).
        static PointF[] Poly(PointF c, float r, int corners, float turn)
        {
            PointF[] p = new PointF[corners];
            for (int i = 0; i < corners; i++)
            {
                double a = (turn + i * 360.0 / corners - 90) * Math.PI / 180;
                p[i] = new PointF(c.X + (float)(r * Math.Cos(a)), c.Y + (float)(r * Math.Sin(a)));
            }
            return p;
        }

        static PointF[] Star(PointF c, float r, int points)
        {
            PointF[] p = new PointF[points * 2];
            for (int i = 0; i < p.Length; i++)
            {
                double a = (i * 180.0 / points - 90) * Math.PI / 180, d = i % 2 == 0 ? r : r * 0.45;
                p[i] = new PointF(c.X + (float)(d * Math.Cos(a)), c.Y + (float)(d * Math.Sin(a)));
            }
            return p;
        }

        // Axis line, tick marks, labels (centred on their From..To range) and title, on the axis' side of the plot.
        static void DrawAxis(Graphics g, Axis x, RectangleF p)
        {
            AxisName n = x.AxisName;
            float edge = n == AxisName.X ? p.Bottom : n == AxisName.X2 ? p.Top : n == AxisName.Y ? p.Left : p.Right;
            float dir = n == AxisName.X || n == AxisName.Y2 ? 1 : -1;   // outward: down or right is +1
            if (!x.LineColor.IsEmpty && x.LineColor.A > 0)
                using (Pen pen = new Pen(x.LineColor))
                    if (x.IsX) g.DrawLine(pen, p.Left, edge, p.Right, edge); else g.DrawLine(pen, edge, p.Top, edge, p.Bottom);
            float at = edge;
            if (x.MajorTickMark.Enabled)
            {
                using (Pen pen = new Pen(x.MajorTickMark.LineColor))
                    foreach (double v in x.Steps(x.drawnInterval))
                    {
                        float q = (float)x.ValueToPixelPosition(v);
                        if (x.IsX) g.DrawLine(pen, q, edge, q, edge + dir * Tick); else g.DrawLine(pen, edge, q, edge + dir * Tick, q);
                    }
                at += dir * Tick;
            }
            at += dir * 1;
            float most = 0;
            if (x.LabelStyle.Enabled)
                using (Brush b = new SolidBrush(x.LabelStyle.ForeColor))
                {
                    double lo = Math.Min(x.ViewMin, x.ViewMax), hi = Math.Max(x.ViewMin, x.ViewMax), eps = (hi - lo) * 1e-6;
                    int angle = x.IsX ? x.LabelStyle.Angle : 0;
                    foreach (CustomLabel l in x.CustomLabels)
                    {
                        double v = (l.FromPosition + l.ToPosition) / 2;
                        if (!(v >= lo - eps && v <= hi + eps)) continue;   // also drops NaN
                        float q = (float)x.ValueToPixelPosition(v);
                        SizeF s = g.MeasureString(l.Text, x.LabelStyle.Font);
                        double a = angle * Math.PI / 180;
                        most = Math.Max(most, (float)(x.IsX ? Math.Abs(s.Width * Math.Sin(a)) + Math.Abs(s.Height * Math.Cos(a)) : s.Width));
                        GraphicsState state = g.Save();
                        g.TranslateTransform(x.IsX ? q : at, x.IsX ? at : q);
                        StringFormat f = new StringFormat();
                        if (!x.IsX) { f.Alignment = dir < 0 ? StringAlignment.Far : StringAlignment.Near; f.LineAlignment = StringAlignment.Center; }
                        else if (angle == 0) { f.Alignment = StringAlignment.Center; f.LineAlignment = dir > 0 ? StringAlignment.Near : StringAlignment.Far; }
                        else { g.RotateTransform(angle); f.Alignment = (angle < 0) == (dir > 0) ? StringAlignment.Far : StringAlignment.Near; f.LineAlignment = StringAlignment.Center; }
                        g.DrawString(l.Text, x.LabelStyle.Font, b, 0, 0, f);
                        f.Dispose();
                        g.Restore(state);
                    }
                }
            at += dir * (most + Gap);
            if (x.Title.Length == 0) return;
            using (Brush b = new SolidBrush(x.TitleForeColor))
            using (StringFormat f = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = dir > 0 ? StringAlignment.Near : StringAlignment.Far })
            {
                GraphicsState state = g.Save();
                if (x.IsX) g.TranslateTransform(p.Left + p.Width / 2, at);
                else { g.TranslateTransform(at, p.Top + p.Height / 2); g.RotateTransform(dir < 0 ? -90 : 90); f.LineAlignment = StringAlignment.Far; }
                g.DrawString(x.Title, x.TitleFont, b, 0, 0, f);
                g.Restore(state);
            }
        }

        static void DrawCursor(Graphics g, Cursor c, RectangleF p)
        {
            Axis x = c.Axis;
            double lo = Math.Min(x.ViewMin, x.ViewMax), hi = Math.Max(x.ViewMin, x.ViewMax);
            double s = c.SelectionStart, e = c.SelectionEnd;
            if (!double.IsNaN(s) && !double.IsNaN(e) && s != e)
            {
                float a = (float)x.ValueToPixelPosition(Math.Max(lo, Math.Min(hi, s))), b = (float)x.ValueToPixelPosition(Math.Max(lo, Math.Min(hi, e)));
                using (Brush br = new SolidBrush(Color.FromArgb(120, Color.LightGray)))
                    if (c.isX) g.FillRectangle(br, Math.Min(a, b), p.Top, Math.Abs(b - a), p.Height);
                    else g.FillRectangle(br, p.Left, Math.Min(a, b), p.Width, Math.Abs(b - a));
            }
            if (double.IsNaN(c.Position) || c.Position < lo || c.Position > hi) return;
            float q = (float)x.ValueToPixelPosition(c.Position);
            using (Pen pen = MakePen(c.LineColor, 1, c.LineDashStyle))
                if (c.isX) g.DrawLine(pen, q, p.Top, q, p.Bottom); else g.DrawLine(pen, p.Left, q, p.Right, q);
        }

        internal static Pen MakePen(Color c, int width, ChartDashStyle dash)
        {
            Pen pen = new Pen(c, Math.Max(1, width));
            switch (dash)
            {
                case ChartDashStyle.Dash: pen.DashStyle = DashStyle.Dash; break;
                case ChartDashStyle.Dot: pen.DashStyle = DashStyle.Dot; break;
            }
            return pen;
        }

        internal static StringFormat Align(ContentAlignment a)
        {
            StringFormat f = new StringFormat();
            string s = a.ToString();
            f.Alignment = s.EndsWith("Left") ? StringAlignment.Near : s.EndsWith("Right") ? StringAlignment.Far : StringAlignment.Center;
            f.LineAlignment = s.StartsWith("Top") ? StringAlignment.Near : s.StartsWith("Bottom") ? StringAlignment.Far : StringAlignment.Center;
            return f;
        }

        // Keeps far-off points (zoomed views) within what the graphics library can draw.
        internal static PointF Clamp(PointF p)
        {
            const float M = 4e6f;
            return new PointF(float.IsNaN(p.X) ? 0 : Math.Max(-M, Math.Min(M, p.X)), float.IsNaN(p.Y) ? 0 : Math.Max(-M, Math.Min(M, p.Y)));
        }

        internal static double Distance(PointF a, PointF b) { return Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y)); }

        internal static double DistanceToSegment(PointF p, PointF a, PointF b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y, len = dx * dx + dy * dy;
            double t = len == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len));
            return Distance(p, new PointF((float)(a.X + t * dx), (float)(a.Y + t * dy)));
        }
    }
}
