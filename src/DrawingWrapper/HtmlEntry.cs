/*
 * Turns a small subset of HTML into a flat list of entries for PDF text output. GetHtmlEntries
 * scans the string once and keeps a stack holding the raw text of each open tag. Each run of text
 * becomes an entry that records those tags and a color read from them, while certain tags insert
 * marker entries for line breaks, headings and list bullets. The text-entry constructor passes the
 * raw tags through FillOpenTags, which reduces them to eOpenTag flags, and GetFont later turns
 * those flags into a PDFsharp font. Marker entries carry only a SpecialTag and no text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Drawing;
using PdfSharp.Drawing;

namespace DrawingWrapper
{
    public class HtmlEntry
    {
        /// <summary>
        /// Matches '#' or '0x' with three or six hex digits, or an rgb(...) or rgba(...) call up to
        /// its first ')'. No ignore-case option is used, so only lowercase hex digits match:
        /// '#ff0000' matches, '#FF0000' does not.
        /// </summary>
        private const string regex = @"(?:#|0x)(?:[a-f0-9]{3}|[a-f0-9]{6})\b|(?:rgb)a?\([^\)]*\)";
        public string Content;
        /// <summary>
        /// Built from the raw tag strings, oldest tag first; one tag can add several flags, and
        /// their order matters to GetFont.
        /// </summary>
        public List<eOpenTag> OpenTags = new List<eOpenTag>();
        /// <summary>
        /// Text entries built by GetHtmlEntries get the color found in their tags or
        /// defaultTextColor.
        /// </summary>
        public XColor Color = XColors.Black;

        /// <summary>
        /// True only when an enclosing tag is an attribute-free &lt;p&gt; or &lt;P&gt;, because
        /// FillOpenTags matches those exact strings.
        /// </summary>
        public bool IsParagraph
        {
            get
            {
                if (OpenTags.Count == 0)
                    return false;

                if (OpenTags.Contains(eOpenTag.Paragraph))
                    return true;

                return false;
            }
        }

        public eSpecialTag SpecialTag;

        public HtmlEntry(string content, List<string> tags)
        {
            this.Content = content;
            FillOpenTags(tags);
        }

        /// <summary>
        /// Marker entries have null Content and an empty OpenTags list.
        /// </summary>
        public HtmlEntry(eSpecialTag specialTag)
        {
            SpecialTag = specialTag;
        }

        public HtmlEntry(eSpecialTag specialTag, XColor color)
        {
            SpecialTag = specialTag;
            Color = color;
        }

        /// <summary>
        /// Makes a single pass over the characters. Text between tags becomes one entry carrying
        /// every tag open at that point, oldest first. Text after the last tag is emitted the same
        /// way, as if one more tag followed.
        /// </summary>
        public static List<HtmlEntry> GetHtmlEntries(string orig, XColor defaultTextColor)
        {
            // Empty-element forms become open/close pairs, so they push and pop the stack like
            // normal tags; the br forms then emit one NewLine at their closing tag. Only &nbsp; is
            // decoded; other entities stay as text.
            orig = orig.Replace("<SPAN />", "<SPAN></SPAN>");
            orig = orig.Replace("<span />", "<span></span>");

            orig = orig.Replace("<DIV />", "<DIV></DIV>");
            orig = orig.Replace("<div />", "<div></div>");

            orig = orig.Replace("<P />", "<P></P>");
            orig = orig.Replace("<p />", "<p></p>");

            orig = orig.Replace("<br />", "<BR></BR>");
            orig = orig.Replace("<br/>", "<BR></BR>");
            orig = orig.Replace("&nbsp;", " ");

            // Holds each open tag's full text with attributes, e.g. <span style="color:#ff0000">,
            // which both the color search and FillOpenTags read.
            Stack<string> tags = new Stack<string>();

            List<HtmlEntry> entries = new List<HtmlEntry>();

            var tag = "";
            var content = "";
            var on_tag = false;
            int div_count = 0;
            // Set by the most recently opened OL or UL tag and not reset when that list closes.
            bool has_numbers = false;

            bool farbe_gefunden = false;
            // For an empty string only the sentinel step runs, and the result is an empty list.
            for (int i = 0; i <= orig.Length; i++)
            {
                // One '<' past the end flushes the text after the last tag.
                var x = i < orig.Length ? orig[i].ToString() : "<";

                if (x == ">")
                {
                    on_tag = false;
                    farbe_gefunden = false;
                    tag += x;

                    // A tag starting with "</" is closing; one ending in "/>" is self-closing and is
                    // neither pushed nor popped.
                    if (!tag.StartsWith("</") && !tag.EndsWith("/>"))
                    {
                        div_count++;
                        // StartsWith also accepts these tags with attributes, unlike the exact LI
                        // test below.
                        if (tag.StartsWith("<OL") || tag.StartsWith("<ol"))
                        {
                            has_numbers = true;
                        }
                        else if (tag.StartsWith("<UL") || tag.StartsWith("<ul"))
                        {
                            has_numbers = false;
                        }

                        // Bullet markers go in before the item's text. Trace for
                        // <ol><li>A</li></ol>: OrderedListElement, then text A with tags
                        // <ol>,<li>, then NewLine at </li> and NewLine at </ol>.
                        if (tag == "<LI>" || tag == "<li>")
                        {
                            if (has_numbers)
                            {
                                entries.Add(new HtmlEntry(eSpecialTag.OrderedListElement));
                            }
                            else
                            {
                                entries.Add(new HtmlEntry(eSpecialTag.ListElement));
                            }
                        }
                        Console.WriteLine("PUSH " + tag);
                        tags.Push(tag);
                    }

                    // Headings produce one Heading marker with no level; the level is kept only in
                    // the OpenTags of the text inside them.
                    if (tag.StartsWith("</") || tag.EndsWith("/>"))
                    {
                        if (tag == "</P>" || tag == "</p>")
                        {
                            entries.Add(new HtmlEntry(eSpecialTag.NewLine));
                            entries.Add(new HtmlEntry(eSpecialTag.NewLine));
                        }
                        else if (tag == "</OL>" || tag == "</ol>")
                        {
                            entries.Add(new HtmlEntry(eSpecialTag.NewLine));
                        }
                        else if (tag == "</UL>" || tag == "</ul>")
                        {
                            entries.Add(new HtmlEntry(eSpecialTag.NewLine));
                        }
                        else if (tag == "</H1>" || tag == "</h1>")
                        {
                            entries.Add(new HtmlEntry(eSpecialTag.Heading));
                        }
                        else if (tag == "</H2>" || tag == "</h2>")
                        {
                            entries.Add(new HtmlEntry(eSpecialTag.Heading));
                        }
                        else if (tag == "</H3>" || tag == "</h3>")
                        {
                            entries.Add(new HtmlEntry(eSpecialTag.Heading));
                        }
                        else if (tag == "</H4>" || tag == "</h4>")
                        {
                            entries.Add(new HtmlEntry(eSpecialTag.Heading));
                        }
                        else if (tag == "</H5>" || tag == "</h5>")
                        {
                            entries.Add(new HtmlEntry(eSpecialTag.Heading));
                        }
                        else if (tag == "</H6>" || tag == "</h6>")
                        {
                            entries.Add(new HtmlEntry(eSpecialTag.Heading));
                        }
                        else if (tag == "</BR>" || tag == "</br>")
                        {
                            entries.Add(new HtmlEntry(eSpecialTag.NewLine));
                        }
                        else if (tag == "<BR />" || tag == "<br />")
                        {
                            entries.Add(new HtmlEntry(eSpecialTag.NewLine));
                        }
                        else if (tag == "</LI>" || tag == "</li>")
                        {
                            entries.Add(new HtmlEntry(eSpecialTag.NewLine));
                        }

                        // A closing tag pops whatever is on top without checking the name. A closing
                        // tag with nothing open throws InvalidOperationException.
                        if (tag.StartsWith("</"))
                        {
                            div_count--;
                            Console.WriteLine("POP  " + tag);
                            tags.Pop();
                        }
                    }

                    tag = "";
                }
                else if (x == "<" || on_tag)
                {
                    // Characters from '<' up to '>' build the tag text; text after a '<' that is
                    // never closed ends up here and is never emitted.
                    on_tag = true;
                    tag += x;

                    // Pending text is emitted at the first '<' of the next tag, before that tag
                    // changes the stack, so it gets exactly the tags that enclose it.
                    if (!string.IsNullOrEmpty(content))
                    {
                        XColor c = defaultTextColor;

                        HtmlEntry entry = new HtmlEntry(content, Enumerable.Reverse(tags.ToArray()).ToList());
                        if (!farbe_gefunden)
                        {
                            // Stack enumeration visits the innermost tag first. The loop goes on
                            // after a tag yields a color, so a color in an enclosing tag replaces
                            // one from an inner tag.
                            for (int j = 0; j < tags.Count; j++)
                            {
                                var farb_regex = new System.Text.RegularExpressions.Regex(regex);
                                var matches = farb_regex.Matches(tags.ElementAt(j));
                                if (matches != null && matches.Count > 0)
                                {
                                    foreach (Match match in matches)
                                    {


                                        try
                                        {
                                            // Within one tag, the first match that parses ends the
                                            // search of that tag; a throwing parse falls through
                                            // to the catch and the next match is tried.
                                            string farbwert = match.Value;
                                            // #RRGGBB Support
                                            if (farbwert.Contains("#"))
                                            {
                                                // Only R, G and B are passed on, so any alpha is
                                                // dropped.
                                                System.Drawing.Color cc = ColorTranslator.FromHtml(farbwert);
                                                c = XColor.FromArgb(cc.R, cc.G, cc.B);
                                            }
                                            else // rgb(num1, num2, num3) Support
                                            {
                                                // get stylistic colors
                                                string[] src = farbwert.Replace("rgb(", "").Replace("rgba(", "").Replace(")", "").Split(',');

                                                // Example: 'rgb(255, 0, 0)' splits into '255', ' 0'
                                                // and ' 0'; int.Parse accepts the leading spaces,
                                                // giving red. A '0x' match has no comma and lands in
                                                // the else branch.
                                                if (src.Length == 3)
                                                {
                                                    c = XColor.FromArgb(int.Parse(src[0]), int.Parse(src[1]), int.Parse(src[2]));
                                                }
                                                else
                                                {
                                                    // Other part counts, such as the four of rgba(0, 0,
                                                    // 0, 0.5), fall back to the default color and stop
                                                    // checking this tag.
                                                    c = defaultTextColor;
                                                    break;
                                                }
                                            }

                                            farbe_gefunden = true;

                                            break;
                                        }
                                        catch
                                        {
                                            // A value that int.Parse or FromHtml rejects, such as
                                            // rgb(a,b,c), resets to the default, and the next
                                            // match in the tag is tried.
                                            c = defaultTextColor;
                                        }
                                    }
                                }
                            }

                            entry.Color = c;
                        }

                        entries.Add(entry);
                        content = "";
                    }
                }
                else
                {
                    // Text is not trimmed, so spaces and line breaks between tags stay in Content.
                    content += x;
                }
            }
            return entries;
        }

        /// <summary>
        /// Case-sensitive substring tests on the whole tag text, so style attributes count:
        /// &lt;span style="font-style:italic;font-weight:normal"&gt; adds FontItalic, then
        /// FontRegular, and GetFont ends up regular.
        /// </summary>
        private void FillOpenTags(List<string> tags)
        {
            foreach (var tag in tags)
            {
                if (tag.Contains("bold") || tag.Contains("strong"))
                {
                    OpenTags.Add(eOpenTag.FontBold);
                }

                if (tag.Contains("underline") || tag.Contains("<u>"))
                {
                    OpenTags.Add(eOpenTag.FontUnderline);
                }

                if (tag.Contains("italic") || tag.Contains("<em") || tag.Contains("<i>"))
                {
                    OpenTags.Add(eOpenTag.FontItalic);
                }

                if (tag.Contains("normal"))
                {
                    OpenTags.Add(eOpenTag.FontRegular);
                }

                // Uppercase OL and LI match anywhere in the tag, lowercase ones only with a
                // following space, so an attribute-free <ol> or <li> adds no flag.
                if (tag.Contains("OL") || tag.Contains("<ol "))
                {
                    OpenTags.Add(eOpenTag.Listing);
                }

                if (tag.Contains("LI") || tag.Contains("<li "))
                {
                    OpenTags.Add(eOpenTag.ListingElement);
                }

                // Paragraphs and headings count only in their attribute-free forms.
                if (tag.Contains("<P>") || tag.Contains("<p>"))
                {
                    OpenTags.Add(eOpenTag.Paragraph);
                }

                if (tag.Contains("<H1>") || tag.Contains("<h1>"))
                {
                    OpenTags.Add(eOpenTag.Heading1);
                }

                if (tag.Contains("<H2>") || tag.Contains("<h2>"))
                {
                    OpenTags.Add(eOpenTag.Heading2);
                }

                if (tag.Contains("<H3>") || tag.Contains("<h3>"))
                {
                    OpenTags.Add(eOpenTag.Heading3);
                }

                if (tag.Contains("<H4>") || tag.Contains("<h4>"))
                {
                    OpenTags.Add(eOpenTag.Heading4);
                }

                if (tag.Contains("<H5>") || tag.Contains("<h5>"))
                {
                    OpenTags.Add(eOpenTag.Heading5);
                }

                if (tag.Contains("<H6>") || tag.Contains("<h6>"))
                {
                    OpenTags.Add(eOpenTag.Heading6);
                }
            }
        }

        /// <summary>
        /// Walks the flags oldest tag first: bold, italic and underline accumulate, and FontRegular
        /// clears whatever came before it, so an inner 'normal' overrides an outer bold.
        /// </summary>
        public XFont GetFont()
        {
            bool bold = false;
            bool italic = false;
            bool underline = false;

            foreach (var ot in OpenTags)
            {
                switch (ot)
                {
                    case eOpenTag.FontRegular:
                        bold = false;
                        italic = false;
                        underline = false;
                        break;
                    case eOpenTag.FontBold:
                        bold = true;
                        break;
                    case eOpenTag.FontUnderline:
                        underline = true;
                        break;
                    case eOpenTag.FontItalic:
                        italic = true;
                        break;
                }
            }

            var style = XFontStyle.Regular;

            if (underline)
            {
                style = style | XFontStyle.Underline;
            }

            if (italic)
            {
                style = style | XFontStyle.Italic;
            }

            if (bold)
            {
                style = style | XFontStyle.Bold;
            }

            // Arial 9 unless a heading flag is present. With several, the one from the innermost
            // tag wins: for example h1 gives 18 and h6 gives 5.
            string fontname = "Arial";
            double size = 9;

            foreach (var ot in OpenTags)
            {
                switch (ot)
                {
                    case eOpenTag.Heading1:
                        size = 18;
                        break;
                    case eOpenTag.Heading2:
                        size = 13;
                        break;
                    case eOpenTag.Heading3:
                        size = 10;
                        break;
                    case eOpenTag.Heading4:
                        size = 9;
                        break;
                    case eOpenTag.Heading5:
                        size = 7;
                        break;
                    case eOpenTag.Heading6:
                        size = 5;
                        break;
                }
            }

            XPdfFontOptions options = new XPdfFontOptions(PdfSharp.Pdf.PdfFontEncoding.Unicode);

            return new XFont(fontname, size, style, options); ;
        }
    }
}
