/*
 * Converts between a FlowDocument and a small subset of HTML. SetText tokenizes the string with
 * one regex and walks the tokens once. Counters track open bold, italic, underline and heading
 * tags, and a stack tracks open lists. The current paragraph is dropped at block tags, so the next
 * text opens a new one in the right container. GetText writes back only the text and line breaks
 * of top-level paragraphs, so formatting, headings and lists are lost on a round trip.
 */
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Documents;

namespace Steuerelemente
{
    /// <summary>
    /// Reads the simple HTML of help and tooltip texts into a FlowDocument: paragraphs, line
    /// breaks, headings, lists, bold, italic and underline; head, style and script are left out,
    /// other tags are dropped and their text kept. GetText writes the document back as paragraphs.
    /// </summary>
    public sealed class HtmlFormatter : ITextFormatter
    {
        /// <summary>
        /// Alternatives in order: a comment; a tag with group 1 the closing slash, group 2 the name
        /// and group 3 a self-closing slash; a run of text; a lone '&lt;'. Singleline lets comments
        /// span line breaks.
        /// </summary>
        private static readonly Regex Token = new Regex(@"<!--.*?-->|<(/?)([a-zA-Z0-9]+)[^>]*?(/?)>|[^<]+|<", RegexOptions.Singleline);

        /// <summary>
        /// Only paragraphs directly in Blocks are written; lists and other blocks are skipped, and
        /// each inline's text is HTML-encoded.
        /// </summary>
        public string GetText(FlowDocument document)
        {
            StringBuilder sb = new StringBuilder();
            foreach (Block block in document.Blocks)
            {
                Paragraph p = block as Paragraph;
                if (p == null)
                    continue;
                sb.Append("<p>");
                foreach (Inline inline in p.Inlines)
                {
                    if (inline is LineBreak)
                        sb.Append("<br>");
                    else
                        sb.Append(WebUtility.HtmlEncode(new TextRange(inline.ContentStart, inline.ContentEnd).Text));
                }
                sb.Append("</p>");
            }
            return sb.ToString();
        }

        public void SetText(FlowDocument document, string text)
        {
            // The document is emptied first, so it holds only what the new text produces.
            document.Blocks.Clear();
            Paragraph absatz = null;
            // Nesting counters: opening tags increment them, closing tags decrement them but never
            // below zero, so a stray closing tag cannot cancel a later opening one.
            int fett = 0, kursiv = 0, unterstrichen = 0, ueberschrift = 0;
            // Name of the tag whose content is being skipped; null while nothing is skipped.
            string auslassenBis = null;
            Stack<List> listen = new Stack<List>();

            // Null text is read as empty and leaves an empty document.
            foreach (Match m in Token.Matches(text ?? ""))
            {
                // Text runs, comments and a lone '<' have an empty group 2, so tag is empty for
                // them; a lone '<' is then kept as text.
                string tag = m.Groups[2].Value.ToLowerInvariant();
                bool ende = m.Groups[1].Value == "/";
                // While skipping, every token is dropped, including nested tags, until the closing
                // tag with the same name appears.
                if (auslassenBis != null)
                {
                    if (ende && tag == auslassenBis)
                        auslassenBis = null;
                    continue;
                }
                if (m.Value.StartsWith("<!--"))
                    continue;
                if (tag.Length == 0)
                {
                    // Text; whitespace collapses as in a browser.
                    string s = Regex.Replace(WebUtility.HtmlDecode(m.Value), @"\s+", " ");
                    // Whitespace-only text between block tags is dropped, so it does not create
                    // empty paragraphs; inside an open paragraph it is kept as a single space.
                    if (absatz == null && s.Trim().Length == 0)
                        continue;
                    if (absatz == null)
                        absatz = NeuerAbsatz(document, listen);
                    Run run = new Run(s);
                    // Headings are shown only as bold text, not in a larger size.
                    if (fett > 0 || ueberschrift > 0) run.FontWeight = FontWeights.Bold;
                    if (kursiv > 0) run.FontStyle = FontStyles.Italic;
                    if (unterstrichen > 0) run.TextDecorations = TextDecorations.Underline;
                    absatz.Inlines.Add(run);
                    continue;
                }
                switch (tag)
                {
                    case "head":
                    case "style":
                    case "script":
                    case "title":
                        // A self-closing form such as a script tag ending in '/>' has no content
                        // and does not start skipping.
                        if (!ende && m.Groups[3].Value != "/")
                            auslassenBis = tag;
                        break;
                    case "br":
                        if (absatz == null)
                            absatz = NeuerAbsatz(document, listen);
                        absatz.Inlines.Add(new LineBreak());
                        break;
                    case "b":
                    case "strong":
                        fett += ende ? (fett > 0 ? -1 : 0) : 1;
                        break;
                    case "i":
                    case "em":
                        kursiv += ende ? (kursiv > 0 ? -1 : 0) : 1;
                        break;
                    case "u":
                        unterstrichen += ende ? (unterstrichen > 0 ? -1 : 0) : 1;
                        break;
                    case "h1":
                    case "h2":
                    case "h3":
                    case "h4":
                    case "h5":
                    case "h6":
                        ueberschrift += ende ? (ueberschrift > 0 ? -1 : 0) : 1;
                        // Both the opening and the closing heading tag end the paragraph, so the
                        // heading text gets a paragraph of its own.
                        absatz = null;
                        break;
                    case "ul":
                    case "ol":
                        if (ende)
                        {
                            // An unmatched closing list tag is ignored.
                            if (listen.Count > 0)
                                listen.Pop();
                        }
                        else
                        {
                            List liste = new List() { MarkerStyle = tag == "ol" ? TextMarkerStyle.Decimal : TextMarkerStyle.Disc };
                            // A nested list goes into the last item of the enclosing list; if that
                            // list has no item yet, it is added to the document at top level.
                            if (listen.Count > 0 && listen.Peek().ListItems.LastListItem != null)
                                listen.Peek().ListItems.LastListItem.Blocks.Add(liste);
                            else
                                document.Blocks.Add(liste);
                            listen.Push(liste);
                        }
                        absatz = null;
                        break;
                    case "li":
                        // An li tag outside any list creates no item; its text then lands in a
                        // top-level paragraph.
                        if (!ende && listen.Count > 0)
                        {
                            ListItem eintrag = new ListItem();
                            listen.Peek().ListItems.Add(eintrag);
                        }
                        // Ending the paragraph on both opening and closing li makes the following
                        // text start in a fresh paragraph of the current item.
                        absatz = null;
                        break;
                    case "p":
                    case "div":
                    case "tr":
                    case "table":
                        absatz = null;
                        break;
                    case "td":
                    case "th":
                        // A closing cell appends a space, so the cells of one table row stay apart
                        // in the row's single paragraph.
                        if (ende && absatz != null)
                            absatz.Inlines.Add(new Run(" "));
                        break;
                }
            }
        }

        /// <summary>
        /// Starts a paragraph in the open list item, or in the document when no list is open.
        /// </summary>
        private static Paragraph NeuerAbsatz(FlowDocument document, Stack<List> listen)
        {
            Paragraph p = new Paragraph();
            if (listen.Count > 0)
            {
                // Text after an opening list tag but before any li gets an item created for it
                // here.
                ListItem eintrag = listen.Peek().ListItems.LastListItem;
                if (eintrag == null)
                {
                    eintrag = new ListItem();
                    listen.Peek().ListItems.Add(eintrag);
                }
                eintrag.Blocks.Add(p);
            }
            else
            {
                document.Blocks.Add(p);
            }
            return p;
        }
    }
}
