/*
 * Flattens a tree of outline containers into table-of-contents rows, each with its depth, page and
 * title, in depth-first order with parents before children.
 */
using System.Collections.Generic;

namespace DrawingWrapper
{
    public sealed class Inhaltsverzeichnis
    {
        public List<InhaltsverzeichnisElement> Liste = new List<InhaltsverzeichnisElement>();
        public int AnzahlSeiten;
        /// <summary>
        /// Raised on entry and lowered on exit, so the container passed in from outside is level 0
        /// and its children are level 1.
        /// </summary>
        private int generate_outlines_tiefe = -1;

        public void generate(OutlineContainer container)
        {
            generate_outlines_tiefe++;
            var has_children = container.outlines.Count > 0;
            int target_page = has_children ? container.outlines[0].page : container.page;
            // The row's page is the container's own, or the first child's when that is earlier:
            // page 5 with a first child on page 3 gives 3.
            target_page = container.page;
            if (has_children)
            {
                if (container.outlines[0].page < container.page)
                {
                    target_page = has_children ? container.outlines[0].page : container.page;
                }
            }


            // A skipped container also hides its whole subtree.
            if(!container.SkipInInhaltsverzeichnis)
            {
                Liste.Add(new InhaltsverzeichnisElement(generate_outlines_tiefe, target_page, container._title));

                if (has_children)
                {
                    foreach (var item in container.outlines)
                    {
                        generate(item);
                    }
                }
            }
            generate_outlines_tiefe--;
        }
    }

    public sealed class InhaltsverzeichnisElement
    {
        public int Einrueckungslevel;
        public int Seite;
        public string Beschriftung;
        public InhaltsverzeichnisElement(int einrueckungslevel, int seite, string beschriftung)
        {
            Einrueckungslevel = einrueckungslevel;
            Seite = seite;
            Beschriftung = beschriftung;
        }
    }
}
