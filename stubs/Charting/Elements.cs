// Stand-in for System.Windows.Forms.DataVisualization.Charting (Mono's copy throws NotImplementedException and
// draws nothing): the members the program calls; it keeps what is set, draws axes, grid, series and annotations
// plainly, and computes ValueToPixelPosition/PixelPositionToValue, HitTest, zoom and cursor.
// This file: enums, element bases, collections, series, data points, titles, positions, event args.
using System;
using System.Collections.ObjectModel;
using System.Drawing;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Keeps the chart model the program builds (elements, named collections, series, points,
    /// titles, positions and event args), and each piece holds a parent link, so any setter or
    /// collection change walks up at most ten links to the owning Chart and calls Changed. That
    /// call asks for a new layout unless the changed object is itself an annotation or cursor.
    /// Named collections give an item with an empty name the prefix plus the first free number
    /// counting from Count + 1: into an empty SeriesCollection the first unnamed series becomes
    /// Series1 and the second Series2. A point property left unset falls back to its series, then
    /// to a fixed default.
    /// </summary>
    public enum AxisName { X = 0, Y = 1, X2 = 2, Y2 = 3 }
    public enum AxisType { Primary = 0, Secondary = 1 }
    public enum ChartColorPalette { None = 0 }
    public enum ChartDashStyle { NotSet = 0, Dash = 1, Dot = 4, Solid = 5 }
    public enum ChartImageFormat { Jpeg = 0, Png = 1, Bmp = 2 }
    public enum ChartValueType { Auto = 0, Double = 1 }
    public enum IntervalAutoMode { FixedCount = 0, VariableCount = 1 }
    [Flags] public enum LabelAlignmentStyles { Top = 1, Bottom = 2 }
    public enum MarkerStyle { None = 0, Square = 1, Circle = 2, Diamond = 3, Triangle = 4, Cross = 5, Star4 = 6, Star5 = 7, Star6 = 8, Star10 = 9 }
    public enum SeriesChartType { Point = 0, Line = 3, FastLine = 6 }

    // Every element knows its parent, so a change reaches the chart and repaints it.
    interface IOwned { object Parent { get; } }

    static class Own
    {
        internal static Chart ChartOf(object o)
        {
            for (int i = 0; o != null && i < 10; i++)
            {
                if (o is Chart) return (Chart)o;
                o = o is IOwned ? ((IOwned)o).Parent : null;
            }
            return null;
        }
        internal static void Set<T>(IOwned o, ref T field, T value) { field = value; Touch(o); }
        // Annotations and cursors do not move the layout; everything else may.
        internal static void Touch(object o) { Chart c = ChartOf(o); if (c != null) c.Changed(!(o is Annotation || o is Cursor)); }
    }

    public abstract class ChartElement : IOwned
    {
        internal object parent;
        object IOwned.Parent { get { return parent; } }
        public object Tag { get; set; }
        internal void Set<T>(ref T field, T value) { Own.Set(this, ref field, value); }
    }

    public abstract class ChartNamedElement : ChartElement
    {
        string name = "";
        public virtual string Name { get => name; set => Set(ref name, value); }
    }

    public abstract class ChartElementCollection<T> : Collection<T>, IOwned, IDisposable where T : ChartElement
    {
        internal object parent;
        object IOwned.Parent { get { return parent; } }
        internal ChartElementCollection(object parent) { this.parent = parent; }
        protected override void InsertItem(int index, T item) { Attach(item); base.InsertItem(index, item); Own.Touch(this); }
        protected override void SetItem(int index, T item) { Attach(item); base.SetItem(index, item); Own.Touch(this); }
        protected override void RemoveItem(int index) { base.RemoveItem(index); Own.Touch(this); }
        protected override void ClearItems() { base.ClearItems(); Own.Touch(this); }
        internal virtual void Attach(T item) { item.parent = parent; }
        // Nothing is held outside managed memory; the collection stays usable, as the program adds to it again.
        public void Dispose() { }
    }

    public abstract class ChartNamedElementCollection<T> : ChartElementCollection<T> where T : ChartNamedElement
    {
        internal ChartNamedElementCollection(object parent) : base(parent) { }
        internal abstract string NamePrefix { get; }
        public T this[string name]
        {
            get
            {
                T item = FindByName(name);
                if (item == null) throw new ArgumentException("A chart element with the name '" + name + "' could not be found in the '" + GetType().Name + "'.");
                return item;
            }
        }
        public virtual T FindByName(string name)
        {
            foreach (T item in this) if (item.Name == name) return item;
            return null;
        }
        /// <summary>
        /// A name already in the collection is accepted here, and the indexer and FindByName then
        /// return the first match, unlike the library, whose named collections throw
        /// ArgumentException when an item whose name is already present is added.
        /// </summary>
        internal override void Attach(T item)
        {
            base.Attach(item);
            if (string.IsNullOrEmpty(item.Name))
                for (int i = Count + 1; ; i++)
                    if (FindByName(NamePrefix + i) == null) { item.Name = NamePrefix + i; break; }
        }
    }

    public class ChartAreaCollection : ChartNamedElementCollection<ChartArea>
    {
        internal ChartAreaCollection(Chart chart) : base(chart) { }
        internal override string NamePrefix { get { return "ChartArea"; } }
    }

    public class SeriesCollection : ChartNamedElementCollection<Series>
    {
        internal SeriesCollection(Chart chart) : base(chart) { }
        internal override string NamePrefix { get { return "Series"; } }
        public Series Add(string name) { Series s = new Series(name); Add(s); return s; }
    }

    public class TitleCollection : ChartNamedElementCollection<Title>
    {
        internal TitleCollection(Chart chart) : base(chart) { }
        internal override string NamePrefix { get { return "Title"; } }
    }

    public class AnnotationCollection : ChartNamedElementCollection<Annotation>
    {
        internal AnnotationCollection(Chart chart) : base(chart) { }
        internal override string NamePrefix { get { return "Annotation"; } }
    }

    public class CustomLabelsCollection : ChartElementCollection<CustomLabel>
    {
        internal CustomLabelsCollection(Axis axis) : base(axis) { }
        public CustomLabel Add(double fromPosition, double toPosition, string text)
        {
            CustomLabel label = new CustomLabel { FromPosition = fromPosition, ToPosition = toPosition, Text = text };
            Add(label);
            return label;
        }
    }

    public class CustomLabel : ChartNamedElement
    {
        double from, to;
        string text = "";
        internal bool auto;   // made by the chart from the interval; dropped and made again on every paint
        public double FromPosition { get => from; set => Set(ref from, value); }
        public double ToPosition { get => to; set => Set(ref to, value); }
        public string Text { get => text; set => Set(ref text, value); }
    }

    public class ElementPosition : ChartElement
    {
        float x, y, width, height;
        bool auto = true;
        // While Auto, the values read are those of the last layout (made now if none is valid).
        RectangleF Current()
        {
            Chart c = Own.ChartOf(this);
            if (auto && c != null) c.EnsureLayout();
            return new RectangleF(x, y, width, height);
        }
        internal void SetAuto(RectangleF r) { x = r.X; y = r.Y; width = r.Width; height = r.Height; }
        internal RectangleF Rect { get { return new RectangleF(x, y, width, height); } }
        internal bool Auto { get { return auto; } }
        public float Y { get => Current().Y; set { y = value; auto = false; Own.Touch(this); } }
        public float Width { get => Current().Width; set { width = value; auto = false; Own.Touch(this); } }
        public float Height { get => Current().Height; set { height = value; auto = false; Own.Touch(this); } }
    }

    public class Title : ChartNamedElement
    {
        string text = "";
        Font font = new Font("Microsoft Sans Serif", 8f);
        Color foreColor = Color.Black;
        public string Text { get => text; set => Set(ref text, value ?? ""); }
        public Font Font { get => font; set => Set(ref font, value); }
        public Color ForeColor { get => foreColor; set => Set(ref foreColor, value); }
    }

    public class SmartLabelStyle : IOwned
    {
        internal object parent;
        object IOwned.Parent { get { return parent; } }
        public virtual double MaxMovingDistance { get; set; } = 30;
        public virtual LabelAlignmentStyles MovingDirection { get; set; }
    }

    // Properties of a series, or of one point, which falls back to its series for what it does not set.
    public class DataPointCustomProperties : ChartNamedElement
    {
        Color? color, markerColor, markerBorderColor;
        MarkerStyle? markerStyle;
        int? markerSize, borderWidth;
        bool? valueShownAsLabel;
        string label, legendText, customProperties;

        DataPointCustomProperties Base { get { return this is DataPoint ? (parent as Series) : null; } }

        public Color Color { get => color ?? Base?.Color ?? Color.Empty; set => Set(ref color, value); }
        public int BorderWidth { get => borderWidth ?? Base?.BorderWidth ?? 1; set => Set(ref borderWidth, value); }
        public MarkerStyle MarkerStyle { get => markerStyle ?? Base?.MarkerStyle ?? MarkerStyle.None; set => Set(ref markerStyle, value); }
        public int MarkerSize { get => markerSize ?? Base?.MarkerSize ?? 5; set => Set(ref markerSize, value); }
        public Color MarkerColor { get => markerColor ?? Base?.MarkerColor ?? Color.Empty; set => Set(ref markerColor, value); }
        public Color MarkerBorderColor { get => markerBorderColor ?? Base?.MarkerBorderColor ?? Color.Empty; set => Set(ref markerBorderColor, value); }
        public bool IsValueShownAsLabel { get => valueShownAsLabel ?? Base?.IsValueShownAsLabel ?? false; set => Set(ref valueShownAsLabel, value); }
        public virtual string Label { get => label ?? Base?.Label ?? ""; set => Set(ref label, value); }
        public string LegendText { get => legendText ?? ""; set => Set(ref legendText, value); }
        public string CustomProperties { get => customProperties ?? ""; set => Set(ref customProperties, value); }
    }

    public class Series : DataPointCustomProperties
    {
        string chartArea = "";
        SeriesChartType chartType = SeriesChartType.Line;
        bool enabled = true;
        AxisType xAxisType, yAxisType;
        int yValuesPerPoint = 1;
        internal bool xIsDate;   // set when X values came in as DateTime (kept as OLE dates)

        public Series() { Points = new DataPointCollection(this); SmartLabelStyle = new SmartLabelStyle { parent = this }; }
        public Series(string name) : this() { Name = name; }

        public string ChartArea { get => chartArea; set => Set(ref chartArea, value ?? ""); }
        public SeriesChartType ChartType { get => chartType; set => Set(ref chartType, value); }
        public bool Enabled { get => enabled; set => Set(ref enabled, value); }
        public string Legend { get; set; } = "";
        public DataPointCollection Points { get; private set; }
        public SmartLabelStyle SmartLabelStyle { get; set; }
        public AxisType XAxisType { get => xAxisType; set => Set(ref xAxisType, value); }
        public AxisType YAxisType { get => yAxisType; set => Set(ref yAxisType, value); }
        public ChartValueType YValueType { get; set; }
        public int YValuesPerPoint { get => yValuesPerPoint; set => Set(ref yValuesPerPoint, value); }
    }

    public class DataPoint : DataPointCustomProperties
    {
        double xValue;
        double[] yValues = new double[1];
        bool isEmpty;
        public DataPoint() { }
        public DataPoint(double xValue, double yValue) { this.xValue = xValue; yValues = new double[] { yValue }; }
        public double XValue { get => xValue; set => Set(ref xValue, value); }
        public double[] YValues { get => yValues; set => Set(ref yValues, value); }
        public bool IsEmpty { get => isEmpty; set => Set(ref isEmpty, value); }
    }

    public class DataPointCollection : ChartElementCollection<DataPoint>
    {
        internal DataPointCollection(Series series) : base(series) { }
        Series Series { get { return (Series)parent; } }

        internal override void Attach(DataPoint item)
        {
            base.Attach(item);
            if (item.YValues == null || item.YValues.Length < Series.YValuesPerPoint)
            {
                double[] y = new double[Series.YValuesPerPoint];
                if (item.YValues != null) Array.Copy(item.YValues, y, item.YValues.Length);
                item.YValues = y;
            }
        }

        public int AddXY(double xValue, double yValue) { Add(new DataPoint(xValue, yValue)); return Count - 1; }

        public int AddXY(object xValue, params object[] yValue)
        {
            if (xValue is DateTime) Series.xIsDate = true;
            double[] y = new double[Math.Max(yValue == null ? 0 : yValue.Length, Series.YValuesPerPoint)];
            for (int i = 0; yValue != null && i < yValue.Length; i++) y[i] = ToDouble(yValue[i]);
            Add(new DataPoint { XValue = ToDouble(xValue), YValues = y });
            return Count - 1;
        }

        static double ToDouble(object v)
        {
            if (v is DateTime) return ((DateTime)v).ToOADate();
            return v == null || v is DBNull ? 0 : Convert.ToDouble(v, Globalization.CultureInfo.InvariantCulture);
        }
    }

    public class ChartPaintEventArgs : EventArgs
    {
        internal ChartPaintEventArgs(object element) { ChartElement = element; }
        public object ChartElement { get; private set; }
    }

    public class CursorEventArgs : EventArgs
    {
        public CursorEventArgs(ChartArea chartArea, Axis axis, double newSelectionStart, double newSelectionEnd)
        {
            ChartArea = chartArea; Axis = axis; NewSelectionStart = newSelectionStart; NewSelectionEnd = newSelectionEnd;
        }
        public ChartArea ChartArea { get; private set; }
        public Axis Axis { get; private set; }
        public double NewSelectionStart { get; set; }
        public double NewSelectionEnd { get; set; }
    }
}
