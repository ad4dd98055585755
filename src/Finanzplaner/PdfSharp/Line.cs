using System.Collections.Generic;
using PdfSharp.Drawing;

namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// A series of values drawn as a line (or as a filled polygon down to the base line), one
    /// value per x position. The name is the legend text; with HasPoints each value gets a dot.
    /// </summary>
    public class Line
    {
        private readonly XColor _color;
        private readonly string _name;
        private readonly List<double> _values = new List<double>();
        private readonly List<bool> _points = new List<bool>();

        public bool draw_as_poligon;
        public bool HasPoints;

        public Line(XColor color, string name = "", bool has_points = false)
        {
            _color = color;
            _name = name;
            HasPoints = has_points;
        }

        public XColor PointColors => _color;

        /// <summary>Adds the next value; with point it gets a dot even without HasPoints.</summary>
        public void Add(double value, bool point = false)
        {
            _values.Add(value);
            _points.Add(point);
        }

        public bool HasPointAt(int index) => HasPoints || _points[index];

        public XColor GetColor() => _color;

        public string GetName() => _name;

        public List<double> GetValues() => _values;
    }
}
