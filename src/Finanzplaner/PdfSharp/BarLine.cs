using System.Collections.Generic;
using PdfSharp.Drawing;

namespace Finanzplaner.PdfSharp
{
    /// <summary>
    /// A series of bars in one colour, one bar per x position. The name is the legend text.
    /// </summary>
    public class BarLine
    {
        private readonly XColor _color;
        private readonly string _name;
        private readonly List<Bar> _values = new List<Bar>();

        public BarLine(XColor color, string name = "")
        {
            _color = color;
            _name = name;
        }

        public void Add(Bar bar)
        {
            _values.Add(bar);
        }

        public XColor GetColor() => _color;

        public string GetName() => _name;

        public List<Bar> GetValues() => _values;
    }
}
