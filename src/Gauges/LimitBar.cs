/*
 * Limit bar: a horizontal bar from zero to Value between an upper limit (SinirDeger) and a lower
 * limit (AltSinirDeger), drawn as two marks, inside a frame of FrameColor, with Text written
 * across it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Gauges
{
    /// <summary>
    /// Draws a horizontal bar from zero to Value on a scale centred on zero, green when Value lies
    /// between AltSinirDeger and SinirDeger and orange-red otherwise, with both limits as vertical
    /// lines and Text over everything. Each property setter and each change of Text invalidates the
    /// control so it repaints.
    /// </summary>
    public class LimitBar : Control
    {
        private double sinirDeger, altSinirDeger, value;
        private Color frameColor = Color.Black;

        public LimitBar()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true);
        }

        public double SinirDeger { get { return sinirDeger; } set { sinirDeger = value; Invalidate(); } }
        public double AltSinirDeger { get { return altSinirDeger; } set { altSinirDeger = value; Invalidate(); } }
        public double Value { get { return value; } set { this.value = value; Invalidate(); } }
        public Color FrameColor { get { return frameColor; } set { frameColor = value; Invalidate(); } }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // Half-width of the scale is 1.25 times the largest magnitude among Value and both
            // limits, and never below 1.25; e.g. Value 8 with limits 10 and -4 gives 12.5.
            double span = 1.25 * Math.Max(1, Math.Max(Math.Abs(value), Math.Max(Math.Abs(sinirDeger), Math.Abs(altSinirDeger))));
            // Maps -span to pixel 0, zero to the middle and +span to Width - 1.
            Func<double, float> x = v => (float)((v + span) / (2 * span) * (Width - 1));
            float top = 4, height = Height - 9;
            using (Brush bar = new SolidBrush(value > sinirDeger || value < altSinirDeger ? Color.OrangeRed : Color.SeaGreen))
                g.FillRectangle(bar, Math.Min(x(0), x(value)), top, Math.Abs(x(value) - x(0)), height);
            using (Pen limit = new Pen(Color.DarkBlue, 2f))
            {
                g.DrawLine(limit, x(sinirDeger), 0, x(sinirDeger), Height);
                g.DrawLine(limit, x(altSinirDeger), 0, x(altSinirDeger), Height);
            }
            g.DrawLine(Pens.Gray, x(0), 0, x(0), Height);
            using (Pen frame = new Pen(frameColor, 2f))
                g.DrawRectangle(frame, 1, 1, Width - 3, Height - 3);
            // Drawn last so the text stays readable over the bar and lines.
            TextRenderer.DrawText(g, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
