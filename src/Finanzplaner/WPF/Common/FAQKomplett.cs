/*
 * Loads help pages into a searchable list of FAQ entries. Einlesen scans the Hilfe folder beside
 * the application for .html files and builds one FAQEintrag per file, keeping the raw HTML,
 * tag-stripped search text, the page title and an optional Rechner value. Entries are appended to
 * Eintraege, which is never cleared, so repeated calls add duplicates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Finanzplaner.WPF.Common
{
    public sealed class FAQKomplett
    {
        public FAQKomplett()
        {
            this.Eintraege = new List<FAQEintrag>();
        }

        public List<FAQEintrag> Eintraege { get; set; }

        public void Einlesen()
        {
            String strDir = AppDomain.CurrentDomain.BaseDirectory + "Hilfe";
            // A missing folder leaves the list unchanged.
            if (Directory.Exists(strDir))
            {
                string[] dateien = Directory.GetFiles(strDir, "*.html");
                for (int i = 0; i <= dateien.GetUpperBound(0); i++)
                {
                    FAQEintrag neuerEintrag = new FAQEintrag();
                    neuerEintrag.Dateiname = dateien[i];
                    string strDatei = File.ReadAllText(dateien[i], Encoding.Default);

                    // Inhalt
                    neuerEintrag.Inhalt = strDatei;
                    neuerEintrag.InhaltPlain = FilterHelper.FormatSuchstring(neuerEintrag.StripTagsCharArray(strDatei));

                    // Titel
                    int t = strDatei.IndexOf("<title>");
                    if (t > 0)
                    {
                        int t2 = strDatei.IndexOf("</title>", t);
                        if (t2 > 0)
                        {
                            // Skips the 7 characters of "<title>"; e.g. <title> at 10 and </title>
                            // at 25 yields 8 characters starting at 17.
                            String titel = strDatei.Substring(t+7, (t2-t-7));
                            neuerEintrag.Titel = titel;
                        }
                    }

                    // Rechner
                    t = strDatei.IndexOf("<p><b>Rechner:</b>");
                    if (t > 0)
                    {
                        int t2 = strDatei.IndexOf("</p>", t);
                        // The value starts 19 characters past the marker; this check keeps the
                        // Substring length non-negative.
                        if (t2 >= t + 19)
                        {
                            String rechner = strDatei.Substring(t + 19, (t2 - t - 19));
                            neuerEintrag.Rechner = rechner;
                        }
                    }

                    this.Eintraege.Add(neuerEintrag);
                }

            }
        }

    }
}
