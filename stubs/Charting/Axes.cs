// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy throws NotImplementedException and
// draws nothing): the members the program calls; it keeps what is set, draws axes, grid, series and annotations
// plainly, and computes ValueToPixelPosition/PixelPositionToValue, HitTest, zoom and cursor.
// This file: chart areas, axes and their scale, scale views, cursors, grids, tick marks and label styles.
using System;
using System.Collections.Generic;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class ChartArea : ChartNamedElement
    {
        Color backColor = Color.Empty, borderColor = Color.Black;
        ChartDashStyle borderDashStyle = ChartDashStyle.NotSet;
        bool visible = true;
        internal RectangleF plot;      // inner plot rectangle in pixels, from the last layout

        public ChartArea()
        {
            AxisX = new Axis(this, AxisName.X); AxisY = new Axis(this, AxisName.Y);
            AxisX2 = new Axis(this, AxisName.X2); AxisY2 = new Axis(this, AxisName.Y2);
            CursorX = new Cursor(this, true); CursorY = new Cursor(this, false);
            Position = new ElementPosition { parent = this };
            InnerPlotPosition = new ElementPosition { parent = this };
            Area3DStyle = new ChartArea3DStyle();
        }

        public Axis AxisX { get; private set; }
        public Axis AxisY { get; private set; }
        public Axis AxisX2 { get; private set; }
        public Axis AxisY2 { get; private set; }
        internal Axis[] Axes { get { return new[] { AxisX, AxisY, AxisX2, AxisY2 }; } }
        public Cursor CursorX { get; private set; }
        public Cursor CursorY { get; private set; }
        public ElementPosition Position { get; private set; }
        public ElementPosition InnerPlotPosition { get; private set; }
        public ChartArea3DStyle Area3DStyle { get; private set; }
        public Color BackColor { get => backColor; set => Set(ref backColor, value); }
        public Color BorderColor { get => borderColor; set => Set(ref borderColor, value); }
        public ChartDashStyle BorderDashStyle { get => borderDashStyle; set => Set(ref borderDashStyle, value); }
        public virtual bool Visible { get => visible; set => Set(ref visible, value); }

        internal Chart Chart { get { return parent as Chart; } }

        internal IEnumerable<Series> SeriesIn()
        {
            Chart c = Chart;
            if (c == null) yield break;
            foreach (Series s in c.Series)
                if (s.Enabled && (s.ChartArea == Name || (s.ChartArea == "" && c.ChartAreas.Count > 0 && c.ChartAreas[0] == this))) yield return s;
        }

        // Auto minimum and maximum of every axis from the data, as the chart does before it paints.
        public void RecalculateAxesScale() { foreach (Axis a in Axes) a.Recalculate(); }
    }

    public class Axis : ChartNamedElement
    {
        ChartArea area;
        double minimum = double.NaN, maximum = double.NaN, autoMin = double.NaN, autoMax = double.NaN;
        double interval, intervalOffset;
        IntervalAutoMode intervalAutoMode;
        bool isLabelAutoFit = true, isReversed, isStartedFromZero = true;
        Color lineColor = Color.Black, titleForeColor = Color.Black;
        string title = "";
        Font titleFont = new Font("Microsoft Sans Serif", 8f);
        internal double drawnInterval;   // interval of the labels and grid of the last paint

        internal Axis(ChartArea area, AxisName name)
        {
            this.area = area; parent = area; AxisName = name;
            Name = name == AxisName.X ? "X axis" : name == AxisName.Y ? "Y (Value) axis" : name == AxisName.X2 ? "Secondary X axis" : "Secondary Y (Value) axis";
            CustomLabels = new CustomLabelsCollection(this);
            LabelStyle = new LabelStyle { parent = this };
            MajorGrid = new Grid { parent = this };
            MinorGrid = new Grid { parent = this, enabled = false };
            MajorTickMark = new TickMark { parent = this };
            ScaleView = new AxisScaleView(this);
            ScrollBar = new AxisScrollBar();
        }

        public virtual AxisName AxisName { get; private set; }
        internal ChartArea Area { get { return area; } }
        internal bool IsX { get { return AxisName == AxisName.X || AxisName == AxisName.X2; } }
        internal bool IsSecondary { get { return AxisName == AxisName.X2 || AxisName == AxisName.Y2; } }
        public CustomLabelsCollection CustomLabels { get; private set; }
        public LabelStyle LabelStyle { get; set; }
        public Grid MajorGrid { get; set; }
        public Grid MinorGrid { get; set; }
        public TickMark MajorTickMark { get; set; }
        public AxisScaleView ScaleView { get; set; }
        public AxisScrollBar ScrollBar { get; set; }

        public double Minimum { get => double.IsNaN(minimum) ? autoMin : minimum; set => Set(ref minimum, value); }
        public double Maximum { get => double.IsNaN(maximum) ? autoMax : maximum; set => Set(ref maximum, value); }
        // 0 (or NaN) is "Auto".
        public double Interval { get => interval; set => Set(ref interval, double.IsNaN(value) ? 0 : value); }
        public double IntervalOffset { get => intervalOffset; set => Set(ref intervalOffset, double.IsNaN(value) ? 0 : value); }
        public IntervalAutoMode IntervalAutoMode { get => intervalAutoMode; set => Set(ref intervalAutoMode, value); }
        public bool IsLabelAutoFit { get => isLabelAutoFit; set => Set(ref isLabelAutoFit, value); }
        public bool IsReversed { get => isReversed; set => Set(ref isReversed, value); }
        public bool IsStartedFromZero { get => isStartedFromZero; set => Set(ref isStartedFromZero, value); }
        public Color LineColor { get => lineColor; set => Set(ref lineColor, value); }
        public string Title { get => title; set => Set(ref title, value ?? ""); }
        public Font TitleFont { get => titleFont; set => Set(ref titleFont, value); }
        public Color TitleForeColor { get => titleForeColor; set => Set(ref titleForeColor, value); }

        internal IEnumerable<Series> SeriesOn()
        {
            foreach (Series s in area.SeriesIn())
                if ((IsX ? s.XAxisType : s.YAxisType) == (IsSecondary ? AxisType.Secondary : AxisType.Primary)) yield return s;
        }

        // Shown when a series uses it; a primary axis also when no series takes the secondary one's place.
        internal bool Shown
        {
            get
            {
                bool any = false, used = false;
                foreach (Series s in area.SeriesIn())
                {
                    any = true;
                    if ((IsX ? s.XAxisType : s.YAxisType) == (IsSecondary ? AxisType.Secondary : AxisType.Primary)) used = true;
                }
                return used || (!IsSecondary && !any);
            }
        }

        internal bool IsDate { get { foreach (Series s in SeriesOn()) if (IsX && s.xIsDate) return true; return false; } }

        internal void Recalculate()
        {
            double lo = double.MaxValue, hi = double.MinValue;
            foreach (Series s in SeriesOn())
                foreach (DataPoint p in s.Points)
                {
                    if (p.IsEmpty) continue;
                    if (IsX) { lo = Math.Min(lo, p.XValue); hi = Math.Max(hi, p.XValue); }
                    else if (p.YValues.Length > 0)
                    {
                        int n = s.ChartType == SeriesChartType.Line || s.ChartType == SeriesChartType.FastLine || s.ChartType == SeriesChartType.Point ? 1 : p.YValues.Length;
                        for (int i = 0; i < n; i++) if (!double.IsNaN(p.YValues[i])) { lo = Math.Min(lo, p.YValues[i]); hi = Math.Max(hi, p.YValues[i]); }
                    }
                }
            if (lo > hi) { lo = 0; hi = 100; }
            if (!IsX && isStartedFromZero) { if (lo > 0) lo = 0; if (hi < 0) hi = 0; }
            if (!double.IsNaN(minimum)) lo = minimum;
            if (!double.IsNaN(maximum)) hi = maximum;
            if (hi <= lo) { double d = lo == 0 ? 1 : Math.Abs(lo) * 0.1; if (double.IsNaN(maximum)) hi = lo + d; else lo = hi - d; }
            double step = Nice((hi - lo) / 5);
            autoMin = double.IsNaN(minimum) ? Math.Floor(lo / step) * step : minimum;
            autoMax = double.IsNaN(maximum) ? Math.Ceiling(hi / step) * step : maximum;
            if (autoMax <= autoMin) autoMax = autoMin + step;
        }

        // 1, 2 or 5 times a power of ten, not below the given size.
        internal static double Nice(double size)
        {
            if (!(size > 0) || double.IsInfinity(size)) return 1;
            double p = Math.Pow(10, Math.Floor(Math.Log10(size))), f = size / p;
            return (f <= 1 ? 1 : f <= 2 ? 2 : f <= 5 ? 5 : 10) * p;
        }

        internal double ViewMin { get { if (double.IsNaN(Minimum)) Recalculate(); return ScaleView.ViewMinimum; } }
        internal double ViewMax { get { if (double.IsNaN(Maximum)) Recalculate(); return ScaleView.ViewMaximum; } }

        // Interval for a plot side of the given pixel length.
        internal double IntervalFor(float pixels)
        {
            if (interval > 0) return interval;
            double span = ViewMax - ViewMin;
            int count = intervalAutoMode == IntervalAutoMode.VariableCount ? Math.Max(2, (int)(pixels / (IsX ? 90 : 45))) : 5;
            return Nice(span / count);
        }

        // Values of labels, grid lines and tick marks in the view.
        internal List<double> Steps(double step)
        {
            List<double> list = new List<double>();
            double lo = ViewMin, hi = ViewMax;
            if (!(step > 0) || double.IsNaN(lo) || double.IsNaN(hi) || (hi - lo) / step > 500) return list;
            double start = (interval > 0 ? lo : Math.Ceiling(lo / step - 1e-9) * step) + intervalOffset;
            double eps = step * 1e-9;
            if (start < lo - eps) start += Math.Ceiling((lo - eps - start) / step) * step;
            for (int k = 0; ; k++)
            {
                double v = start + k * step;
                if (v > hi + eps) break;
                list.Add(Math.Abs(v) < eps ? 0 : v);
            }
            return list;
        }

        internal string Format(double v)
        {
            string f = LabelStyle.Format;
            if (IsDate)
            {
                DateTime d = DateTime.FromOADate(v);
                return string.IsNullOrEmpty(f) ? (ViewMax - ViewMin > 2 ? d.ToShortDateString() : d.ToString("HH:mm")) : d.ToString(f);
            }
            return string.IsNullOrEmpty(f) ? v.ToString() : v.ToString(f);
        }

        internal List<CustomLabel> AutoLabels(double step)
        {
            List<CustomLabel> list = new List<CustomLabel>();
            foreach (double v in Steps(step))
                list.Add(new CustomLabel { FromPosition = v - step / 2, ToPosition = v + step / 2, Text = Format(v), auto = true });
            return list;
        }

        internal bool Horizontal { get { return IsX; } }

        public double ValueToPixelPosition(double axisValue)
        {
            if (area.Chart != null) area.Chart.EnsureLayout();
            double lo = ViewMin, hi = ViewMax, f = hi > lo ? (axisValue - lo) / (hi - lo) : 0.5;
            RectangleF r = area.plot;
            if (Horizontal) return isReversed ? r.Right - f * r.Width : r.Left + f * r.Width;
            return isReversed ? r.Top + f * r.Height : r.Bottom - f * r.Height;
        }

        public double PixelPositionToValue(double position)
        {
            if (area.Chart != null) area.Chart.EnsureLayout();
            double lo = ViewMin, hi = ViewMax, f;
            RectangleF r = area.plot;
            if (Horizontal) f = r.Width > 0 ? (isReversed ? r.Right - position : position - r.Left) / r.Width : 0;
            else f = r.Height > 0 ? (isReversed ? position - r.Top : r.Bottom - position) / r.Height : 0;
            return lo + f * (hi - lo);
        }
    }

    // The visible part of an axis: Position and Size, both NaN (not zoomed) until set.
    public class AxisScaleView : IOwned
    {
        Axis axis;
        double position = double.NaN, size = double.NaN;
        internal AxisScaleView(Axis axis) { this.axis = axis; }
        object IOwned.Parent { get { return axis; } }

        public double Position { get => position; set => Own.Set(this, ref position, value); }
        public double Size { get => size; set => Own.Set(this, ref size, value); }
        public bool Zoomable { get; set; } = true;
        public bool IsZoomed { get { return !double.IsNaN(size) && size != 0; } }
        public double ViewMinimum { get { return IsZoomed && !double.IsNaN(position) ? position : axis.Minimum; } }
        public double ViewMaximum { get { return IsZoomed ? ViewMinimum + size : axis.Maximum; } }
        // No view was saved by Zoom, so a reset shows the whole axis.
        public void ZoomReset() { position = double.NaN; Size = double.NaN; }
    }

    // Cursor line and range selection along one axis direction of an area; mouse handling is in Chart.
    public class Cursor : IOwned
    {
        ChartArea area;
        internal bool isX;
        double position = double.NaN, selectionStart = double.NaN, selectionEnd = double.NaN;
        Color lineColor = Color.Red;
        ChartDashStyle lineDashStyle = ChartDashStyle.Solid;
        internal Cursor(ChartArea area, bool isX) { this.area = area; this.isX = isX; }
        object IOwned.Parent { get { return area; } }

        internal Axis Axis { get { return isX ? area.AxisX : area.AxisY; } }
        public bool AutoScroll { get; set; } = true;
        public double Interval { get; set; } = 1;
        public bool IsUserEnabled { get; set; }
        public bool IsUserSelectionEnabled { get; set; }
        public Color LineColor { get => lineColor; set => Own.Set(this, ref lineColor, value); }
        public ChartDashStyle LineDashStyle { get => lineDashStyle; set => Own.Set(this, ref lineDashStyle, value); }
        public double Position { get => position; set => Own.Set(this, ref position, value); }
        public double SelectionStart { get => selectionStart; set => Own.Set(this, ref selectionStart, value); }
        public double SelectionEnd { get => selectionEnd; set => Own.Set(this, ref selectionEnd, value); }

        // Axis value under a pixel, kept inside the view and rounded to Interval.
        internal double ValueAt(PointF p)
        {
            double v = Axis.PixelPositionToValue(isX ? p.X : p.Y);
            v = Math.Max(Axis.ViewMin, Math.Min(Axis.ViewMax, v));
            return Interval > 0 ? Math.Round(v / Interval) * Interval : v;
        }
    }

    public class Grid : IOwned
    {
        internal object parent;
        object IOwned.Parent { get { return parent; } }
        internal bool enabled = true;
        Color lineColor = Color.Black;
        ChartDashStyle lineDashStyle = ChartDashStyle.Solid;
        public bool Enabled { get => enabled; set => Own.Set(this, ref enabled, value); }
        public Color LineColor { get => lineColor; set => Own.Set(this, ref lineColor, value); }
        public ChartDashStyle LineDashStyle { get => lineDashStyle; set => Own.Set(this, ref lineDashStyle, value); }
    }

    public class TickMark : Grid { }

    public class LabelStyle : ChartElement
    {
        int angle;
        bool enabled = true;
        Font font = new Font("Microsoft Sans Serif", 8f);
        Color foreColor = Color.Black;
        string format = "";
        public int Angle { get => angle; set => Set(ref angle, value); }
        public bool Enabled { get => enabled; set => Set(ref enabled, value); }
        public Font Font { get => font; set => Set(ref font, value); }
        public Color ForeColor { get => foreColor; set => Set(ref foreColor, value); }
        public string Format { get => format; set => Set(ref format, value ?? ""); }
    }

    public class ChartArea3DStyle
    {
        public int WallWidth { get; set; } = 7;
    }

    public class AxisScrollBar
    {
        public bool Enabled { get; set; } = true;
    }
}
