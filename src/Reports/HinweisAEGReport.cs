using System.Collections.Generic;
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.InvestitionsRechner;
using Finanzplaner.PDFGenerator;

namespace Reports
{
    /// <summary>
    /// Ausdruck des Hinweises zum Steuervorteil gem. AltEinkG und BEG (Fenster "Hinweis AEG" des
    /// Basis-Renten-Rechners): die Texte der drei Optionen für den Steuervorteil aus bestehenden
    /// Vorsorgeaufwendungen, wie BasisRenteTexte sie führt.
    /// </summary>
    internal sealed class HinweisAEGReport : RechnerTabellenReport
    {
        internal HinweisAEGReport(Daten daten, Einstellungen einstellungen)
            : base(daten, einstellungen, "Hinweis AEG")
        {
        }

        internal DWrapper Render(hinweisaeg_print_object po)
        {
            BasisRenteTexte texte = new BasisRenteTexte();
            AddBlock(true, draw => new HeadlineRenderer(pdfWrapper, settings).DrawHeadline("Hinweis AEG", currentY, draw));
            foreach (KeyValuePair<string, List<string[]>> a in Abschnitte(texte))
                Tabelle(a.Key, new[] { PdfConstants.table_width }, a.Value);

            return Abschliessen(po.is_option_set(print_object._print_deckblatt_str), false, Assignment.keine);
        }

        /// <summary>
        /// Die Abschnitte des Hinweises (Überschrift, Absätze): der generelle Steuervorteil, der
        /// Vergleich zum alten Recht, der Vergleich zum ersten Vertragsjahr und "Nein". Der
        /// Basis-Renten-Ausdruck druckt sie unter "Erläuterungen".
        /// </summary>
        internal static List<KeyValuePair<string, List<string[]>>> Abschnitte(BasisRenteTexte t)
        {
            return new List<KeyValuePair<string, List<string[]>>>
            {
                Abschnitt(t.HinweisAEG_1, t.HinweisAEG_2),
                Abschnitt(t.HinweisAEG_3, t.HinweisAEG_4, t.HinweisAEG_5),
                Abschnitt(t.HinweisAEG_6, t.HinweisAEG_7, t.HinweisAEG_8),
                Abschnitt(t.HinweisAEG_9, t.HinweisAEG_10)
            };
        }

        private static KeyValuePair<string, List<string[]>> Abschnitt(string ueberschrift, params string[] absaetze)
        {
            List<string[]> zeilen = new List<string[]>();
            foreach (string absatz in absaetze)
                zeilen.Add(new[] { absatz });
            return new KeyValuePair<string, List<string[]>>(ueberschrift, zeilen);
        }
    }
}
