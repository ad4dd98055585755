using System;
using System.IO;
using System.Reflection;
using DrawingWrapper;
using Finanzplaner.Data;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.PdfSharp;
using PdfSharp.Drawing;

namespace Finanzplaner.FromInterop.Pdf.Common
{
    /// <summary>
    /// The PDF wrapper of the reports: a cPDFWrapper_NEU set up from the program's options, which
    /// fills the header, footer and cover page from the adviser, the options and the case.
    /// </summary>
    public class cPDFWrapper_NEU_Derived : cPDFWrapper_NEU
    {
        public cPDFWrapper_NEU_Derived(Options optionen, Assembly resources)
            : base(optionen.UseBlueTheme, new MIRINIACustomizing(optionen.Company), resources)
        {
        }

        /// <summary>
        /// The table options of the DWrapper: the five print settings of the same names.
        /// </summary>
        public static DWrapperOptions GetDWrapperOptions(Options o)
        {
            return new DWrapperOptions
            {
                UseBlueTheme = o.UseBlueTheme,
                DruckBorder = o.DruckBorder,
                DruckUeberschriftGanzeSeite = o.DruckUeberschriftGanzeSeite,
                DruckUeberschriftHintergrund = o.DruckUeberschriftHintergrund,
                DruckUeberschriftFarbe = o.DruckUeberschriftFarbe
            };
        }

        /// <summary>
        /// Draws header, footer, cover page and table of contents over all pages added so far. The
        /// report only chooses cover, contents and title in hfi; the rest comes from the settings.
        /// zuordnung names the person the report is for (Kunde, Partner, Beide; any other value:
        /// the persons of the case).
        /// </summary>
        public void CreateHeaderFooterCoverpage(Einstellungen e, Fall fall, HeaderFooterCoverInfo hfi, Assignment zuordnung = Assignment.Kunde, bool isCombined = false)
        {
            Options o = e.Optionen;
            Vermittler v = e.Vermittler;

            hfi.VermittlerName = v.Ergebnisse.VollerName;
            hfi.VermittlerFirma = v.Firma;
            hfi.VermittlerTel = v.Telefon;
            hfi.VermittlerEMail = v.EMail;
            hfi.VermittlerPLZ = v.PLZ;
            hfi.VermittlerOrt = v.Ort;
            hfi.VermittlerStrasse = v.Strasse;
            hfi.deckblatt_erstellt_von = string.IsNullOrEmpty(v.Firma) ? v.Ergebnisse.VollerName : v.Ergebnisse.VollerName + "\n" + v.Firma;
            hfi.deckblatt_telefon = v.Telefon;
            hfi.deckblatt_email = v.EMail;

            hfi.TextHeader = o.Kopfzeile;
            hfi.TextFooter = o.Fusszeile;
            hfi.UseBlueTheme = o.UseBlueTheme;
            hfi.seitenzahlen_drucken = o.Seitenzahlen;
            hfi.DeckblattUeberschriftHintergrundDrucken = o.DeckblattUeberschriftHintergrundDrucken;
            hfi.DefinoZertifikatsnummer = o.DefinoZertifikatsnummer;
            hfi.draw_logo = o.LogoDrucken;
            hfi.draw_logo_deckblatt = o.LogoDeckblattDrucken;
            hfi.draw_beraterbild = o.BeraterbildDrucken;
            hfi.muenzen_drucken = o.MuenzenDrucken;
            hfi.LogoPath = o.LogoPath;
            hfi.logo_image = LoadImage(o.LogoPath);
            hfi.logo_berater = LoadImage(o.BeraterBildPfad);
            hfi.deckblatt_titel_bg_color = XColorConverter.ConvertColor(o.DruckUeberschriftHintergrund);
            hfi.deckblatt_titel_fg_color = XColors.White;
            hfi.TextColorFooter = _MIRINIACustomizing.ColorTextFooter;

            hfi.deckblatt_auswertung_für = AuswertungFuer(fall, zuordnung);

            _dwrapper.CreateHeaderFooterCoverpage(hfi, isCombined, false, false, hfi.TextColorFooter);
        }

        private static string AuswertungFuer(Fall fall, Assignment zuordnung)
        {
            if (fall == null)
                return "";
            string kunde = fall.Kunde.Ergebnisse.VollerNameMitAnrede;
            if (zuordnung == Assignment.Kunde || fall.AnzahlPersonen < 2)
                return kunde;
            string partner = fall.Partner.Ergebnisse.VollerNameMitAnrede;
            if (zuordnung == Assignment.Partner)
                return partner;
            return kunde + "\n" + partner;
        }

        /// <summary>An image file of the settings; without one an empty image (no bitmap).</summary>
        private static FpImage LoadImage(string path)
        {
            if (string.IsNullOrEmpty(path) || !File.Exists(path))
                return new FpImage();
            return new FpImage(new Uri(Path.GetFullPath(path)));
        }
    }
}
