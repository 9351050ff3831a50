// Stands in for the Chart control of System.Windows.Forms.DataVisualization.Charting: it keeps the
// areas, series and points it is given and paints each series as a line or filled area on its axes.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace System.Windows.Forms.DataVisualization.Charting
{
    public class Chart : Control, ISupportInitialize
    {
        /// <summary>
        /// Palette is stored but never read: a series without its own color takes these five in
        /// turn whatever palette is set, while the real control draws from the chosen palette.
        /// </summary>
        private static readonly Color[] palette =
        {
            Color.FromArgb(65, 140, 240), Color.FromArgb(252, 180, 65), Color.FromArgb(224, 64, 10),
            Color.FromArgb(5, 100, 146), Color.FromArgb(191, 191, 191)
        };

        public Chart()
        {
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint
                | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.White;
            ChartAreas = new ChartNamedElementCollection<ChartArea>(this);
            Series = new ChartNamedElementCollection<Series>(this);
            Titles = new ChartNamedElementCollection<Title>(this);
            Legends = new ChartNamedElementCollection<Legend>(this);
        }

        public ChartNamedElementCollection<ChartArea> ChartAreas { get; }
        public ChartNamedElementCollection<Series> Series { get; }
        public ChartNamedElementCollection<Title> Titles { get; }
        public ChartNamedElementCollection<Legend> Legends { get; }
        public Color BorderlineColor { get; set; }
        public ChartColorPalette Palette { get; set; }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        /// <summary>
        /// The format argument is ignored and the image is always written as BMP, while the real
        /// control writes the requested format.
        /// </summary>
        public void SaveImage(Stream imageStream, ChartImageFormat format)
        {
            using (Bitmap bmp = new Bitmap(Width, Height))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    g.Clear(BackColor.A == 0 ? Color.White : BackColor);
                    Draw(g, new Rectangle(0, 0, Width, Height));
                }
                bmp.Save(imageStream, ImageFormat.Bmp);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Draw(e.Graphics, ClientRectangle);
        }

        private void Draw(Graphics g, Rectangle r)
        {
            g.SmoothingMode = SmoothingMode.AntiAlias;
            StringFormat center = new StringFormat { Alignment = StringAlignment.Center };
            float top = r.Top + 4;
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                foreach (Title t in Titles)
                {
                    float h = g.MeasureString(t.Text, bold, r.Width).Height;
                    g.DrawString(t.Text, bold, Brushes.Black, new RectangleF(r.Left, top, r.Width, h), center);
                    top += h + 2;
                }
            }
            if (ChartAreas.Count == 0)
            {
                return;
            }
            // Only the first chart area is drawn; the real control lays out and draws every area.
            ChartArea area = ChartAreas[0];
            Axis x = area.AxisX, y = area.AxisY, y2 = area.AxisY2;
            bool time = Series.Any(s => s.XValueType == ChartValueType.Time);
            x.Scale(Series.SelectMany(s => s.Points).Select(p => p.XValue), false);
            y.Scale(Series.Where(s => s.YAxisType == AxisType.Primary).SelectMany(s => s.Points).Select(p => p.YValues[0]), true);
            y2.Scale(Series.Where(s => s.YAxisType == AxisType.Secondary).SelectMany(s => s.Points).Select(p => p.YValues[0]), true);
            bool showY = y.Enabled == AxisEnabled.True || (y.Enabled == AxisEnabled.Auto && Series.Any(s => s.YAxisType == AxisType.Primary));
            bool showY2 = y2.Enabled == AxisEnabled.True || (y2.Enabled == AxisEnabled.Auto && Series.Any(s => s.YAxisType == AxisType.Secondary));
            float fh = Font.GetHeight(g);
            float yw = showY ? y.Ticks().Max(v => g.MeasureString(y.Format(v, false), Font).Width) : 0;
            float y2w = showY2 ? y2.Ticks().Max(v => g.MeasureString(y2.Format(v, false), Font).Width) : 0;

            // Only the first legend is drawn; the real control can show several.
            Legend legend = Legends.FirstOrDefault();
            Series[] entries = legend == null ? new Series[0] : Series.Where(s => s.IsVisibleInLegend && s.Legend == legend.Name).ToArray();
            Font legendFont = legend?.TitleFont ?? Font;
            float lw = entries.Length == 0 ? 0 : Math.Max(g.MeasureString(legend.Title, legendFont).Width,
                entries.Max(s => g.MeasureString(s.LegendText == "" ? s.Name : s.LegendText, Font).Width) + 20) + 10;

            RectangleF plot = RectangleF.FromLTRB(r.Left + 8 + yw, top + fh / 2 + 4, r.Right - 12 - y2w - lw,
                r.Bottom - 8 - fh);
            if (plot.Width < 10 || plot.Height < 10)
            {
                return;
            }
            if (!area.BackColor.IsEmpty)
            {
                using (SolidBrush b = new SolidBrush(area.BackColor))
                {
                    g.FillRectangle(b, plot);
                }
            }
            using (Pen grid = GridPen(x.MajorGrid))
            {
                float free = float.MinValue;
                foreach (double v in x.Ticks().OrderBy(v => x.Map(v, plot.Left, plot.Right)))
                {
                    float px = x.Map(v, plot.Left, plot.Right);
                    g.DrawLine(grid, px, plot.Top, px, plot.Bottom);
                    string text = x.Format(v, time);
                    float w = g.MeasureString(text, Font).Width;
                    if (px - w / 2 >= free)
                    {
                        g.DrawString(text, Font, Brushes.Black, px, plot.Bottom + 3, center);
                        free = px + w / 2;
                    }
                }
            }
            DrawYAxis(g, y, showY, plot, plot.Left - 3, false);
            DrawYAxis(g, y2, showY2, plot, plot.Right + 3, true);
            g.DrawRectangle(Pens.Gray, plot.X, plot.Y, plot.Width, plot.Height);

            g.SetClip(plot);
            for (int i = 0; i < Series.Count; i++)
            {
                Series s = Series[i];
                Axis ya = s.YAxisType == AxisType.Secondary ? y2 : y;
                PointF[] pts = s.Points.Select(p => new PointF(x.Map(p.XValue, plot.Left, plot.Right), ya.Map(p.YValues[0], plot.Bottom, plot.Top))).ToArray();
                if (pts.Length == 0)
                {
                    continue;
                }
                Color color = SeriesColor(s, i);
                // Every chart type other than Area is drawn as a line here, while the real control
                // draws columns, points, pies and the other types in their own form.
                if (s.ChartType == SeriesChartType.Area)
                {
                    float baseY = ya.Map(Math.Min(Math.Max(0, ya.Lo), ya.Hi), plot.Bottom, plot.Top);
                    PointF[] poly = pts.Concat(new[] { new PointF(pts.Last().X, baseY), new PointF(pts[0].X, baseY) }).ToArray();
                    using (SolidBrush b = new SolidBrush(color))
                    {
                        g.FillPolygon(b, poly);
                    }
                    if (s.BorderWidth > 0 && !s.BorderColor.IsEmpty && pts.Length > 1)
                    {
                        using (Pen p = new Pen(s.BorderColor, s.BorderWidth))
                        {
                            g.DrawLines(p, pts);
                        }
                    }
                }
                else if (s.BorderWidth > 0 && pts.Length > 1)
                {
                    using (Pen p = new Pen(color, s.BorderWidth))
                    {
                        g.DrawLines(p, pts);
                    }
                }
            }
            g.ResetClip();

            foreach (Series s in Series)
            {
                Axis ya = s.YAxisType == AxisType.Secondary ? y2 : y;
                foreach (DataPoint p in s.Points.Where(p => p.IsValueShownAsLabel || p.Label != ""))
                {
                    DrawLabel(g, s, p, x.Map(p.XValue, plot.Left, plot.Right), ya.Map(p.YValues[0], plot.Bottom, plot.Top));
                }
            }

            if (entries.Length > 0)
            {
                RectangleF box = new RectangleF(r.Right - 8 - lw, plot.Top, lw, fh * (entries.Length + 1) + 8);
                if (!legend.BackColor.IsEmpty)
                {
                    using (SolidBrush b = new SolidBrush(legend.BackColor))
                    {
                        g.FillRectangle(b, box);
                    }
                }
                g.DrawString(legend.Title, legendFont, Brushes.Black, box.X + box.Width / 2, box.Y + 4, center);
                for (int k = 0; k < entries.Length; k++)
                {
                    float ey = box.Y + 4 + fh * (k + 1);
                    using (SolidBrush b = new SolidBrush(SeriesColor(entries[k], Series.IndexOf(entries[k]))))
                    {
                        g.FillRectangle(b, box.X + 5, ey + fh / 4, 12, fh / 2);
                    }
                    g.DrawString(entries[k].LegendText == "" ? entries[k].Name : entries[k].LegendText, Font, Brushes.Black, box.X + 22, ey);
                }
            }
        }

        private void DrawYAxis(Graphics g, Axis axis, bool show, RectangleF plot, float labelX, bool right)
        {
            if (!show)
            {
                return;
            }
            StringFormat align = new StringFormat { Alignment = right ? StringAlignment.Near : StringAlignment.Far, LineAlignment = StringAlignment.Center };
            using (Pen grid = GridPen(axis.MajorGrid))
            {
                foreach (double v in axis.Ticks())
                {
                    float py = axis.Map(v, plot.Bottom, plot.Top);
                    g.DrawLine(grid, plot.Left, py, plot.Right, py);
                    g.DrawString(axis.Format(v, false), Font, Brushes.Black, labelX, py, align);
                }
            }
        }

        private void DrawLabel(Graphics g, Series s, DataPoint p, float px, float py)
        {
            string text = p.Label != "" ? p.Label : p.YValues[0].ToString();
            int i = p.CustomProperties.IndexOf("LabelStyle=");
            string style = i < 0 ? "Top" : p.CustomProperties.Substring(i + 11).Split(',')[0];
            SizeF ts = g.MeasureString(text, Font);
            float lx = style.Contains("Left") ? px - ts.Width - 4 : style.Contains("Right") ? px + 4 : px - ts.Width / 2;
            float ly = style.Contains("Top") ? py - ts.Height - 4 : style.Contains("Bottom") ? py + 4 : py - ts.Height / 2;
            if (!s.LabelBackColor.IsEmpty)
            {
                using (SolidBrush b = new SolidBrush(s.LabelBackColor))
                {
                    g.FillRectangle(b, lx, ly, ts.Width, ts.Height);
                }
            }
            if (!s.LabelBorderColor.IsEmpty)
            {
                using (Pen pen = new Pen(s.LabelBorderColor))
                {
                    g.DrawRectangle(pen, lx, ly, ts.Width, ts.Height);
                }
            }
            g.DrawString(text, Font, Brushes.Black, lx, ly);
        }

        private static Pen GridPen(Grid grid)
        {
            return new Pen(grid.LineColor, grid.LineWidth) { DashStyle = grid.LineDashStyle == ChartDashStyle.Dot ? DashStyle.Dot : DashStyle.Solid };
        }

        private static Color SeriesColor(Series s, int index)
        {
            return s.Color.IsEmpty ? palette[index % palette.Length] : s.Color;
        }
    }
}
