/*
 * Static string helpers that truncate, clean up whitespace, mask characters for pseudonymised
 * output, wrap text to a width, convert between simple HTML and plain text, and parse amounts. The
 * methods keep no shared state and are independent of one another, with two links:
 * RemoveGalvonexGuids relies on IsGuid, and CouldBePseudonymisedVertragsnummer recognises the
 * '1'/'X' shape that GetAnonymousString gives digits and capital letters. Several methods take a
 * pseudonymisiert flag and, when it is set, return or keep the input unchanged. Many return "" for
 * null or empty input, but GetDoubleValue, RemoveGalvonexGuids and GetEnumItems throw on null.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;

using System.Linq;

namespace Finanzplaner.Allgemein
{
    public static class StringHelper
    {
        /// <summary>
        /// Only '1' and 'X' are allowed, so a lowercase 'x' from a masked lowercase letter fails
        /// the test; '*' lets the empty string match.
        /// </summary>
        public static bool CouldBePseudonymisedVertragsnummer(string vertragsnummer)
        {
            return Regex.IsMatch(vertragsnummer, "^[1X]*$"); 
        }
        public static string GetDoubleUpperCaseFreeText(String s, bool pseudonymisiert)
        {
            if (pseudonymisiert) { return s; }
            if (s == null) { return ""; }
            // The match can begin at any capital letter followed by at least one word character.
            // Each match keeps its first letter and lowercases the rest, so "HANS MÜLLER" becomes
            // "Hans Müller", while a lone capital letter stays as it is.
            return Regex.Replace(s, "[A-Z]\\w+", m => m.ToString()[0] + m.ToString().Substring(1).ToLower());
        }
        public static string FormatMaxLenght(String text, int maxlenght)
        {
            if (string.IsNullOrEmpty(text)) { return ""; }
            // A text exactly maxlenght long goes to Substring, which returns it whole; a negative
            // maxlenght throws there.
            if (text.Length < maxlenght) { return text; }
            return text.Substring(0, maxlenght);
        }
        public static string ReplaceSpecialCharacters(string text)
        {
            if (string.IsNullOrEmpty(text)) { return ""; }
            text = text.Replace("\r", " ");
            text = text.Replace("\n", " ");
            text = text.Replace("\t", " ");
            // A single pass replaces non-overlapping pairs, so a CR LF followed by a space (three
            // spaces after the steps above) leaves two spaces.
            text = text.Replace("  ", " ");
            return text;
        }
        public static string EntferneKlammern(string text)
        {
            if (String.IsNullOrEmpty(text)) { return ""; }
            text = text.Trim();
            // Trim runs first so outer whitespace doesn't hide the brackets. At most one bracket
            // is removed from each end, independently, so "(a)(b)" gives "a)(b".
            if (text.StartsWith("(")) { text = text.Substring(1); }
            if (text.EndsWith(")")) { text = text.Substring(0, text.Length - 1); }
            return text;
        }

        /// <summary>
        /// Works through ref and changes the caller's variable only when it truncates;
        /// pseudonymised text is kept at any length.
        /// </summary>
        public static void CheckStringLenght(ref string text, int maxlength, bool pseudonymisiert)
        {
            if (pseudonymisiert) { return; }
            if (string.IsNullOrEmpty(text)) { return; }
            if (text.Length > maxlength)
            {
                text = text.Substring(0, maxlength);
            }
        }
        public static void CheckStringLineBreak(ref string text)
        {
            if (string.IsNullOrEmpty(text)) { return; }
            // CR and LF are replaced separately, so a Windows line break turns into two spaces.
            if (text.Contains("\r"))
            {
                text = text.Replace("\r", " ");
            }
            if (text.Contains("\n"))
            {
                text = text.Replace("\n", " ");
            }
        }

        public static double GetDoubleValue(String s)
        {
            // Every '.' is dropped as a thousands separator before parsing with the current
            // culture. With a comma decimal culture, "1.234,50" becomes "1234,50" and parses to
            // 1234.5. Text that still fails to parse gives 0, because TryParse sets value to 0 on
            // failure.
            string bereinigt = s.Replace("Person 1: 100% =", "").Replace("~", "").Replace("euro", "").Replace(";", "").Replace(".", "");
            double value = 0;
            Double.TryParse(bereinigt, out value);
            return value;
        }

        public static string GetAnonymousString(this String s)
        {
            if (string.IsNullOrEmpty(s)) { return ""; }
            Encoding ascii = Encoding.ASCII;

            // ASCII-kodierter Array
            byte[] asciiBytes = ascii.GetBytes(s);

            for (int i = 0; i < asciiBytes.Length; i++)
            {
                byte c = asciiBytes[i];
                if ((c >= 48) && (c <= 57))
                {
                    c = 49; //"1"
                }
                else if ((c >= 65) && (c <= 90))
                {
                    c = 88;//X
                }
                else if ((c >= 97) && (c <= 122))
                {
                    c = 120;//x
                }
                asciiBytes[i] = c;
            }

            return Encoding.ASCII.GetString(asciiBytes);
        }
        public static string GetAnonymousHTMLString(String s)
        {
            if (string.IsNullOrEmpty(s)) { return ""; }
            Encoding ascii = Encoding.ASCII;

            // ASCII-kodierter Array
            byte[] asciiBytes = ascii.GetBytes(s);
            // Everything from '<' to the next '>' is left unmasked, so tag names and attributes
            // survive and "<b>Max</b>" gives "<b>Xxx</b>". A '<' with no closing '>' leaves the
            // rest of the text unmasked.
            bool istInTag = false;
            for (int i = 0; i < asciiBytes.Length; i++)
            {
                byte c = asciiBytes[i];
                if (c == 60)// <
                {
                    istInTag = true;
                }
                else if (c == 62)// >
                {
                    istInTag = false;
                }


                if (!istInTag)
                {
                    if ((c >= 48) && (c <= 57))
                    {
                        c = 49; //"1"
                    }
                    else if ((c >= 65) && (c <= 90))
                    {
                        c = 88;//X
                    }
                    else if ((c >= 97) && (c <= 122))
                    {
                        c = 120;//x
                    }
                }
                asciiBytes[i] = c;
            }

            return Encoding.ASCII.GetString(asciiBytes);
        }
        public static string RemoveCharactersFromPLZ(String s, bool pseudonymisiert)
        {
            if (pseudonymisiert) { return s; }
            if (string.IsNullOrEmpty(s)) { return ""; }
            string t = "";
            for (int i = 0; i < s.Length; i++)
            {
                // Char.IsDigit also accepts decimal digits from other scripts. For example,
                // "D-12345" gives "12345".
                if (Char.IsDigit(s[i]))
                {
                    t += s[i].ToString();
                }
            }
            return t;
        }
        public static String FormatTextBreite(this String Text, int maxWeite)
        {
            if (string.IsNullOrEmpty(Text)) { return ""; }
            // A text no longer than maxWeite is returned untouched, even if it contains line
            // breaks.
            if (Text.Length <= maxWeite) { return Text; }
            StringBuilder sb = new StringBuilder();
            int zeilenlänge = 0;
            string[] zeilen = Text.Split(new string[] { Environment.NewLine }, StringSplitOptions.None);
            for (int j = 0; j <= zeilen.GetUpperBound(0); j++)
            {
                zeilenlänge = 0;
                // Input lines shorter than maxWeite are copied unchanged; longer ones are wrapped
                // word by word.
                if (zeilen[j].Length < maxWeite)
                {
                    sb.Append(zeilen[j] + Environment.NewLine);
                    continue;
                }
                foreach (string s in zeilen[j].Split(' '))
                {
                    // A word is added only while the line stays strictly below maxWeite. With
                    // maxWeite 10, "aaaa bbbb cccc" gives "aaaa bbbb" (9) and then "cccc" on a new
                    // line. A word longer than maxWeite is not split and stands on its own line.
                    if (zeilenlänge + 1 + s.Length < maxWeite)
                    {
                        if (zeilenlänge == 0)
                        {
                            sb.Append(s);
                            zeilenlänge += s.Length;
                        }
                        else
                        {
                            sb.Append(" " + s);
                            zeilenlänge += s.Length + 1;
                        }
                    }
                    else
                    {
                        // When even the first word of a line does not fit, this branch also runs
                        // at length 0 and writes an empty line before it.
                        sb.Append(Environment.NewLine);
                        sb.Append(s);
                        zeilenlänge = s.Length;
                    }
                }
                sb.Append(Environment.NewLine);
            }
            String d = sb.ToString();
            // Cutting two characters assumes Environment.NewLine is "\r\n"; Trim then drops any
            // remaining outer whitespace.
            if (d.EndsWith(Environment.NewLine)) { d = d.Substring(0, d.Length - 2); }
            d = d.Trim();
            return d;

        }

        public static bool IsGuid(string s)
        {
            if (s == null)
            {
                return false;
            }
            // Inputs shorter than 32 characters, the number of hex digits in a GUID, are rejected
            // before the Guid constructor, whose exceptions the catch turns into false.
            if (s.Length < 32)
            {
                return false;
            }
            try
            {
                Guid guid = new Guid(s);
                return true;
            }
            catch
            {
            }
            return false;
        }
        public static string RemoveGalvonexGuids(string eMail)
        {
            string erg = eMail;
            // A part that parses as a GUID is removed together with the underscore in front of it,
            // so "name_{guid}@host" becomes "name@host". A GUID with no leading underscore stays.
            string[] teile = eMail.Split(new char[] { '_', '@' });
            for (int i = 0; i < teile.Length; i++)
            {
                if (IsGuid(teile[i]))
                {
                    erg = erg.Replace("_" + teile[i], "");
                }
            }
            return erg;
        }

        public static string RemoveHTMLTags(this String source)
        {
            if (string.IsNullOrEmpty(source)) { return ""; }
            string erg = source;
            erg = erg.Replace("<br>", "\r\n");
            erg = erg.Replace("<br />", "\r\n");
            erg = erg.Replace("<BR>", "\r\n");
            erg = erg.Replace("<BR />", "\r\n");
            // This runs before the plain "</P>" rule, so the end of a paragraph inside a list item
            // gives one line break and not three.
            erg = erg.Replace("</P></LI>", "\r\n");
            erg = erg.Replace("</p>", "\r\n\r\n");
            erg = erg.Replace("</P>", "\r\n\r\n");
            erg = erg.Replace("<li>", "- ");
            erg = erg.Replace("<LI>", "- ");
            erg = erg.Replace("</li>", "\r\n");
            erg = erg.Replace("</LI>", "\r\n");
            erg = erg.Replace("<ul>", "\r\n");
            erg = erg.Replace("</ul>", "\r\n\r\n");
            erg = erg.Replace("</UL>", "\r\n\r\n");

            // Runs after the tag mapping above because it deletes every remaining tag. Spellings
            // not listed, such as "<Br>", vanish without leaving a line break.
            Regex re = new Regex("\\<[^\\>]*\\>");

            erg = re.Replace(erg, string.Empty);

            // A single pass shortens runs of three CR LFs to two; longer runs can remain.
            erg = erg.Replace("\r\n\r\n\r\n", "\r\n\r\n");
            erg = erg.Replace("&shy;", "");

            return erg;
        }

        public static string GetEnumItems(List<string> liste)
        {
            string erg = "";
            for (int i = 0; i < liste.Count; i++)
            {
                // The last item is also followed by CR LF; an empty list gives "".
                erg += liste[i] + "\r\n";
            }
            return erg;
        }

        public static char ToLowerFastIf(char c)
        {

            // Only ASCII A–Z are lowered, independent of culture, so 'Ä' stays unchanged, unlike
            // with ToLower.
            if (c >= 'A' && c <= 'Z')
            {
                return (char)(c + ('a' - 'A'));
            }

            return c;
        }
        public static string ToLowerFastIf(string text)
        {
            if (string.IsNullOrEmpty(text)) { return ""; }
            char[] charArray = text.ToCharArray();
            for (int i = 0; i < charArray.Length; i++)
            {
                if (charArray[i] >= 'A' && charArray[i] <= 'Z')
                {
                    charArray[i] = (char)(charArray[i] + ('a' - 'A'));
                }
            }

            return new String(charArray);
        }
        public static string Text2HTML(string text, bool mit_p = true)
        {
            if (string.IsNullOrEmpty(text)) { return ""; }
            string erg = "";
            // A blank line (CR LF CR LF) separates paragraphs, and a single CR LF inside one
            // becomes "<br />". "a\r\nb\r\n\r\nc" gives "<p>a<br />b</p><p>c</p>"; without mit_p
            // the paragraphs run together as "a<br />bc".
            var t = text.Split(new string[] { "\r\n\r\n" }, StringSplitOptions.None);
            if (t.Length == 0)
            {
                erg = text;
                erg = erg.Replace("\r\n", " <br />");
                if (mit_p)
                {
                    erg = "<p>" + erg + "</p>";
                }
            }
            else
            {
                for (int i = 0; i < t.Length; i++)
                {
                    var tt = t[i];
                    tt = tt.Replace("\r\n", "<br />");
                    if (mit_p)
                    {
                        tt = "<p>" + tt + "</p>";
                    }
                    erg += tt;
                }
            }

            return erg;
        }
        public static string UmbruchText2NormalText(string text, bool mit_p = true)
        {
            if (string.IsNullOrEmpty(text)) { return ""; }
            string erg = "";
            var t = text.Split(new string[] { "\r\n\r\n" }, StringSplitOptions.None);
            if (t.Length == 0)
            {
                erg = text;
                erg = erg.Replace("\r\n", " ");
            }
            else
            {
                for (int i = 0; i < t.Length; i++)
                {
                    var tt = t[i];
                    tt = tt.Replace("\r\n", " ");
                    // Paragraphs are joined with a single space, so "a\r\nb\r\n\r\nc" gives "a b
                    // c".
                    erg += (i > 0 ? " " : "") + tt;
                }
            }

            return erg;
        }

        static public String HtmlToPlainText(String html)
        {
            // A null input comes back as null here, not as "".
            if (string.IsNullOrEmpty(html)) { return html; }
            Regex breakingElemRegEx = new Regex(@"<(br|BR)\s{0,1}\/{0,1}>", RegexOptions.Multiline);
            Regex tagRegEx = new Regex(@"<[^>]*(>|$)", RegexOptions.Multiline);
            Regex reSpaces = new Regex(@"(>|$)(\W|\n|\r)+<", RegexOptions.Multiline);
            string result = html;
            // Runs of non-word characters between a '>' or a line end and the next '<' are
            // removed, which drops whitespace and punctuation-only text between tags.
            result = reSpaces.Replace(result, "><");
            result = breakingElemRegEx.Replace(result, Environment.NewLine);
            // Also removes a '<' that has no closing '>' up to the end of its line.
            result = tagRegEx.Replace(result, string.Empty);
            // Entities are decoded last so that a decoded '<' is not taken for a tag.
            result = WebUtility.HtmlDecode(result);
            return result;
        }

    }
}
