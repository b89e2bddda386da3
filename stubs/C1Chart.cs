// Stand-in for the commercial ComponentOne chart control (namespaces C1.Win.C1Chart and
// C1.Win.C1ChartBase), which no package registry serves. It holds only the members that
// ConfocalForm and MainForm use: one chart group with one line series, drawn Y against X
// inside the axes' Min..Max, value labels drawn as vertical grid lines, and text labels at
// pixel coordinates. The PropBag layout string is kept but not read.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using C1.Win.C1ChartBase;

namespace C1.Win.C1ChartBase
{
    public class baseChart : Control, ISupportInitialize
    {
        public string PropBag { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace C1.Win.C1Chart
{
    public enum AnnotationMethodEnum { Values, ValueLabels }

    public enum ValueLabelAppearanceEnum { Standard }

    public enum AttachMethodEnum { Coordinate }

    public enum LinePatternEnum { Solid, Dot }

    public class C1Chart : baseChart
    {
        public C1Chart()
        {
            DoubleBuffered = true;
            ChartArea = new ChartArea(this);
            ChartGroups = new ChartGroups(this);
            ChartLabels = new ChartLabels(this);
        }

        public ChartArea ChartArea { get; private set; }

        public ChartGroups ChartGroups { get; private set; }

        public ChartLabels ChartLabels { get; private set; }

        internal void Changed()
        {
            Invalidate();
        }

        internal float PixelX(double x)
        {
            Axis a = ChartArea.AxisX;
            return (float)((x - a.Min) * Width / (a.Max - a.Min));
        }

        internal float PixelY(double y)
        {
            Axis a = ChartArea.AxisY;
            return (float)((a.Max - y) * Height / (a.Max - a.Min));
        }

        /// <summary>
        /// Paints only the grid lines of axis-X value labels that have GridLine set, the first
        /// series of Group0 as one line in ForeColor, and the visible text labels; unlike C1Chart,
        /// it draws no axes, tick marks, value-label text or plot-area margin, and a series is
        /// drawn only when PointData.Length as well as X and Y hold at least two points.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.Clip = new Region(ClientRectangle);
            foreach (ValueLabel v in ChartArea.AxisX.ValueLabels.Items)
            {
                if (v.GridLine)
                {
                    using (Pen pen = new Pen(v.Color))
                    {
                        float x = PixelX(v.NumericValue);
                        g.DrawLine(pen, x, 0, x, Height);
                    }
                }
            }
            ChartDataSeries series = ChartGroups.Group0.ChartData.SeriesList[0];
            int count = Math.Min(series.PointData.Length, Math.Min(series.X.Length, series.Y.Length));
            if (count > 1)
            {
                PointF[] points = new PointF[count];
                for (int i = 0; i < count; i++)
                {
                    points[i] = new PointF(PixelX(series.X[i]), PixelY(series.Y[i]));
                }
                using (Pen pen = new Pen(ForeColor))
                {
                    pen.DashStyle = series.LineStyle.Pattern == LinePatternEnum.Dot ? DashStyle.Dot : DashStyle.Solid;
                    g.DrawLines(pen, points);
                }
            }
            using (Brush brush = new SolidBrush(ForeColor))
            {
                foreach (Label label in ChartLabels.LabelsCollection.Items)
                {
                    if (label.Visible)
                    {
                        g.DrawString(label.Text, Font, brush, (float)label.AttachMethodData.X, (float)label.AttachMethodData.Y);
                    }
                }
            }
        }
    }

    public class ChartArea
    {
        internal ChartArea(C1Chart chart)
        {
            AxisX = new Axis(chart);
            AxisY = new Axis(chart);
        }

        public Axis AxisX { get; private set; }

        public Axis AxisY { get; private set; }
    }

    public class Axis
    {
        private readonly C1Chart mChart;
        private double mMin;
        private double mMax = 1;

        internal Axis(C1Chart chart)
        {
            mChart = chart;
            ValueLabels = new LabelCollection<ValueLabel>(chart, () => new ValueLabel(chart));
        }

        public double Min { get { return mMin; } set { mMin = value; mChart.Changed(); } }

        public double Max { get { return mMax; } set { mMax = value; mChart.Changed(); } }

        public AnnotationMethodEnum AnnoMethod { get; set; }

        public LabelCollection<ValueLabel> ValueLabels { get; private set; }
    }

    /// <summary>The value labels of an axis, or the text labels of a chart.</summary>
    public class LabelCollection<T>
    {
        private readonly C1Chart mChart;
        private readonly Func<T> mCreate;
        internal readonly List<T> Items = new List<T>();

        internal LabelCollection(C1Chart chart, Func<T> create)
        {
            mChart = chart;
            mCreate = create;
        }

        public T this[int index] { get { return Items[index]; } }

        public T AddNewLabel()
        {
            T label = mCreate();
            Items.Add(label);
            mChart.Changed();
            return label;
        }
    }

    public class ValueLabel
    {
        private readonly C1Chart mChart;
        private bool mGridLine;
        private double mValue;

        internal ValueLabel(C1Chart chart)
        {
            mChart = chart;
        }

        public ValueLabelAppearanceEnum Appearance { get; set; }

        public string Text { get; set; }

        public Color Color { get; set; }

        public bool GridLine { get { return mGridLine; } set { mGridLine = value; mChart.Changed(); } }

        /// <summary>
        /// Moveable and MarkerSize are stored but never read, so a value label cannot be dragged in
        /// this stub, unlike C1Chart, where the user can drag a moveable value label along its
        /// axis.
        /// </summary>
        public bool Moveable { get; set; }

        public int MarkerSize { get; set; }

        public double Value { get { return mValue; } set { NumericValue = value; } }

        public double NumericValue { get { return mValue; } set { mValue = value; mChart.Changed(); } }
    }

    public class ChartGroups
    {
        internal ChartGroups(C1Chart chart)
        {
            Group0 = new ChartGroup(chart);
        }

        public ChartGroup Group0 { get; private set; }

        /// <summary>
        /// Every index gives Group0 in this stub, while C1Chart keeps two groups, Group0 and
        /// Group1.
        /// </summary>
        public ChartGroup this[int index] { get { return Group0; } }
    }

    public class ChartGroup
    {
        private readonly C1Chart mChart;

        internal ChartGroup(C1Chart chart)
        {
            mChart = chart;
            ChartData = new ChartData(chart);
        }

        public ChartData ChartData { get; private set; }

        /// <summary>
        /// Converts a pixel position of the chart to data coordinates, the inverse of drawing.
        /// </summary>
        public void CoordToDataCoord(int x, int y, ref double dataX, ref double dataY)
        {
            // Maps the whole control onto the axis ranges, unlike C1Chart, which measures from its
            // plot area inside the axes' margins; for example, with Width 200 and the X axis at
            // 0..4000, pixel 50 gives 0 + 50 * 4000 / 200 = 1000.
            Axis ax = mChart.ChartArea.AxisX;
            Axis ay = mChart.ChartArea.AxisY;
            dataX = ax.Min + x * (ax.Max - ax.Min) / mChart.Width;
            dataY = ay.Max - y * (ay.Max - ay.Min) / mChart.Height;
        }
    }

    public class ChartData
    {
        internal ChartData(C1Chart chart)
        {
            SeriesList = new List<ChartDataSeries> { new ChartDataSeries(chart) };
        }

        public List<ChartDataSeries> SeriesList { get; private set; }
    }

    public class ChartDataSeries
    {
        internal ChartDataSeries(C1Chart chart)
        {
            PointData = new ChartDataArray(chart);
            X = new ChartDataArray(chart);
            Y = new ChartDataArray(chart);
            LineStyle = new LineStyle(chart);
        }

        public ChartDataArray PointData { get; private set; }

        public ChartDataArray X { get; private set; }

        public ChartDataArray Y { get; private set; }

        public LineStyle LineStyle { get; private set; }
    }

    public class ChartDataArray
    {
        private readonly C1Chart mChart;
        private double[] mData = new double[0];
        private int mLength;

        internal ChartDataArray(C1Chart chart)
        {
            mChart = chart;
        }

        public int Length { get { return mLength; } set { mLength = value; mChart.Changed(); } }

        public double this[int index] { get { return mData[index]; } }

        /// <summary>
        /// Takes a copy of a numeric array.
        /// </summary>
        public void CopyDataIn(Array data)
        {
            double[] copy = new double[data.Length];
            Array.Copy(data, copy, data.Length);
            mData = copy;
            mLength = copy.Length;
            mChart.Changed();
        }
    }

    public class LineStyle
    {
        private readonly C1Chart mChart;
        private LinePatternEnum mPattern;

        internal LineStyle(C1Chart chart)
        {
            mChart = chart;
        }

        public LinePatternEnum Pattern { get { return mPattern; } set { mPattern = value; mChart.Changed(); } }
    }

    public class ChartLabels
    {
        internal ChartLabels(C1Chart chart)
        {
            LabelsCollection = new LabelCollection<Label>(chart, () => new Label(chart));
        }

        public LabelCollection<Label> LabelsCollection { get; private set; }

        public Label this[int index] { get { return LabelsCollection[index]; } }
    }

    public class Label
    {
        private readonly C1Chart mChart;
        private string mText = "";
        private bool mVisible;

        internal Label(C1Chart chart)
        {
            mChart = chart;
            AttachMethodData = new AttachMethodData();
        }

        public string Text { get { return mText; } set { mText = value; mChart.Changed(); } }

        public AttachMethodEnum AttachMethod { get; set; }

        public AttachMethodData AttachMethodData { get; private set; }

        public bool Visible { get { return mVisible; } set { mVisible = value; mChart.Changed(); } }
    }

    public class AttachMethodData
    {
        public int GroupIndex { get; set; }

        public int SeriesIndex { get; set; }

        public int PointIndex { get; set; }

        public double X { get; set; }

        public double Y { get; set; }
    }
}
