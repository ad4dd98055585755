namespace Reports
{
    using DrawingWrapper;
    using Finanzplaner;
    using Finanzplaner.Data;
    using Finanzplaner.FromInterop.Pdf.Common;
    using Finanzplaner.PdfSharp;
    using Finanzplaner.PDFGenerator;
    using Finanzplaner.Rechner;
    using PdfSharp.Drawing;
    using PdfSharp.Drawing.Layout;

    /// <summary>
    /// The asset-split block of the "Deckungsstock LV" report: a pie of the life insurers' split with its
    /// notice and, when the own split is shown, a second pie beside it with its notice, in the colours of
    /// the life-insurance check.
    /// </summary>
    internal static class AnlageverteilungBlock
    {
        private const double TitelHoehe = 0.8;
        private const double TorteHoehe = 6.0;
        private const double HinweisHoehe = 1.6;

        /// <summary>
        /// Height of the block; with zeichnen it is also drawn from y on the wrapper's last page. The
        /// notices come from the LV check's results (HinweisAnlageverteilung1 and 2).
        /// </summary>
        internal static double Zeichne(bool zeichnen, LVCheckEingabenAnlageverteilung anlageverteilung, LVCheckEingabenAnlageverteilung eigeneAnlageverteilung,
            bool zeigeEigeneAnlageverteilung, cPDFWrapper_NEU_Derived wrapper, Einstellungen einstellungen, LVCheck lvCheck, double y)
        {
            double hoehe = TitelHoehe + TorteHoehe + HinweisHoehe;
            if (!zeichnen)
                return hoehe;

            double breite = zeigeEigeneAnlageverteilung ? PdfConstants.table_width / 2.0 : PdfConstants.table_width;
            double x = PdfConstants.distance_border_left;
            string jahr = string.IsNullOrEmpty(anlageverteilung.Jahr) ? string.Empty : " " + anlageverteilung.Jahr;
            Teil(wrapper, einstellungen, anlageverteilung, "Anlageverteilung der Lebensversicherer" + jahr, lvCheck.Ergebnisse.HinweisAnlageverteilung1, x, y, breite);
            if (zeigeEigeneAnlageverteilung)
                Teil(wrapper, einstellungen, eigeneAnlageverteilung, "Eigene Anlageverteilung", lvCheck.Ergebnisse.HinweisAnlageverteilung2, x + breite, y, breite);
            return hoehe;
        }

        private static void Teil(cPDFWrapper_NEU_Derived wrapper, Einstellungen einstellungen, LVCheckEingabenAnlageverteilung a, string titel, string hinweis,
            double x, double y, double breite)
        {
            DWrapper gfx = wrapper.GetGFXLast();
            XSolidBrush schwarz = new XSolidBrush(XColors.Black);
            gfx.DrawTextWrapper(titel, PdfConstants.headline_2_font, schwarz, XParagraphAlignment.Left, XStringFormats.TopLeft, x, y, breite - 0.3, TitelHoehe);

            PieChart torte = new PieChart(gfx, einstellungen);
            Klasse(torte, a.Renten, XColor.FromArgb(255, 0, 0));
            Klasse(torte, a.Aktien, XColor.FromArgb(5, 108, 5));
            Klasse(torte, a.Beteiligungen, XColor.FromArgb(5, 78, 5));
            Klasse(torte, a.Immobilien, XColor.FromArgb(5, 58, 5));
            Klasse(torte, a.Sonstige, XColor.FromArgb(5, 42, 5));
            torte.ShowLabelLines = true;
            torte.PlaceLabelsOutside = true;
            torte.Draw(x, y + TitelHoehe, breite - 0.3, TorteHoehe);

            gfx.DrawTextWrapper(hinweis, PdfConstants.medium_normal_font, schwarz, XParagraphAlignment.Justify, XStringFormats.TopLeft,
                x, y + TitelHoehe + TorteHoehe, breite - 0.3, HinweisHoehe);
        }

        /// <summary>
        /// One slice per asset class with a share; a class of 0 % is left out.
        /// </summary>
        private static void Klasse(PieChart torte, LVCheckEingabenAnlageklasse klasse, XColor farbe)
        {
            if (klasse.Anlageverteilung <= 0)
                return;
            torte.DataPoints.Add(new DataPoint(klasse.Anlageverteilung, klasse.Beschreibung + " " + klasse.Anlageverteilung.ToString("0.0") + " %") { Color = farbe });
        }
    }
}
