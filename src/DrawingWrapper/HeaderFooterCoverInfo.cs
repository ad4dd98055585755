/*
 * Carries the layout settings for a printed report: advisor contact details, header and footer
 * texts, page margins, cover page and table-of-contents flags, logos, cover texts and colors,
 * print mode and score values. Each constructor runs set_defaults. Only the Fusszeile/Kopfzeile
 * constructor assigns margins after set_defaults, so only there do passed-in distances replace the
 * defaults.
 */
using System.Collections.Generic;
using DrawingWrapper.FromPDFGenerator;
using DrawingWrapper;
using PdfSharp.Drawing;
using DrawingWrapper.FromPDFGenerator.FinanzSelbstCheck;

namespace DrawingWrapper
{
    public sealed class HeaderFooterCoverInfo
    {
        public string VermittlerName;
        public string VermittlerFirma;
        public string VermittlerTel;
        public string VermittlerEMail;
        public string VermittlerPLZ;
        public string VermittlerOrt;
        public string VermittlerStrasse;

        public bool UseBlueTheme;
        public string TextFooter;
        public string TextHeader;

        /// <summary>
        /// Margin values; they stay 0 until set_defaults runs, which every constructor does.
        /// </summary>
        public double distance_left, distance_left_querformat, distance_right, distance_top, distance_buttom;

        public bool HasInhaltsverzeichnis { get; set; }
        public bool FooterOnFirstPage;
        public bool HeaderOnFirstPage;
        public bool HasCoverPage;
        public string LogoPath;

        public bool no_demo_string;

        public FpImage logo_berater;
        public bool print_logo_DIN77230;
        public bool is_finanzanalyse_DIN77230;
        public string DefinoZertifikatsnummer;

        public string logo_resourcename;
        public bool draw_logo, draw_logo_deckblatt, draw_beraterbild;
        public bool muenzen_drucken;
        public string deckblatt_titel;
        public XColor deckblatt_titel_bg_color, deckblatt_titel_fg_color;
        public string deckblatt_auswertung_für, deckblatt_erstellt_von, deckblatt_telefon, deckblatt_telefax, deckblatt_email;
        public FpImage logo_image { get; set; }
        public FpImage logo_image_footer { get; set; }

        public FpImage logo_DIN77230_Spezialist { get; set; }
        public FpImage logo_DIN77230_Software{ get; set; }

        public ePrintMode PrintMode { get; set; }
        public int finanzcheck_score { get; set; }
        public double finanzcheck_score_absicherung { get; set; }
        public double finanzcheck_score_vorsorge { get; set; }
        public double finanzcheck_score_vermoegen { get; set; }

        public int score_absicherung { get; set; }
        public int score_vorsorge { get; set; }
        public int score_vermoegen { get; set; }

        /// <summary>
        /// True for every print mode other than Standard and ESG, so any mode added to ePrintMode
        /// also counts here.
        /// </summary>
        public bool IsMIRINIALikePrint()
        {
            return PrintMode != ePrintMode.Standard && PrintMode != ePrintMode.ESG;
        }
        public bool IsESGDruck()
        {
            return PrintMode == ePrintMode.ESG;
        }

        public string logo_filename { get; set; }
        public string deckblatt_internet { get; set; }

        public List<string> Qualifikationen { get; set; }
        public bool PrintQualifications { get; set; }
        /// <summary>
        /// Page numbers are printed unless this is cleared; the other bool fields start false.
        /// </summary>
        public bool seitenzahlen_drucken = true;
        public bool DeckblattUeberschriftHintergrundDrucken { get; set; }
        public bool demo_overlay;
        public bool force_no_demo_overlay;
        public bool DisableHeaderFooterButCopyright;
        /// <summary>
        /// Footer text is gray and AVVFooter empty unless changed after construction.
        /// </summary>
        public XColor TextColorFooter = XColors.Gray;
        public string AVVFooter = "";
        /// <summary>
        /// This and the next two constructors leave FooterOnFirstPage and HeaderOnFirstPage false;
        /// only the Fusszeile/Kopfzeile constructor derives them from the cover-page flag.
        /// </summary>
        public HeaderFooterCoverInfo()
        {
            set_defaults();
            HasCoverPage = false;
            HasInhaltsverzeichnis = false;
            deckblatt_titel = "";
        }

        /// <summary>
        /// HasInhaltsverzeichnis keeps its default false here, and deckblatt_titel takes the
        /// argument even when it is null.
        /// </summary>
        public HeaderFooterCoverInfo(bool has_coverpage_, string deckblatttitel_)
        {
            HasCoverPage = has_coverpage_;
            deckblatt_titel = deckblatttitel_;
            set_defaults();
        }

        public HeaderFooterCoverInfo(bool has_coverpage_, bool has_inhaltsverzeichnis_, string deckblatttitel_)
        {
            HasCoverPage = has_coverpage_;
            HasInhaltsverzeichnis = has_inhaltsverzeichnis_;
            deckblatt_titel = deckblatttitel_;
            set_defaults();
        }
        /// <summary>
        /// Header and footer go on the first page exactly when there is no cover page:
        /// has_coverpage false sets both flags true. The two margin parameters, 1.6 each by
        /// default, replace the set_defaults values for top and bottom, while left and right keep
        /// their defaults.
        /// </summary>
        public HeaderFooterCoverInfo(string Fusszeile, string Kopfzeile, bool has_coverpage, double distance_top_ = 1.6, double distance_bottom_ = 1.6)
        {
            set_defaults();
            TextFooter = Fusszeile;
            TextHeader = Kopfzeile;

            FooterOnFirstPage = false;
            HeaderOnFirstPage = false;
            HasCoverPage = true;
            LogoPath = null;

            distance_top = distance_top_;
            distance_buttom = distance_bottom_;

            HasCoverPage = has_coverpage;
            HeaderOnFirstPage = !has_coverpage;
            FooterOnFirstPage = !has_coverpage;
        }

        /// <summary>
        /// Only the five margins are set, so constructors can call this before or after assigning
        /// other fields; margins assigned before it would be overwritten.
        /// </summary>
        private void set_defaults()
        {
            distance_right = 1.6;
            distance_left = 2.2;
            distance_left_querformat = 1.6;
            distance_top = 1.0;
            distance_buttom = 1.4;
        }
    }
}
