/*
 * Holds two endpoints and a pen thickness for one line in public mutable fields, with no drawing
 * logic.
 */
using PdfSharp.Drawing;

namespace Finanzplaner.PdfSharp
{
    public class LineHelper
    {
        public LineHelper(XPoint p1, XPoint p2, double penThickness)
        {
            P1 = p1;
            P2 = p2;
            PenThickness = penThickness;
        }

        public XPoint P1;
        public XPoint P2;
        public double PenThickness;
    }
}
