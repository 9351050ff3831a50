// Stands in for the chart elements of System.Windows.Forms.DataVisualization.Charting (areas, axes,
// series, points, titles, legends and their enums); Debian's mono ships only an unimplemented shell.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    /// <summary>
    /// Chart element types that hold settings and data points. Adding an element or point to its
    /// collection records the owning chart and asks that chart to redraw. Axis turns values into a
    /// range, tick positions, drawing coordinates and label text.
    /// </summary>
    public enum SeriesChartType { Line, Area }
    public enum ChartDashStyle { NotSet, Dot }
    public enum AxisEnabled { Auto, True, False }
    public enum AxisType { Primary, Secondary }
    [Flags] public enum LabelAutoFitStyles { IncreaseFont = 1, DecreaseFont = 2 }
    public enum DateTimeIntervalType { Auto, Number, Hours }
    public enum ChartColorPalette { None, SemiTransparent }
    public enum ChartValueType { Auto, Time }
    /// <summary>
    /// This enum has only Bmp, while the library's ChartImageFormat also has Png, Jpeg, Gif and
    /// other formats.
    /// </summary>
    public enum ChartImageFormat { Bmp }

    public class ChartNamedElement
    {
        internal Chart Chart;
        public string Name { get; set; } = "";
    }

    public class ChartNamedElementCollection<T> : Collection<T> where T : ChartNamedElement
    {
        private readonly Chart owner;

        internal ChartNamedElementCollection(Chart owner)
        {
            this.owner = owner;
        }

        public T this[string name] => this.First(e => e.Name == name);

        protected override void InsertItem(int index, T item)
        {
            item.Chart = owner;
            base.InsertItem(index, item);
            owner.Invalidate();
        }
    }

    public class Title : ChartNamedElement
    {
        public string Text { get; set; } = "";
    }

    public class Legend : ChartNamedElement
    {
        public Color BackColor { get; set; }
        /// <summary>
        /// This starts at 0 in this stub, while the library's Legend starts at 25.
        /// </summary>
        public int TextWrapThreshold { get; set; }
        public string Title { get; set; } = "";
        public Font TitleFont { get; set; }
    }

    public class Grid
    {
        public ChartDashStyle LineDashStyle { get; set; }
        public Color LineColor { get; set; } = Color.Black;
        public int LineWidth { get; set; } = 1;
        public double Interval { get; set; }
    }

    public class LabelStyle
    {
        public string Format { get; set; } = "";
        public double Interval { get; set; }
    }

    public class Axis
    {
        internal double Lo, Hi, Step;

        public AxisEnabled Enabled { get; set; }
        public bool IsReversed { get; set; }
        public LabelAutoFitStyles LabelAutoFitStyle { get; set; }
        public Grid MajorGrid { get; } = new Grid();
        public LabelStyle LabelStyle { get; } = new LabelStyle();
        public double Minimum { get; set; } = double.NaN;
        public double Maximum { get; set; } = double.NaN;
        public double Interval { get; set; }
        public DateTimeIntervalType IntervalType { get; set; }

        // Takes the set Minimum/Maximum/Interval, or a rounded range around the values where unset.
        internal void Scale(IEnumerable<double> values, bool fromZero)
        {
            List<double> v = values.ToList();
            Lo = !double.IsNaN(Minimum) ? Minimum : v.Count == 0 ? 0 : fromZero ? Math.Min(0, v.Min()) : v.Min();
            Hi = !double.IsNaN(Maximum) ? Maximum : v.Count == 0 ? 100 : v.Max();
            if (Hi <= Lo)
            {
                Hi = Lo + 1;
            }
            Step = LabelStyle.Interval > 0 ? LabelStyle.Interval : Interval;
            if (Step > 0 && IntervalType == DateTimeIntervalType.Hours)
            {
                Step /= 24;
            }
            if (Step <= 0 || (Hi - Lo) / Step > 100)
            {
                double raw = (Hi - Lo) / 5;
                double p = Math.Pow(10, Math.Floor(Math.Log10(raw)));
                double n = raw / p;
                Step = (n < 1.5 ? 1 : n < 3 ? 2 : n < 7 ? 5 : 10) * p;
                if (double.IsNaN(Minimum)) Lo = Math.Floor(Lo / Step) * Step;
                if (double.IsNaN(Maximum)) Hi = Math.Ceiling(Hi / Step) * Step;
            }
        }

        internal IEnumerable<double> Ticks()
        {
            for (int k = 0; Lo + k * Step <= Hi + Step * 1e-9; k++)
            {
                yield return Math.Round(Lo + k * Step, 10);
            }
        }

        internal float Map(double value, float from, float to)
        {
            double f = (value - Lo) / (Hi - Lo);
            return (float)(IsReversed ? to + f * (from - to) : from + f * (to - from));
        }

        internal string Format(double value, bool time)
        {
            string format = LabelStyle.Format;
            if (format.Contains("{0"))
            {
                return string.Format(format, value);
            }
            if (format.StartsWith("{") && format.EndsWith("}"))
            {
                format = format.Substring(1, format.Length - 2);
            }
            return time ? DateTime.FromOADate(value).ToString(format == "" ? "t" : format) : value.ToString(format);
        }
    }

    public class ChartArea : ChartNamedElement
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
        public Axis AxisY2 { get; } = new Axis();
        public Color BackColor { get; set; }
        public bool IsSameFontSizeForAllAxes { get; set; }
    }

    public class DataPoint
    {
        public double XValue { get; set; }
        /// <summary>
        /// This is null on a new DataPoint in this stub, while the library's parameterless
        /// DataPoint starts with a one-value array.
        /// </summary>
        public double[] YValues { get; set; }
        public string Label { get; set; } = "";
        public bool IsValueShownAsLabel { get; set; }
        public string CustomProperties { get; set; } = "";
    }

    public class DataPointCollection : Collection<DataPoint>
    {
        private readonly Series series;

        internal DataPointCollection(Series series)
        {
            this.series = series;
        }

        public int AddXY(double xValue, double yValue)
        {
            Add(new DataPoint { XValue = xValue, YValues = new[] { yValue } });
            return Count - 1;
        }

        public int AddXY(object xValue, double yValue)
        {
            return AddXY(xValue is DateTime d ? d.ToOADate() : Convert.ToDouble(xValue), yValue);
        }

        protected override void InsertItem(int index, DataPoint item)
        {
            base.InsertItem(index, item);
            series.Chart?.Invalidate();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            series.Chart?.Invalidate();
        }
    }

    public class Series : ChartNamedElement
    {
        public Series()
        {
            Points = new DataPointCollection(this);
        }

        public DataPointCollection Points { get; }
        public SeriesChartType ChartType { get; set; }
        public string ChartArea { get; set; } = "";
        public AxisType YAxisType { get; set; }
        public ChartValueType XValueType { get; set; }
        public Color Color { get; set; }
        public Color BorderColor { get; set; }
        public int BorderWidth { get; set; } = 1;
        public Color BackSecondaryColor { get; set; }
        public Color BackImageTransparentColor { get; set; }
        public Color LabelBackColor { get; set; }
        public Color LabelBorderColor { get; set; }
        public string Legend { get; set; } = "";
        public string LegendText { get; set; } = "";
        public bool IsVisibleInLegend { get; set; } = true;
    }
}
