// Stand-in for the instrumentation controls (not the real library): see README.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Xml;
using PerpetuumSoft.Framework.Drawing;
using PerpetuumSoft.Framework.Model;

namespace PerpetuumSoft.Instrumentation.Model
{
    public class Element
    {
        public string Name = "";
        public bool Visible = true;
        public SolidFill Fill;
        public SimpleStroke Stroke;
        internal Group Parent;
        internal double X, Y, W, H;
    }

    public class Group : Element
    {
        internal List<Element> Items = new List<Element>();
    }

    public class Joint : Group
    {
        public double Radius = 125;
    }

    public class Slider : Element
    {
        double value;
        public event PropertyEventHandler ValueChanged;
        public double Value
        {
            get { return value; }
            set { if (this.value == value) return; this.value = value; ValueChanged?.Invoke(this, new PropertyEventArgs()); }
        }
    }

    public class Label : Element { public string Text = ""; }
    public class Needle : Element { }
    public class Line : Element { }
    public class Circle : Element { }

    public class Rectangle : Element
    {
        public Vector Size
        {
            get { return new Vector(W, H); }
            set { X += (W - value.X) / 2; Y += (H - value.Y) / 2; W = value.X; H = value.Y; }
        }
        public Vector Center
        {
            get { return new Vector(X + W / 2, Y + H / 2); }
            set { X = value.X - W / 2; Y = value.Y - H / 2; }
        }
    }

    public class RoundedRectangle : Rectangle { }

    public class Guide : Element { public Vector StartPoint, EndPoint; }

    public class Scale : Element { public double Minimum, Maximum = 100; }

    public class Instrument : Group
    {
        internal Action Changed;

        public Element GetObject(string name) { return Find(this, e => e.Name == name); }

        /// <summary>
        /// Here Recalculate only asks the widget to repaint; the library's Recalculate recomputes
        /// the instrument's elements.
        /// </summary>
        public void Recalculate() { Changed?.Invoke(); }

        internal static Element Find(Group g, Predicate<Element> p)
        {
            foreach (Element e in g.Items)
            {
                if (p(e)) return e;
                Element r = e is Group ? Find((Group)e, p) : null;
                if (r != null) return r;
            }
            return null;
        }

        internal static Instrument Load(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            Instrument ins = new Instrument();
            Add(ins, doc.DocumentElement);
            return ins;
        }

        static void Add(Group g, XmlElement x)
        {
            foreach (XmlNode n in x.ChildNodes)
            {
                XmlElement c = n as XmlElement;
                if (c == null) continue;
                Type t = typeof(Element).Assembly.GetType("PerpetuumSoft.Instrumentation.Model." + c.Name);
                if (t == null || !typeof(Element).IsAssignableFrom(t) || t == typeof(Instrument))
                    throw new FormatException("Unknown element: " + c.Name);
                Element e = (Element)Activator.CreateInstance(t);
                e.Parent = g;
                e.Name = c.GetAttribute("Name");
                e.Visible = c.GetAttribute("Visible") != "false";
                e.X = ReadNumber(c, "X", 0); e.Y = ReadNumber(c, "Y", 0); e.W = ReadNumber(c, "Width", 0); e.H = ReadNumber(c, "Height", 0);
                string f = c.GetAttribute("Fill");
                if (f != "") e.Fill = new SolidFill(ParseColor(f));
                if (e is Label) ((Label)e).Text = c.GetAttribute("Text");
                if (e is Slider) ((Slider)e).Value = ReadNumber(c, "Value", 0);
                if (e is Joint) ((Joint)e).Radius = ReadNumber(c, "Radius", 125);
                if (e is Scale) { ((Scale)e).Minimum = ReadNumber(c, "Minimum", 0); ((Scale)e).Maximum = ReadNumber(c, "Maximum", 100); }
                if (e is Guide) { ((Guide)e).StartPoint = ReadPoint(c, "StartPoint"); ((Guide)e).EndPoint = ReadPoint(c, "EndPoint"); }
                g.Items.Add(e);
                if (e is Group) Add((Group)e, c);
            }
        }

        static double ReadNumber(XmlElement x, string a, double d)
        {
            string s = x.GetAttribute(a);
            return s == "" ? d : ParseNumber(s);
        }

        static Vector ReadPoint(XmlElement x, string a)
        {
            string[] s = x.GetAttribute(a).Split(',');
            return s.Length < 2 ? new Vector() : new Vector(ParseNumber(s[0]), ParseNumber(s[1]));
        }

        static double ParseNumber(string s) { return double.Parse(s, CultureInfo.InvariantCulture); }

        static Color ParseColor(string s)
        {
            if (!s.StartsWith("#")) return Color.FromName(s);
            uint v = Convert.ToUInt32(s.Substring(1), 16);
            return Color.FromArgb((int)(s.Length == 7 ? v | 0xFF000000 : v));
        }
    }
}
