using System.Windows.Controls;
using PdfSharp.Drawing;

namespace DrawingWrapper
{
    /// <summary>
    /// Bundles the GDI+, PDFsharp and two VisualCanvas targets so drawing code receives a single
    /// object.
    /// </summary>
    public sealed class GraphicsDummy
    {
        public System.Drawing.Graphics g;
        public XGraphics xg;
        public VisualCanvas vc;
        public VisualCanvas vc_paper_print;

        public GraphicsDummy(System.Drawing.Graphics g_, XGraphics xg_, VisualCanvas vc_, VisualCanvas vc_paper_print_)
        {
            g = g_;
            xg = xg_;
            vc = vc_;
            vc_paper_print = vc_paper_print_;
        }
    }
}
