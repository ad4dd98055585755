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

        // The VisualCanvas targets are WPF types, held as object so that the PDF path also loads
        // where WPF is missing (Mono).
        private object vc_;
        private object vc_paper_print_;

        public VisualCanvas vc { get { return (VisualCanvas)vc_; } set { vc_ = value; } }
        public VisualCanvas vc_paper_print { get { return (VisualCanvas)vc_paper_print_; } set { vc_paper_print_ = value; } }

        /// <summary>True when a WPF target is set.</summary>
        public bool wpf => vc_ != null || vc_paper_print_ != null;

        public GraphicsDummy(System.Drawing.Graphics g_, XGraphics xg_, object vc_, object vc_paper_print_)
        {
            g = g_;
            xg = xg_;
            this.vc_ = vc_;
            this.vc_paper_print_ = vc_paper_print_;
        }
    }
}
