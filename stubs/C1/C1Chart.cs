// Stand-in for the vendor's chart control (C1.Win.C1Chart.C1Chart), which cannot be had here.
// Written from this project's callers only: line series with a legend, axes, titles, drawn on
// screen and into an image file (SaveImage) whether or not the chart has a parent.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;

namespace C1.Win.C1Chart
{
    public class C1Chart : Control, ISupportInitialize
    {
        private class Series
        {
            public string sName;
            public Color color;
            public double[] pX;
            public double[] pY;
        }

        private readonly List<Series> pSeries = new List<Series>();
        private string sTitle = "";
        private string sAxisXTitle = "";
        private string sAxisYTitle = "";

        public C1Chart()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            BackColor = Color.White;
        }

        // Designer data of the original control; only stored.
        public string PropBag { get; set; }

        public string Title { get { return sTitle; } set { sTitle = value ?? ""; Invalidate(); } }
        public string AxisXTitle { get { return sAxisXTitle; } set { sAxisXTitle = value ?? ""; Invalidate(); } }
        public string AxisYTitle { get { return sAxisYTitle; } set { sAxisYTitle = value ?? ""; Invalidate(); } }

        public void ClearSeries()
        {
            pSeries.Clear();
            Invalidate();
        }

        // One polyline through the points (x[i], y[i]), with a legend entry.
        public void AddSeries(string sName, Color color, double[] x, double[] y)
        {
            pSeries.Add(new Series { sName = sName ?? "", color = color, pX = (double[])x.Clone(), pY = (double[])y.Clone() });
            Invalidate();
        }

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
                foreach (Series s in pSeries)
                {
                    for (int i = 0; i < Math.Min(s.pX.Length, s.pY.Length); i++)
                    {
                        if (double.IsNaN(s.pX[i]) || double.IsNaN(s.pY[i]) || double.IsInfinity(s.pX[i]) || double.IsInfinity(s.pY[i])) continue;
                        dXMin = Math.Min(dXMin, s.pX[i]); dXMax = Math.Max(dXMax, s.pX[i]);
                        dYMin = Math.Min(dYMin, s.pY[i]); dYMax = Math.Max(dYMax, s.pY[i]);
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
                foreach (Series s in pSeries)
                    nLegendW = Math.Max(nLegendW, (int)g.MeasureString(s.sName, font).Width + 30);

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
                foreach (Series s in pSeries)
                {
                    List<PointF> pPoints = new List<PointF>();
                    for (int i = 0; i < Math.Min(s.pX.Length, s.pY.Length); i++)
                        if (!double.IsNaN(s.pX[i]) && !double.IsNaN(s.pY[i]) && !double.IsInfinity(s.pX[i]) && !double.IsInfinity(s.pY[i]))
                            pPoints.Add(new PointF(fnX(s.pX[i]), fnY(s.pY[i])));
                    using (Pen pen = new Pen(s.color, 2))
                    {
                        g.SetClip(Rectangle.Inflate(rcPlot, 1, 1));
                        if (pPoints.Count > 1) g.DrawLines(pen, pPoints.ToArray());
                        g.ResetClip();
                        g.DrawLine(pen, rcPlot.Right + 8, nLegendY + nTextH / 2, rcPlot.Right + 26, nLegendY + nTextH / 2);
                        g.DrawString(s.sName, font, Brushes.Black, rcPlot.Right + 28, nLegendY);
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
