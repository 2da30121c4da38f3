/*
 * Dial gauge of the meter tabs: a scale arc from MinValue to MaxValue with large, small and tiny
 * ticks every TickLargeFrequency, TickSmallFrequency and TickTinyFrequency (in value units), and a
 * needle at Value. ScalashiftLR is how many degrees each end of the arc reaches below the
 * horizontal (0: a half circle); Coefficent is the number of decimals of the scale labels, or
 * as many as needed when negative.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gauges
{
    public class DialGauge : Control
    {
        private float minValue, maxValue = 100f, value, tickLarge = 25f, tickSmall = 5f, tickTiny = 1f, scaleShift, coefficent = -1f;

        public DialGauge()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public float MinValue { get { return minValue; } set { minValue = value; Invalidate(); } }
        public float MaxValue { get { return maxValue; } set { maxValue = value; Invalidate(); } }
        public float Value { get { return value; } set { this.value = value; Invalidate(); } }
        public float TickLargeFrequency { get { return tickLarge; } set { tickLarge = value; Invalidate(); } }
        public float TickSmallFrequency { get { return tickSmall; } set { tickSmall = value; Invalidate(); } }
        public float TickTinyFrequency { get { return tickTiny; } set { tickTiny = value; Invalidate(); } }
        public float ScalashiftLR { get { return scaleShift; } set { scaleShift = value; Invalidate(); } }
        public float Coefficent { get { return coefficent; } set { coefficent = value; Invalidate(); } }

        /// <summary>
        /// Gives g2 and g3 the scale of g1, and all three their ticks at the given fractions of the span.
        /// </summary>
        public static void ShareScale(DialGauge g1, DialGauge g2, DialGauge g3, double large, double small, double tiny)
        {
            float span = g1.MaxValue - g1.MinValue;
            foreach (DialGauge g in new[] { g1, g2, g3 })
            {
                g.ScalashiftLR = g1.ScalashiftLR;
                g.Coefficent = g1.Coefficent;
                g.MinValue = g1.MinValue;
                g.MaxValue = g1.MaxValue;
                g.TickLargeFrequency = (float)(large * span);
                g.TickSmallFrequency = (float)(small * span);
                g.TickTinyFrequency = (float)(tiny * span);
            }
        }

        /// <summary>Angle in degrees (0 = right, counter-clockwise) of a value on the scale.</summary>
        public double AngleOf(double v)
        {
            double span = maxValue - minValue;
            double part = span == 0 ? 0 : (Math.Min(Math.Max(v, minValue), maxValue) - minValue) / span;
            return 180 + scaleShift - part * (180 + 2 * scaleShift);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            float cx = Width / 2f, cy = Height * 0.55f, r = Math.Min(Width / 2f, Height * 0.55f) - 4;
            if (r <= 10) return;
            float span = maxValue - minValue;
            DrawTicks(g, cx, cy, r, tickTiny, r * 0.05f, span);
            DrawTicks(g, cx, cy, r, tickSmall, r * 0.09f, span);
            using (Font font = new Font(Font.FontFamily, Math.Max(6f, r / 9f)))
            using (Brush brush = new SolidBrush(ForeColor))
            {
                if (tickLarge > 0 && span / tickLarge <= 100)
                    for (double v = minValue; v <= maxValue + tickLarge / 1000; v += tickLarge)
                    {
                        DrawTick(g, cx, cy, r, v, r * 0.15f, 2f);
                        string text = coefficent < 0 ? Math.Round(v, 3).ToString() : v.ToString("F" + (int)coefficent);
                        PointF p = Polar(cx, cy, r * 0.7f, AngleOf(v));
                        SizeF size = g.MeasureString(text, font);
                        g.DrawString(text, font, brush, p.X - size.Width / 2, p.Y - size.Height / 2);
                    }
            }
            using (Pen needle = new Pen(Color.Red, 3f))
                g.DrawLine(needle, cx, cy, Polar(cx, cy, r * 0.9f, AngleOf(value)).X, Polar(cx, cy, r * 0.9f, AngleOf(value)).Y);
        }

        private void DrawTicks(Graphics g, float cx, float cy, float r, float step, float length, float span)
        {
            if (step <= 0 || span / step > 500) return;
            for (double v = minValue; v <= maxValue + step / 1000; v += step)
                DrawTick(g, cx, cy, r, v, length, 1f);
        }

        private void DrawTick(Graphics g, float cx, float cy, float r, double v, float length, float width)
        {
            using (Pen pen = new Pen(ForeColor, width))
            {
                PointF outer = Polar(cx, cy, r, AngleOf(v)), inner = Polar(cx, cy, r - length, AngleOf(v));
                g.DrawLine(pen, outer, inner);
            }
        }

        private static PointF Polar(float cx, float cy, float r, double degrees)
        {
            double a = degrees * Math.PI / 180;
            return new PointF(cx + (float)(r * Math.Cos(a)), cy - (float)(r * Math.Sin(a)));
        }
    }
}
