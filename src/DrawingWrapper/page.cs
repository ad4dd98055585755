/*
 * Holds one page as a list of deferred drawing operations, each taking a GraphicsDummy and a
 * double-to-double function, plus flags for printing, header, page counter reset, page number and
 * header/footer. Width and height come from DWrapper's DIN A4 constants and are swapped for a
 * landscape (querformat) page, which is fixed at construction.
 */
using System;
using System.Collections.Generic;

namespace DrawingWrapper
{

    public sealed class page
    {
        /// <summary>
        /// Operations stay in the order Add appended them.
        /// </summary>
        public List<Action<GraphicsDummy, Func<double, double>>> operations;

        /// <summary>
        /// Gives the same result as Width: a landscape page uses the A4 height constant as its
        /// width.
        /// </summary>
        public double GetPageWidth()
        {
            if (!is_querformat())
            {
                return DWrapper.page_width_din_a4;
            }
            else
            {
                return DWrapper.page_height_din_a4;
            }
        }

        /// <summary>
        /// Mirrors GetPageWidth, so a landscape page's height is the A4 width constant.
        /// </summary>
        public double GetPageHeight()
        {
            if (!is_querformat())
            {
                return DWrapper.page_height_din_a4;
            }
            else
            {
                return DWrapper.page_width_din_a4;
            }


        }

        /// <summary>
        /// Pages print and carry a header unless these are cleared; the three flags below default
        /// to false.
        /// </summary>
        public bool print = true;
        public bool has_header = true;

        /// <summary>
        /// Set only in the constructor and never changed afterwards, so a page's orientation cannot
        /// change.
        /// </summary>
        private bool querformat_;

        public bool reset_page_counter;
        public bool disable_page_number;
        public bool disable_header_footer;

        public page(bool querformat = false)
        {
            operations = new List<Action<GraphicsDummy, Func<double, double>>>();
            querformat_ = querformat;
        }

        public void Add(Action<GraphicsDummy, Func<double, double>> operation)
        {
            operations.Add(operation);
        }

        public double Height
        {
            get
            {
                if (!querformat_)
                {
                    return DWrapper.page_height_din_a4;
                }
                else
                {
                    return DWrapper.page_width_din_a4;
                }
            }
        }

        public double Width
        {
            get
            {
                if (!querformat_)
                {
                    return DWrapper.page_width_din_a4;
                }
                else
                {
                    return DWrapper.page_height_din_a4;
                }
            }
        }

        public bool is_querformat()
        {
            return querformat_;
        }
     
    }





}
