// Stand-in for the instrumentation controls (not the real library): see README.
using System;
using System.Drawing;
using System.Windows.Forms;
using PerpetuumSoft.Instrumentation.Model;
using Label = PerpetuumSoft.Instrumentation.Model.Label;

namespace PerpetuumSoft.Instrumentation.Windows.Forms
{
    public class IndicatorWidget : UserControl
    {
        string stream;
        Instrument instrument = new Instrument();
        double zoom = 1;
        Joint knob;      // joint being turned by a drag
        Point last;
        int moved;
        // the forms change values, visibility, texts and fills without telling the widget: repaint often
        readonly Timer repaint = new Timer { Interval = 100 };

        public IndicatorWidget()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = Color.Black;
            repaint.Tick += delegate { Invalidate(); };
            repaint.Start();
            Disposed += delegate { repaint.Dispose(); };
        }

        public string InstrumentationStream
        {
            get { return stream; }
            set { stream = value; Instrument = Instrument.Load(value); }
        }

        public Instrument Instrument
        {
            get { return instrument; }
            set { instrument = value; instrument.Changed = Invalidate; Invalidate(); }
        }

        public double ZoomScale
        {
            get { return zoom; }
            set { zoom = value; Invalidate(); }
        }

        public bool HideFocusRectangle { get; set; }
        public double Maximum { get; set; }
        public double Minimum { get; set; }

        // Topmost visible leaf under the point; the instrument itself when nothing is hit.
        public Element GetElementAt(int x, int y)
        {
            Element hit = instrument;
            Hit(instrument, x / zoom, y / zoom, ref hit);
            return hit;
        }

        static void Hit(Group g, double x, double y, ref Element hit)
        {
            foreach (Element e in g.Items)
            {
                if (!e.Visible) continue;
                if (e is Group) Hit((Group)e, x, y, ref hit);
                else if (!(e is Guide || e is Scale) && x >= e.X && y >= e.Y && x <= e.X + e.W && y <= e.Y + e.H) hit = e;
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left) return;
            Element el = GetElementAt(e.X, e.Y);
            while (el != null && !(el is Joint)) el = el.Parent;
            knob = (Joint)el;
            last = e.Location;
            moved = 0;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (knob == null || e.Button != MouseButtons.Left) return;
            moved += e.X - last.X + last.Y - e.Y;
            last = e.Location;
            Slider s = (Slider)Instrument.Find(knob, x => x is Slider);
            Scale sc = (Scale)Instrument.Find(knob, x => x is Scale) ?? new Scale();
            for (; s != null && Math.Abs(moved) >= 8; moved -= Math.Sign(moved) * 8)
            {
                double v = s.Value + Math.Sign(moved);
                s.Value = v > sc.Maximum ? sc.Minimum : v < sc.Minimum ? sc.Maximum : v;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            knob = null;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.ScaleTransform((float)zoom, (float)zoom);
            Draw(e.Graphics, instrument);
        }

        void Draw(Graphics g, Group grp)
        {
            foreach (Element e in grp.Items)
            {
                if (!e.Visible) continue;
                if (e is Group) { Draw(g, (Group)e); continue; }
                RectangleF r = new RectangleF((float)e.X, (float)e.Y, (float)e.W, (float)e.H);
                Color fill = e.Fill != null ? e.Fill.Color : Color.Empty;
                Color pen = e.Stroke != null ? e.Stroke.Color : fill.IsEmpty ? Color.White : fill;
                float w = e.Stroke != null ? (float)e.Stroke.Width : 1;
                // Unlike the library, this stub prints a slider's value as text, so 12.5 shows as
                // "12.5" and 3 as "3".
                if (e is Line)
                    using (Pen p = new Pen(pen, w)) g.DrawLine(p, r.Left, r.Top, r.Right, r.Bottom);
                else if (e is Label || e is Slider)
                    DrawText(g, e is Label ? ((Label)e).Text : ((Slider)e).Value.ToString("0.##"), r, e is Label && !fill.IsEmpty ? fill : Color.White);
                else if (e is Model.Rectangle || e is Circle || e is Needle)
                {
                    // This stub draws a needle as a plain box and a RoundedRectangle with square
                    // corners; the library draws needles as pointers and rounds those corners.
                    if (!fill.IsEmpty)
                        using (Brush b = new SolidBrush(fill))
                            if (e is Circle) g.FillEllipse(b, r); else g.FillRectangle(b, r);
                    else
                        using (Pen p = new Pen(pen, w))
                            if (e is Circle) g.DrawEllipse(p, r); else g.DrawRectangle(p, r.X, r.Y, r.Width, r.Height);
                }
            }
        }

        void DrawText(Graphics g, string s, RectangleF r, Color c)
        {
            if (string.IsNullOrEmpty(s) || r.Height <= 0) return;
            using (Font f = new Font(FontFamily.GenericSansSerif, Math.Max(6, Math.Min(r.Height * 0.7f, 16)), GraphicsUnit.Pixel))
            using (Brush b = new SolidBrush(c))
            using (StringFormat sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
                g.DrawString(s, f, b, r, sf);
        }
    }
}
