/*
 * Builds a tree of titled outline entries with page numbers, where the first child added to a node
 * also sets that node's page to the child's page plus the given offset. Add only records the
 * offset on the child. AddVerschoben first shifts the whole added subtree's pages by the offset,
 * then attaches it.
 */
using System.Collections.Generic;

namespace DrawingWrapper
{
    public sealed class OutlineContainer
    {
        private DWrapper _dwrapper;
        public int _page_offset;

        public List<OutlineContainer> outlines = new List<OutlineContainer>();

        public int page;
        public bool SkipInInhaltsverzeichnis = false;
        public string _title;

        public OutlineContainer(string title , DWrapper dwrapper , int page_)
        {
            _dwrapper = dwrapper;
            _title = title;
            page = page_;
        }

        /// <summary>
        /// The new child shares this node's DWrapper.
        /// </summary>
        public void Add(string title, int page)
        {
            OutlineContainer outline = new OutlineContainer(title , _dwrapper , page);

            Add(outline);
        }

        public void Add(OutlineContainer outline, int page_offset = 0, bool update_parent_page = true , bool test = false)
        {
            outline._page_offset = page_offset;

            // The non-short-circuit & still checks both operands. Only the first child can move
            // the parent's page; later children leave it unchanged.
            if(outlines.Count == 0 & update_parent_page)
            {
                page = outline.page + page_offset; ;
            }
            outlines.Add(outline);
        }

        public void AddVerschoben(OutlineContainer outline, int page_offset = 0, bool update_parent_page = true, bool test = false)
        {
            VerschiebeSeiten(outline, page_offset);

            if (outlines.Count == 0 & update_parent_page)
            {
                page = outline.page + page_offset; ;
            }
            outlines.Add(outline);
        }

        /// <summary>
        /// Recurses depth-first, so every descendant's page moves by the same offset as the node
        /// itself.
        /// </summary>
        private void VerschiebeSeiten(OutlineContainer c , int offset)
        {
            foreach (OutlineContainer kind in c.outlines)
            {
                VerschiebeSeiten(kind, offset);
            }

            c.page += offset;

        }
    }
}
