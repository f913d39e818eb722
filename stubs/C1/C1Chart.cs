// Plain stand-in for ComponentOne's C1Chart (a renderer; not served by any registry). It keeps every value
// as set, fills its series from the bound DataSource through X/Y.DataField, and paints the series plainly:
// lines for XYPlot, bars (stacked where set) for Bar. The series a chart starts with come from its PropBag,
// as with the real control: the number of <DataSeries> elements of each <ChartGroup>.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace C1.Win.C1Chart
{
    public enum Chart2DTypeEnum { XYPlot, Bar }
    public enum CompassEnum { North, South, East, West }
    public enum FitTypeEnum { None, Line }
    public enum LinePatternEnum { Solid, Dash, Dot }
    public enum SymbolShapeEnum { None, Dot, Box, Tri, Diamond, Circle }
    public enum FillTypeEnum { Solid, Gradient }
    public enum AlarmZoneShapeEnum { Rectangle }
    [Flags] public enum AxisFlagEnum { None = 0, AxisX = 1, AxisY = 2 }

    public class LineStyle { public Color Color { get; set; } public LinePatternEnum Pattern { get; set; } public int Thickness { get; set; } = 1; }
    public class ChartSymbolStyle { public Color Color { get; set; } public Color OutlineColor { get; set; } public SymbolShapeEnum Shape { get; set; } public int Size { get; set; } }
    public class FillStyle { public int Alpha { get; set; } public Color Color1 { get; set; } public Color Color2 { get; set; } public FillTypeEnum FillType { get; set; } }
    public class ChartDataArray { public string DataField { get; set; } }

    public class ChartDataSeries
    {
        internal C1Chart Chart;
        public ChartDataArray X { get; } = new ChartDataArray();
        public ChartDataArray Y { get; } = new ChartDataArray();
        public string Label { get; set; } = "";
        public LineStyle LineStyle { get; } = new LineStyle();
        public ChartSymbolStyle SymbolStyle { get; } = new ChartSymbolStyle();
        public FillStyle FillStyle { get; } = new FillStyle();
        public FitTypeEnum FitType { get; set; }

        /// <summary>The series' points from the bound table: X is the row number where X.DataField is a text column (labels).</summary>
        public PointF[] PointData { get { return Chart == null ? new PointF[0] : Chart.PointsOf(this); } }
    }

    public class ChartDataSeriesCollection : List<ChartDataSeries>
    {
        internal C1Chart Chart;
        public ChartDataSeries AddNewSeries()
        {
            ChartDataSeries series = new ChartDataSeries { Chart = Chart };
            Add(series);
            return series;
        }
    }

    public class ChartData
    {
        public ChartDataSeriesCollection SeriesList { get; } = new ChartDataSeriesCollection();
    }

    public class ChartGroup
    {
        internal C1Chart Chart;
        internal ChartGroup(C1Chart chart) { Chart = chart; ChartData.SeriesList.Chart = chart; }
        public ChartData ChartData { get; } = new ChartData();
        public Chart2DTypeEnum ChartType { get; set; }
        public bool Stacked { get; set; }
        public bool Use3D { get; set; }

        /// <summary>Where the bar (or point) of a series' data point is painted, in the chart's coordinates.</summary>
        public Rectangle DataIndexToRect(int series, int point)
        {
            return Chart.RectOf(this, series, point, Chart.ClientRectangle);
        }
    }

    public class ChartGroupsCollection
    {
        private readonly ChartGroup[] m_groups;
        internal ChartGroupsCollection(C1Chart chart) { m_groups = new[] { new ChartGroup(chart), new ChartGroup(chart) }; }
        public ChartGroup this[int index] { get { return m_groups[index]; } }
        public ChartGroup Group0 { get { return m_groups[0]; } }
    }

    public class Axis
    {
        public double Min { get; set; } = double.NaN;
        public double Max { get; set; } = double.NaN;
        public double UnitMajor { get; set; }
        public double UnitMinor { get; set; }
        public string Text { get; set; } = "";
        public int AnnotationRotation { get; set; }
    }

    public class AlarmZone
    {
        public string Name { get; set; }
        public Color BackColor { get; set; }
        public double NearExtent { get; set; }
        public double FarExtent { get; set; }
        public double LowerExtent { get; set; }
        public double UpperExtent { get; set; }
        public int GroupIndex { get; set; }
        public AlarmZoneShapeEnum Shape { get; set; }
        public bool Visible { get; set; }
    }

    public class AlarmZonesCollection : List<AlarmZone>
    {
        public AlarmZone AddNewZone() { AlarmZone zone = new AlarmZone(); Add(zone); return zone; }
    }

    public class PlotArea { public AlarmZonesCollection AlarmZones { get; } = new AlarmZonesCollection(); }

    public class Area
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public PlotArea PlotArea { get; } = new PlotArea();
    }

    /// <summary>
    /// Compass and Visible are only stored here, and this stub never paints a legend. The real
    /// control draws a legend when Visible is true and places it by Compass.
    /// </summary>
    public class Legend { public CompassEnum Compass { get; set; } public bool Visible { get; set; } }
    public class Action { public AxisFlagEnum Axis { get; set; } }

    public class ActionsCollection
    {
        private readonly Dictionary<string, Action> m_actions = new Dictionary<string, Action>();
        public Action this[string name]
        {
            get { if (!m_actions.ContainsKey(name)) m_actions[name] = new Action(); return m_actions[name]; }
        }
    }

    /// <summary>
    /// The actions are only stored. This stub handles no mouse input, while the real control uses
    /// its actions to zoom, scroll and rotate on mouse gestures.
    /// </summary>
    public class Interaction { public ActionsCollection Actions { get; } = new ActionsCollection(); }

    public class C1Chart : Control, ISupportInitialize
    {
        private string m_propBag = "";

        public C1Chart()
        {
            ChartGroups = new ChartGroupsCollection(this);
            BackColor = Color.White;
            DoubleBuffered = true;
        }

        public ChartGroupsCollection ChartGroups { get; private set; }
        public Area ChartArea { get; } = new Area();
        public Legend Legend { get; } = new Legend();
        public Interaction Interaction { get; } = new Interaction();
        private object m_dataSource;
        /// <summary>The bound table; setting it repaints the chart, as the real control does.</summary>
        public object DataSource { get { return m_dataSource; } set { m_dataSource = value; Invalidate(); } }

        /// <summary>The chart's layout; each ChartGroup's DataSeries elements become its starting series.</summary>
        public string PropBag
        {
            get { return m_propBag; }
            set
            {
                m_propBag = value ?? "";
                // Only the number of DataSeries elements in each of the first two ChartGroup
                // elements is read, and the rest of the bag is ignored. The real control restores
                // the whole saved layout from its PropBag, including styles, axes and chart types.
                MatchCollection groups = Regex.Matches(m_propBag, @"<ChartGroup\b.*?</ChartGroup>", RegexOptions.Singleline);
                for (int g = 0; g < groups.Count && g < 2; g++)
                {
                    ChartDataSeriesCollection list = ChartGroups[g].ChartData.SeriesList;
                    list.Clear();
                    int count = Regex.Matches(groups[g].Value, @"<DataSeries\b").Count;
                    for (int i = 0; i < count; i++) list.AddNewSeries();
                }
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        private DataTable Table
        {
            get
            {
                if (DataSource is DataTable) return (DataTable)DataSource;
                if (DataSource is DataView) return ((DataView)DataSource).ToTable();
                return null;
            }
        }

        internal PointF[] PointsOf(ChartDataSeries series)
        {
            DataTable table = Table;
            if (table == null || string.IsNullOrEmpty(series.Y.DataField) || !table.Columns.Contains(series.Y.DataField)) return new PointF[0];
            bool xNumeric = !string.IsNullOrEmpty(series.X.DataField) && table.Columns.Contains(series.X.DataField)
                && table.Columns[series.X.DataField].DataType != typeof(string);
            List<PointF> points = new List<PointF>();
            for (int i = 0; i < table.Rows.Count; i++)
            {
                double x = i, y;
                if (xNumeric && !double.TryParse(table.Rows[i][series.X.DataField].ToString(), out x)) x = i;
                double.TryParse(table.Rows[i][series.Y.DataField].ToString(), out y);
                points.Add(new PointF((float)x, (float)y));
            }
            return points.ToArray();
        }

        private void Range(out double xMin, out double xMax, out double yMin, out double yMax)
        {
            List<PointF> all = new List<PointF>();
            bool anyBar = false;
            for (int g = 0; g < 2; g++)
            {
                ChartGroup group = ChartGroups[g];
                anyBar |= group.ChartType == Chart2DTypeEnum.Bar;
                if (group.ChartType == Chart2DTypeEnum.Bar && group.Stacked)
                {
                    PointF[][] pts = group.ChartData.SeriesList.Select(s => s.PointData).ToArray();
                    int n = pts.Length == 0 ? 0 : pts.Max(p => p.Length);
                    for (int i = 0; i < n; i++)
                        all.Add(new PointF(i, pts.Sum(p => i < p.Length ? p[i].Y : 0)));
                }
                else
                {
                    foreach (ChartDataSeries s in group.ChartData.SeriesList) all.AddRange(s.PointData);
                }
            }
            xMin = all.Count > 0 ? all.Min(p => p.X) : 0;
            xMax = all.Count > 0 ? all.Max(p => p.X) : 1;
            yMin = all.Count > 0 ? Math.Min(0, all.Min(p => p.Y)) : 0;
            yMax = all.Count > 0 ? all.Max(p => p.Y) : 1;
            if (anyBar) { xMin -= 0.5; xMax += 0.5; }
            if (!double.IsNaN(ChartArea.AxisX.Min)) xMin = ChartArea.AxisX.Min;
            if (!double.IsNaN(ChartArea.AxisX.Max)) xMax = ChartArea.AxisX.Max;
            if (!double.IsNaN(ChartArea.AxisY.Min)) yMin = ChartArea.AxisY.Min;
            if (!double.IsNaN(ChartArea.AxisY.Max)) yMax = ChartArea.AxisY.Max;
            if (xMax <= xMin) xMax = xMin + 1;
            if (yMax <= yMin) yMax = yMin + 1;
        }

        private static Rectangle Plot(Rectangle bounds)
        {
            return new Rectangle(bounds.Left + 50, bounds.Top + 10, Math.Max(1, bounds.Width - 60), Math.Max(1, bounds.Height - 40));
        }

        internal Rectangle RectOf(ChartGroup group, int series, int point, Rectangle bounds)
        {
            double xMin, xMax, yMin, yMax;
            Range(out xMin, out xMax, out yMin, out yMax);
            Rectangle plot = Plot(bounds);
            ChartDataSeriesCollection list = group.ChartData.SeriesList;
            if (series < 0 || series >= list.Count) return Rectangle.Empty;
            PointF[] pts = list[series].PointData;
            if (point < 0 || point >= pts.Length) return Rectangle.Empty;
            double below = 0;
            if (group.Stacked)
                for (int s = 0; s < series; s++) { PointF[] p = list[s].PointData; if (point < p.Length) below += p[point].Y; }
            Func<double, float> px = x => (float)(plot.Left + (x - xMin) / (xMax - xMin) * plot.Width);
            Func<double, float> py = y => (float)(plot.Bottom - (y - yMin) / (yMax - yMin) * plot.Height);
            float width = group.ChartType == Chart2DTypeEnum.Bar ? (float)(plot.Width / (xMax - xMin) * 0.6 / (group.Stacked ? 1 : Math.Max(1, list.Count))) : 4;
            float left = px(pts[point].X) - (group.Stacked || group.ChartType != Chart2DTypeEnum.Bar ? width / 2 : width * (list.Count / 2f - series));
            float top = py(below + pts[point].Y), bottom = py(below);
            return Rectangle.Round(RectangleF.FromLTRB(left, Math.Min(top, bottom), left + width, Math.Max(top, bottom)));
        }

        /// <summary>Paints axes, alarm zones and the series into the given bounds.</summary>
        private void Draw(Graphics g, Rectangle bounds)
        {
            g.Clear(BackColor);
            double xMin, xMax, yMin, yMax;
            Range(out xMin, out xMax, out yMin, out yMax);
            Rectangle plot = Plot(bounds);
            Func<double, float> px = x => (float)(plot.Left + (x - xMin) / (xMax - xMin) * plot.Width);
            Func<double, float> py = y => (float)(plot.Bottom - (y - yMin) / (yMax - yMin) * plot.Height);
            foreach (AlarmZone zone in ChartArea.PlotArea.AlarmZones.Where(z => z.Visible))
            {
                using (Brush b = new SolidBrush(zone.BackColor))
                    g.FillRectangle(b, RectangleF.FromLTRB(px(zone.NearExtent), py(Math.Min(zone.UpperExtent, yMax)), px(zone.FarExtent), py(Math.Max(zone.LowerExtent, yMin))));
            }
            g.DrawRectangle(Pens.Black, plot);
            using (Font font = new Font(FontFamily.GenericSansSerif, 7f))
            {
                // Only the two ends of the Y axis are labelled. UnitMajor, UnitMinor and
                // AnnotationRotation are never read, whereas the real control places its ticks and
                // turns its annotations by them.
                g.DrawString(yMax.ToString("0.#"), font, Brushes.Black, bounds.Left + 2, plot.Top);
                g.DrawString(yMin.ToString("0.#"), font, Brushes.Black, bounds.Left + 2, plot.Bottom - 10);
                g.DrawString(ChartArea.AxisX.Text, font, Brushes.Black, plot.Left, plot.Bottom + 12);
                g.DrawString(ChartArea.AxisY.Text, font, Brushes.Black, plot.Left + 2, plot.Top + 2);
            }
            for (int gi = 0; gi < 2; gi++)
            {
                ChartGroup group = ChartGroups[gi];
                for (int s = 0; s < group.ChartData.SeriesList.Count; s++)
                {
                    ChartDataSeries series = group.ChartData.SeriesList[s];
                    PointF[] pts = series.PointData;
                    if (group.ChartType == Chart2DTypeEnum.Bar)
                    {
                        Color color = series.FillStyle.Color1.IsEmpty ? Color.SteelBlue : series.FillStyle.Color1;
                        using (Brush b = new SolidBrush(color))
                            for (int i = 0; i < pts.Length; i++) g.FillRectangle(b, RectOf(group, s, i, bounds));
                    }
                    else if (pts.Length > 1)
                    {
                        // Only the line's color and thickness are used. LineStyle.Pattern,
                        // SymbolStyle and Use3D are kept but never drawn, whereas the real control
                        // paints dashed or dotted lines, point symbols and 3D effects from them.
                        Color color = series.LineStyle.Color.IsEmpty ? Color.Black : series.LineStyle.Color;
                        using (Pen pen = new Pen(color, Math.Max(1, series.LineStyle.Thickness)))
                            g.DrawLines(pen, pts.Select(p => new PointF(px(p.X), py(p.Y))).ToArray());
                    }
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Draw(e.Graphics, ClientRectangle);
            base.OnPaint(e);
        }

        /// <summary>
        /// The format argument is ignored. This stub always returns a Bitmap drawn at the control's
        /// size, while the real control produces the image in the format asked for.
        /// </summary>
        public Image GetImage(ImageFormat format)
        {
            Bitmap bmp = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
            using (Graphics g = Graphics.FromImage(bmp)) Draw(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
            return bmp;
        }

        public void SaveImage(string fileName, ImageFormat format)
        {
            using (Image image = GetImage(format)) image.Save(fileName, format);
        }
    }
}
