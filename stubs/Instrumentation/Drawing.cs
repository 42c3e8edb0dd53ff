// Stand-in for the instrumentation controls (not the real library): see README.
using System;
using System.Drawing;

namespace PerpetuumSoft.Framework.Drawing
{
    public struct Vector
    {
        public double X, Y;
        public Vector(double x, double y) { X = x; Y = y; }
    }

    public enum LineStyle { Solid }

    public class SolidFill
    {
        public Color Color;
        public SolidFill(Color color) { Color = color; }
    }

    public class SimpleStroke
    {
        public Color Color;
        public double Width;
        /// <summary>
        /// This stub drops the style argument, which the library's stroke keeps.
        /// </summary>
        public SimpleStroke(LineStyle style, Color color, double width) { Color = color; Width = width; }
    }
}

namespace PerpetuumSoft.Framework.Model
{
    public class PropertyEventArgs : EventArgs { }

    public delegate void PropertyEventHandler(object sender, PropertyEventArgs e);
}
