// Stand-in for the vendor's chart control (C1.Win.C1Chart.C1Chart), which cannot be had here.
// Written from this project's callers only: a header, two axis titles and line series (label,
// colour, X and Y data) in the first chart group, drawn with a legend on screen and into an image
// file (SaveImage) whether or not the chart has a parent.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace C1.Win.C1Chart
{
    public class Title
    {
        public string Text { get; set; } = "";
    }

    // Text is the axis title.
    public class Axis
    {
        public string Text { get; set; } = "";
    }

    public class Area
    {
        public Axis AxisX { get; } = new Axis();
        public Axis AxisY { get; } = new Axis();
    }

    public class ChartDataArray
    {
        internal double[] pdData = new double[0];

        public object this[int nIndex] { get { return pdData[nIndex]; } }
        public int Length { get { return pdData.Length; } }

        // The callers hand in double[]; a copy is kept.
        public bool CopyDataIn(object pArray)
        {
            // Only a double[] is taken here. Any other array, such as int[] or DateTime[], throws
            // InvalidCastException, while the real control accepts other numeric and date arrays.
            pdData = (double[])((double[])pArray).Clone();
            return true;
        }
    }

    public class LineStyle
    {
        public Color Color { get; set; } = Color.Blue;
    }

    public class ChartDataSeries
    {
        public string Label { get; set; } = "";
        public LineStyle LineStyle { get; } = new LineStyle();
        public ChartDataArray X { get; } = new ChartDataArray();
        public ChartDataArray Y { get; } = new ChartDataArray();
    }

    public class ChartDataSeriesCollection
    {
        internal Control pOwner;
        internal ChartDataSeries[] pSeries = new ChartDataSeries[0];

        public ChartDataSeries this[int nIndex] { get { return pSeries[nIndex]; } }

        // The callers clear the series before they set the titles and data, so the repaint is
        // asked for here.
        public void Clear()
        {
            pSeries = new ChartDataSeries[0];
            pOwner.Invalidate();
        }

        public ChartDataSeries AddNewSeries()
        {
            Array.Resize(ref pSeries, pSeries.Length + 1);
            pSeries[pSeries.Length - 1] = new ChartDataSeries();
            return pSeries[pSeries.Length - 1];
        }
    }

    public class ChartData
    {
        public ChartDataSeriesCollection SeriesList { get; } = new ChartDataSeriesCollection();
    }

    public class ChartGroup
    {
        public ChartData ChartData { get; } = new ChartData();
    }

    // Only the first group is ever used.
    public class ChartGroupsCollection
    {
        /// <summary>
        /// This stub holds a single group, so asking for index 1 throws IndexOutOfRangeException.
        /// The real control's collection holds two chart groups.
        /// </summary>
        private readonly ChartGroup[] pGroups = new ChartGroup[] { new ChartGroup() };

        public ChartGroup this[int nIndex] { get { return pGroups[nIndex]; } }
    }

    public class ChartGroups
    {
        public ChartGroupsCollection ChartGroupsCollection { get; } = new ChartGroupsCollection();
    }

    public class C1Chart : Control, ISupportInitialize
    {
        public C1Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
            ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList.pOwner = this;
        }

        // Designer data of the original control; only stored.
        public string PropBag { get; set; }

        public Title Header { get; } = new Title();
        public Area ChartArea { get; } = new Area();
        public ChartGroups ChartGroups { get; } = new ChartGroups();

        public void SaveImage(string sPath, ImageFormat format)
        {
            using (Bitmap bmp = new Bitmap(Math.Max(Width, 1), Math.Max(Height, 1)))
            {
                using (Graphics g = Graphics.FromImage(bmp))
                {
                    SubRender(g, new Rectangle(0, 0, bmp.Width, bmp.Height));
                }
                bmp.Save(sPath, format);
            }
        }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(true); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            SubRender(e.Graphics, ClientRectangle);
        }

        // Rounds a span to a "nice" step of 1, 2 or 5 times a power of ten for about nTicks ticks.
        private static double dFctNiceStep(double dSpan, int nTicks)
        {
            double dRaw = dSpan / nTicks;
            double dMag = Math.Pow(10, Math.Floor(Math.Log10(dRaw)));
            double dNorm = dRaw / dMag;
            return (dNorm < 1.5 ? 1 : dNorm < 3.5 ? 2 : dNorm < 7.5 ? 5 : 10) * dMag;
        }

        private static void SubGetRange(double dMin, double dMax, int nTicks, out double dLow, out double dHigh, out double dStep)
        {
            if (double.IsInfinity(dMin)) { dMin = 0; dMax = 1; }
            if (dMax - dMin < 1e-12) { dMin -= 1; dMax += 1; }
            dStep = dFctNiceStep(dMax - dMin, nTicks);
            dLow = Math.Floor(dMin / dStep) * dStep;
            dHigh = Math.Ceiling(dMax / dStep) * dStep;
        }

        private void SubRender(Graphics g, Rectangle rc)
        {
            string sTitle = Header.Text;
            string sAxisXTitle = ChartArea.AxisX.Text;
            string sAxisYTitle = ChartArea.AxisY.Text;
            ChartDataSeries[] pSeries = ChartGroups.ChartGroupsCollection[0].ChartData.SeriesList.pSeries;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            g.Clear(BackColor);
            Font font = Font;
            using (Font fontTitle = new Font(font.FontFamily, font.Size + 2, FontStyle.Bold))
            using (Pen penAxis = new Pen(Color.Black))
            using (Pen penGrid = new Pen(Color.Gainsboro))
            {
                int nTextH = (int)Math.Ceiling(font.GetHeight(g));
                int nTop = rc.Top + 6 + (sTitle.Length > 0 ? (int)fontTitle.GetHeight(g) + 4 : 0);
                if (sTitle.Length > 0)
                {
                    SizeF sz = g.MeasureString(sTitle, fontTitle);
                    g.DrawString(sTitle, fontTitle, Brushes.Black, rc.Left + (rc.Width - sz.Width) / 2, rc.Top + 4);
                }

                double dXMin = double.PositiveInfinity, dXMax = double.NegativeInfinity;
                double dYMin = double.PositiveInfinity, dYMax = double.NegativeInfinity;
                foreach (ChartDataSeries s in pSeries)
                {
                    double[] pX = s.X.pdData;
                    double[] pY = s.Y.pdData;
                    for (int i = 0; i < Math.Min(pX.Length, pY.Length); i++)
                    {
                        if (double.IsNaN(pX[i]) || double.IsNaN(pY[i]) || double.IsInfinity(pX[i]) || double.IsInfinity(pY[i])) continue;
                        dXMin = Math.Min(dXMin, pX[i]); dXMax = Math.Max(dXMax, pX[i]);
                        dYMin = Math.Min(dYMin, pY[i]); dYMax = Math.Max(dYMax, pY[i]);
                    }
                }
                double dXLow, dXHigh, dXStep, dYLow, dYHigh, dYStep;
                SubGetRange(dXMin, dXMax, 8, out dXLow, out dXHigh, out dXStep);
                SubGetRange(dYMin, dYMax, 5, out dYLow, out dYHigh, out dYStep);

                // Width of the Y labels decides the left margin.
                float fLabelW = 0;
                for (double d = dYLow; d <= dYHigh + dYStep / 2; d += dYStep)
                    fLabelW = Math.Max(fLabelW, g.MeasureString(sFctFormat(d, dYStep), font).Width);
                int nLegendW = 0;
                foreach (ChartDataSeries s in pSeries)
                    nLegendW = Math.Max(nLegendW, (int)g.MeasureString(s.Label, font).Width + 30);

                Rectangle rcPlot = Rectangle.FromLTRB(
                    rc.Left + (sAxisYTitle.Length > 0 ? nTextH + 4 : 4) + (int)fLabelW + 6,
                    nTop + nTextH / 2,
                    rc.Right - 10 - nLegendW,
                    rc.Bottom - nTextH - 8 - (sAxisXTitle.Length > 0 ? nTextH + 2 : 0));
                if (rcPlot.Width < 10 || rcPlot.Height < 10) return;

                Func<double, float> fnX = d => (float)(rcPlot.Left + (d - dXLow) / (dXHigh - dXLow) * rcPlot.Width);
                Func<double, float> fnY = d => (float)(rcPlot.Bottom - (d - dYLow) / (dYHigh - dYLow) * rcPlot.Height);

                for (double d = dXLow; d <= dXHigh + dXStep / 2; d += dXStep)
                {
                    float fX = fnX(d);
                    g.DrawLine(penGrid, fX, rcPlot.Top, fX, rcPlot.Bottom);
                    string sLabel = sFctFormat(d, dXStep);
                    g.DrawString(sLabel, font, Brushes.Black, fX - g.MeasureString(sLabel, font).Width / 2, rcPlot.Bottom + 3);
                }
                for (double d = dYLow; d <= dYHigh + dYStep / 2; d += dYStep)
                {
                    float fY = fnY(d);
                    g.DrawLine(penGrid, rcPlot.Left, fY, rcPlot.Right, fY);
                    string sLabel = sFctFormat(d, dYStep);
                    g.DrawString(sLabel, font, Brushes.Black, rcPlot.Left - 4 - g.MeasureString(sLabel, font).Width, fY - nTextH / 2);
                }
                if (dYLow < 0 && dYHigh > 0)
                    g.DrawLine(penAxis, rcPlot.Left, fnY(0), rcPlot.Right, fnY(0));
                g.DrawRectangle(penAxis, rcPlot);

                if (sAxisXTitle.Length > 0)
                {
                    SizeF sz = g.MeasureString(sAxisXTitle, font);
                    g.DrawString(sAxisXTitle, font, Brushes.Black, rcPlot.Left + (rcPlot.Width - sz.Width) / 2, rcPlot.Bottom + nTextH + 5);
                }
                if (sAxisYTitle.Length > 0)
                {
                    SizeF sz = g.MeasureString(sAxisYTitle, font);
                    GraphicsState state = g.Save();
                    g.TranslateTransform(rc.Left + 2, rcPlot.Top + (rcPlot.Height + sz.Width) / 2);
                    g.RotateTransform(-90);
                    g.DrawString(sAxisYTitle, font, Brushes.Black, 0, 0);
                    g.Restore(state);
                }

                int nLegendY = rcPlot.Top;
                foreach (ChartDataSeries s in pSeries)
                {
                    double[] pX = s.X.pdData;
                    double[] pY = s.Y.pdData;
                    List<PointF> pPoints = new List<PointF>();
                    for (int i = 0; i < Math.Min(pX.Length, pY.Length); i++)
                        if (!double.IsNaN(pX[i]) && !double.IsNaN(pY[i]) && !double.IsInfinity(pX[i]) && !double.IsInfinity(pY[i]))
                            pPoints.Add(new PointF(fnX(pX[i]), fnY(pY[i])));
                    using (Pen pen = new Pen(s.LineStyle.Color, 2))
                    {
                        g.SetClip(Rectangle.Inflate(rcPlot, 1, 1));
                        if (pPoints.Count > 1) g.DrawLines(pen, pPoints.ToArray());
                        g.ResetClip();
                        g.DrawLine(pen, rcPlot.Right + 8, nLegendY + nTextH / 2, rcPlot.Right + 26, nLegendY + nTextH / 2);
                        g.DrawString(s.Label, font, Brushes.Black, rcPlot.Right + 28, nLegendY);
                    }
                    nLegendY += nTextH + 2;
                }
            }
        }

        private static string sFctFormat(double d, double dStep)
        {
            if (Math.Abs(d) < dStep * 1e-9) d = 0;
            int nDecimals = Math.Max(0, -(int)Math.Floor(Math.Log10(dStep)));
            return d.ToString("F" + nDecimals);
        }
    }
}
