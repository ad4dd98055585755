/*
 * Holds one year's figures of a tax comparison as a flat set of stored properties, and derives
 * from them the display hints a view reads. Almost every value is a plain double, int, bool or
 * string whose setter only stores it. Nothing here calculates tax, and these setters raise no
 * change notice of their own. Each computed visibility property is worked out again on every read
 * from the value it checks, so it follows that value without being stored. DeepCopy gives a
 * separate snapshot of a filled year, and Clear returns most, but not all, values to zero so an
 * instance can be refilled.
 */
namespace Finanzplaner.InvestitionsRechner
{
    using Finanzplaner.ViewModel;
    public sealed class GuenstigerpruefungErgebnisJahr : ViewModelBaseResults
    {

        /// <summary>
        /// All fields start at their language defaults: 0 for numbers, false for the bools and null
        /// for the strings. So every computed visibility property here reads Collapsed until a
        /// value is set.
        /// </summary>
        public GuenstigerpruefungErgebnisJahr()
        {

        }

        /// <summary>
        /// No range check is made on the year; 0 is both its starting value and what Clear sets.
        /// </summary>
        private int _Jahr;
        public int Jahr
        {
            get { return _Jahr; }
            set { _Jahr = value; }
        }

        private double _Maximaler_Beitrag_fuer_neue_Basis_Rente;
        public double Maximaler_Beitrag_fuer_neue_Basis_Rente
        {
            get { return _Maximaler_Beitrag_fuer_neue_Basis_Rente; }
            set { _Maximaler_Beitrag_fuer_neue_Basis_Rente = value; }
        }

        /// <summary>
        /// Clear zeroes this sum but not the ohne_Nettoeinkuenfte variant below, so after Clear the
        /// two can disagree.
        /// </summary>
        private double _Summe_aus_allen_Einkunftsarten;
        public double Summe_aus_allen_Einkunftsarten
        {
            get { return _Summe_aus_allen_Einkunftsarten; }
            set { _Summe_aus_allen_Einkunftsarten = value; }
        }

        private double _Summe_aus_allen_Einkunftsarten_ohne_Nettoeinkuenfte;
        public double Summe_aus_allen_Einkunftsarten_ohne_Nettoeinkuenfte
        {
            get { return _Summe_aus_allen_Einkunftsarten_ohne_Nettoeinkuenfte; }
            set { _Summe_aus_allen_Einkunftsarten_ohne_Nettoeinkuenfte = value; }
        }

        /// <summary>
        /// Paired with ZeigeEinkommensersatzleistungen, which reads this value each time the view
        /// asks.
        /// </summary>
        private double _Einkommensersatzleistungen;
        public double Einkommensersatzleistungen
        {
            get { return _Einkommensersatzleistungen; }
            set { _Einkommensersatzleistungen = value; }
        }
        /// <summary>
        /// Collapsed only when the amount equals 0 exactly. Because this is a double comparison, a
        /// leftover such as 0.0000001 or any negative amount gives Visible. NaN also gives Visible,
        /// because NaN == 0 is false. The value -0.0 counts as 0 and gives Collapsed.
        /// </summary>
        public eVisibility ZeigeEinkommensersatzleistungen
        {
            get
            {
                if (Einkommensersatzleistungen == 0)
                {
                    return eVisibility.Collapsed;
                }
                return eVisibility.Visible;
            }
        }

        private double _AusserordentlicheEinkuenfte;
        public double AusserordentlicheEinkuenfte
        {
            get { return _AusserordentlicheEinkuenfte; }
            set { _AusserordentlicheEinkuenfte = value; }
        }
        /// <summary>
        /// Same exact-zero rule as ZeigeEinkommensersatzleistungen; Clear resets
        /// AusserordentlicheEinkuenfte, so a cleared row hides this line.
        /// </summary>
        public eVisibility ZeigeAusserordentlicheEinkuenfte
        {
            get
            {
                if (AusserordentlicheEinkuenfte == 0)
                {
                    return eVisibility.Collapsed;
                }
                return eVisibility.Visible;
            }
        }

        /// <summary>
        /// Also read by AussergewoehnlicheBelastungText, which scales it by the zumutbar percentage
        /// to get the amount it prints.
        /// </summary>
        private double _Gesamtbetrag_der_Einkuenfte;
        public double Gesamtbetrag_der_Einkuenfte
        {
            get { return _Gesamtbetrag_der_Einkuenfte; }
            set { _Gesamtbetrag_der_Einkuenfte = value; }
        }

        private double _SteuerplichtigeEinkuenfte;
        public double SteuerplichtigeEinkuenfte
        {
            get { return _SteuerplichtigeEinkuenfte; }
            set { _SteuerplichtigeEinkuenfte = value; }
        }

        private double _Arbeitnehmer_Pauschbetrag;
        public double Arbeitnehmer_Pauschbetrag
        {
            get { return _Arbeitnehmer_Pauschbetrag; }
            set { _Arbeitnehmer_Pauschbetrag = value; }
        }

        private double _Werbungskosten;
        public double Werbungskosten
        {
            get { return _Werbungskosten; }
            set { _Werbungskosten = value; }
        }

        private double _PauschbetragVersorgungsbezuege;
        public double PauschbetragVersorgungsbezuege
        {
            get { return _PauschbetragVersorgungsbezuege; }
            set { _PauschbetragVersorgungsbezuege = value; }
        }

        private double _AussergewoehnlicheBelastung;
        public double AussergewoehnlicheBelastung
        {
            get { return _AussergewoehnlicheBelastung; }
            set { _AussergewoehnlicheBelastung = value; }
        }

        /// <summary>
        /// Clear does not reset this amount, so a reused instance keeps showing it through
        /// PauschbetragFuerMenschenMitBehinderungenVisibility.
        /// </summary>
        private double _PauschbetragFuerMenschenMitBehinderungen;
        public double PauschbetragFuerMenschenMitBehinderungen
        {
            get { return _PauschbetragFuerMenschenMitBehinderungen; }
            set { _PauschbetragFuerMenschenMitBehinderungen = value; }
        }
        /// <summary>
        /// Written as the inverse test of the Zeige properties (!= 0 gives Visible), but with the
        /// same outcome: 0 and -0.0 give Collapsed, and any other value, NaN included, gives
        /// Visible.
        /// </summary>
        public eVisibility PauschbetragFuerMenschenMitBehinderungenVisibility
        {
            get
            {
                if (PauschbetragFuerMenschenMitBehinderungen != 0)
                {
                    return eVisibility.Visible;
                }
                return eVisibility.Collapsed;
            }
        }

        /// <summary>
        /// Held as a whole percentage, not a fraction. AussergewoehnlicheBelastungText prints it
        /// with a % sign and multiplies it by 0.01, so 6 means six percent. Clear leaves it
        /// unchanged.
        /// </summary>
        private double _AussergewoehnlicheBelastungZumutbar;
        public double AussergewoehnlicheBelastungZumutbar
        {
            get { return _AussergewoehnlicheBelastungZumutbar; }
            set { _AussergewoehnlicheBelastungZumutbar = value; }
        }

        /// <summary>
        /// Builds an HTML paragraph on each read from the current percentage and
        /// Gesamtbetrag_der_Einkuenfte. It is not cached, so later changes to either value show up.
        /// Example: Zumutbar 5 and Gesamtbetrag 40000 give "5%" and an amount of 40000 * 5 * 0.01 =
        /// 2000. Both money figures go through toEuroString.
        /// </summary>
        public string AussergewoehnlicheBelastungText
        {
            get
            {
                // The percentage is formatted with "0", so it shows no decimals, while the amount
                // uses the unrounded value: 4.6 and 10000 print as 5% beside about 460.
                return "<p>Gemäß § 33 EStG beträgt die zumutbare Belastung " + this.AussergewoehnlicheBelastungZumutbar.ToString("0") + "% des Gesamtbertrages der Einkünfte.<br />Dies sind bei einem Gesamtbetrag der Einkünfte von " + this.Gesamtbetrag_der_Einkuenfte.toEuroString() + " eine Summe vom " + ((this.Gesamtbetrag_der_Einkuenfte * this.AussergewoehnlicheBelastungZumutbar) * 0.01).toEuroString() + ".</p>";
            }
        }

        private double _Sonderausgaben_Pauschbetrag;
        public double Sonderausgaben_Pauschbetrag
        {
            get { return _Sonderausgaben_Pauschbetrag; }
            set { _Sonderausgaben_Pauschbetrag = value; }
        }

        private double _Abziehbarer_Hoechstbetrag;
        public double Abziehbarer_Hoechstbetrag
        {
            get { return _Abziehbarer_Hoechstbetrag; }
            set { _Abziehbarer_Hoechstbetrag = value; }
        }

        private double _Beitrag_Riesterrente;
        public double Beitrag_Riesterrente
        {
            get { return _Beitrag_Riesterrente; }
            set { _Beitrag_Riesterrente = value; }
        }

        private double _Zulagen_nach_Paragraph_10a_EStG;
        public double Zulagen_nach_Paragraph_10a_EStG
        {
            get { return _Zulagen_nach_Paragraph_10a_EStG; }
            set { _Zulagen_nach_Paragraph_10a_EStG = value; }
        }

        private double _bAV_AG_Zuschuss;
        public double bAV_AG_Zuschuss
        {
            get { return _bAV_AG_Zuschuss; }
            set { _bAV_AG_Zuschuss = value; }
        }

        private double _SteuerersparnisDurchZulagen;
        public double SteuerersparnisDurchZulagen
        {
            get { return _SteuerersparnisDurchZulagen; }
            set { _SteuerersparnisDurchZulagen = value; }
        }

        /// <summary>
        /// A plain flag that no property here reads; false is both its starting value and what
        /// Clear sets.
        /// </summary>
        private bool _AbzugBeiEinkommensteuer;
        public bool AbzugBeiEinkommensteuer
        {
            get { return _AbzugBeiEinkommensteuer; }
            set { _AbzugBeiEinkommensteuer = value; }
        }

        private double _Beitrag_RiesterrenteAbzugsfaehig;
        public double Beitrag_RiesterrenteAbzugsfaehig
        {
            get { return _Beitrag_RiesterrenteAbzugsfaehig; }
            set { _Beitrag_RiesterrenteAbzugsfaehig = value; }
        }

        private double _steuerlichabzugsfaeigeZinsen;
        public double steuerlichabzugsfaeigeZinsen
        {
            get { return _steuerlichabzugsfaeigeZinsen; }
            set { _steuerlichabzugsfaeigeZinsen = value; }
        }

        /// <summary>
        /// Reset by Clear; AbschreibungenVisibility hides it at exactly 0.
        /// </summary>
        private double _Abschreibungen;
        public double Abschreibungen
        {
            get { return _Abschreibungen; }
            set { _Abschreibungen = value; }
        }

        private double _Annuitaet_Darlehen;
        public double Annuitaet_Darlehen
        {
            get { return _Annuitaet_Darlehen; }
            set { _Annuitaet_Darlehen = value; }
        }

        /// <summary>
        /// Reset by Clear, so NichtUmlagefaehigeNebenkostenVisibility reads Collapsed on a cleared
        /// row.
        /// </summary>
        private double _NichtUmlagefaehigeNebenkosten;
        public double NichtUmlagefaehigeNebenkosten
        {
            get { return _NichtUmlagefaehigeNebenkosten; }
            set { _NichtUmlagefaehigeNebenkosten = value; }
        }
        /// <summary>
        /// Reads the value through this., with the same exact-zero test as the other visibility
        /// properties.
        /// </summary>
        public eVisibility NichtUmlagefaehigeNebenkostenVisibility
        {
            get
            {
                if (this.NichtUmlagefaehigeNebenkosten != 0)
                {
                    return eVisibility.Visible;
                }
                return eVisibility.Collapsed;
            }
        }

        private double _Einkommen;
        public double Einkommen
        {
            get { return _Einkommen; }
            set { _Einkommen = value; }
        }

        private double _KinderFreibetragInEuro;
        public double KinderFreibetragInEuro
        {
            get { return _KinderFreibetragInEuro; }
            set { _KinderFreibetragInEuro = value; }
        }

        private double _zu_versteuerndes_Einkommen;
        public double zu_versteuerndes_Einkommen
        {
            get { return _zu_versteuerndes_Einkommen; }
            set { _zu_versteuerndes_Einkommen = value; }
        }

        /// <summary>
        /// A flag no property here reads, and Clear does not reset it.
        /// </summary>
        private bool _RueckzahlungKindergeld;
        public bool RueckzahlungKindergeld
        {
            get { return _RueckzahlungKindergeld; }
            set { _RueckzahlungKindergeld = value; }
        }

        private double _KinderGeld;
        public double KinderGeld
        {
            get { return _KinderGeld; }
            set { _KinderGeld = value; }
        }

        private double _PKV_Zuschuss;
        public double PKV_Zuschuss
        {
            get { return _PKV_Zuschuss; }
            set { _PKV_Zuschuss = value; }
        }

        /// <summary>
        /// Null until set, and empty after Clear. ZeigeHinweisKindergeld treats both as no hint.
        /// </summary>
        private string _ErgebnisGPKindergeldText;
        public string ErgebnisGPKindergeldText
        {
            get { return _ErgebnisGPKindergeldText; }
            set { _ErgebnisGPKindergeldText = value; }
        }

        private double _AltersEntlastungsbetrag;
        public double AltersEntlastungsbetrag
        {
            get { return _AltersEntlastungsbetrag; }
            set { _AltersEntlastungsbetrag = value; }
        }

        private double _EntlastungsbetragfuerAlleinerziehende;
        public double EntlastungsbetragfuerAlleinerziehende
        {
            get { return _EntlastungsbetragfuerAlleinerziehende; }
            set { _EntlastungsbetragfuerAlleinerziehende = value; }
        }

        private double _Versorgungsfreibetrag;
        public double Versorgungsfreibetrag
        {
            get { return _Versorgungsfreibetrag; }
            set { _Versorgungsfreibetrag = value; }
        }

        /// <summary>
        /// Stored on its own beside ESt, Soli and KiSt. Nothing in this class adds those up or
        /// checks them against this total, and Clear resets the parts but not this total.
        /// </summary>
        private double _Einkommensteuer_Inkl_Soli_und_Kist;
        public double Einkommensteuer_Inkl_Soli_und_Kist
        {
            get { return _Einkommensteuer_Inkl_Soli_und_Kist; }
            set { _Einkommensteuer_Inkl_Soli_und_Kist = value; }
        }

        /// <summary>
        /// Durchschnittssteuersatz and Grenzsteuersatz are stored as given, with no range or unit
        /// check, and Clear does not reset them.
        /// </summary>
        private double _Durchschnittssteuersatz;
        public double Durchschnittssteuersatz
        {
            get { return _Durchschnittssteuersatz; }
            set { _Durchschnittssteuersatz = value; }
        }

        private double _Grenzsteuersatz;
        public double Grenzsteuersatz
        {
            get { return _Grenzsteuersatz; }
            set { _Grenzsteuersatz = value; }
        }

        private double _Abgeltungssteuer;
        public double Abgeltungssteuer
        {
            get { return _Abgeltungssteuer; }
            set { _Abgeltungssteuer = value; }
        }
        /// <summary>
        /// Checks only Abgeltungssteuer, not Abgeltungssteuerpflichtig. Clear resets neither, so a
        /// cleared row keeps the visibility it had before.
        /// </summary>
        public eVisibility AbgeltungssteuerVisibility
        {
            get
            {
                if (Abgeltungssteuer == 0)
                {
                    return eVisibility.Collapsed;
                }
                return eVisibility.Visible;
            }
        }

        private double _Abgeltungssteuerpflichtig;
        public double Abgeltungssteuerpflichtig
        {
            get { return _Abgeltungssteuerpflichtig; }
            set { _Abgeltungssteuerpflichtig = value; }
        }

        private double _Sozialversicherungsabgaben;
        public double Sozialversicherungsabgaben
        {
            get { return _Sozialversicherungsabgaben; }
            set { _Sozialversicherungsabgaben = value; }
        }

        /// <summary>
        /// The Summe and Saldo values below are separate stored numbers. None is derived from
        /// another here, so SummeNettoSaldoMonat is not computed from SummeNettoSaldoJahr. Clear
        /// leaves all of them unchanged.
        /// </summary>
        private double _SummeNettoeinnahmenJahr;
        public double SummeNettoeinnahmenJahr
        {
            get { return _SummeNettoeinnahmenJahr; }
            set { _SummeNettoeinnahmenJahr = value; }
        }

        private double _SummeNettoeinnahmenAusgabenJahr;
        public double SummeNettoeinnahmenAusgabenJahr
        {
            get { return _SummeNettoeinnahmenAusgabenJahr; }
            set { _SummeNettoeinnahmenAusgabenJahr = value; }
        }

        private double _SummeNettoeinnahmenNachDarlehen;
        public double SummeNettoeinnahmenNachDarlehen
        {
            get { return _SummeNettoeinnahmenNachDarlehen; }
            set { _SummeNettoeinnahmenNachDarlehen = value; }
        }

        private double _SummeNettoSaldoJahr;
        public double SummeNettoSaldoJahr
        {
            get { return _SummeNettoSaldoJahr; }
            set { _SummeNettoSaldoJahr = value; }
        }

        private double _SummeNettoSaldoMonat;
        public double SummeNettoSaldoMonat
        {
            get { return _SummeNettoSaldoMonat; }
            set { _SummeNettoSaldoMonat = value; }
        }

        /// <summary>
        /// A text with no visibility property of its own, and Clear leaves it as it was.
        /// </summary>
        private string _HinweisSteuerBerechnung;
        public string HinweisSteuerBerechnung
        {
            get { return _HinweisSteuerBerechnung; }
            set { _HinweisSteuerBerechnung = value; }
        }

        /// <summary>
        /// The Steuerersparnis values and their OhneSoli twins are stored independently; nothing
        /// here relates one to another or to Steuerersparnis_Soli.
        /// </summary>
        private double _Steuerersparnis_aus_Bestehenden_Vorsorgeaufwendungen;
        public double Steuerersparnis_aus_Bestehenden_Vorsorgeaufwendungen
        {
            get { return _Steuerersparnis_aus_Bestehenden_Vorsorgeaufwendungen; }
            set { _Steuerersparnis_aus_Bestehenden_Vorsorgeaufwendungen = value; }
        }

        private double _Steuerersparnis_aus_Bestehenden_VorsorgeaufwendungenOhneSoli;
        public double Steuerersparnis_aus_Bestehenden_VorsorgeaufwendungenOhneSoli
        {
            get { return _Steuerersparnis_aus_Bestehenden_VorsorgeaufwendungenOhneSoli; }
            set { _Steuerersparnis_aus_Bestehenden_VorsorgeaufwendungenOhneSoli = value; }
        }

        private double _Steuerersparnis_aus_BEG;
        public double Steuerersparnis_aus_BEG
        {
            get { return _Steuerersparnis_aus_BEG; }
            set { _Steuerersparnis_aus_BEG = value; }
        }

        private double _Steuerersparnis_aus_BEGOhneSoli;
        public double Steuerersparnis_aus_BEGOhneSoli
        {
            get { return _Steuerersparnis_aus_BEGOhneSoli; }
            set { _Steuerersparnis_aus_BEGOhneSoli = value; }
        }

        private double _Steuerersparnis_Soli;
        public double Steuerersparnis_Soli
        {
            get { return _Steuerersparnis_Soli; }
            set { _Steuerersparnis_Soli = value; }
        }

        private double _ESt;
        public double ESt
        {
            get { return _ESt; }
            set { _ESt = value; }
        }

        private double _ESt5telR;
        public double ESt5telR
        {
            get { return _ESt5telR; }
            set { _ESt5telR = value; }
        }

        /// <summary>
        /// Clear does not reset this value; DeepCopy carries it over to the copy.
        /// </summary>
        private eSteuerTabelle _SteuerTabelle;
        public eSteuerTabelle SteuerTabelle
        {
            get { return _SteuerTabelle; }
            set { _SteuerTabelle = value; }
        }

        private double _Soli;
        public double Soli
        {
            get { return _Soli; }
            set { _Soli = value; }
        }

        private double _KiSt;
        public double KiSt
        {
            get { return _KiSt; }
            set { _KiSt = value; }
        }

        private double _bAV_Anteil_Steuerlich_Anrechnungsfaehig;
        public double bAV_Anteil_Steuerlich_Anrechnungsfaehig
        {
            get { return _bAV_Anteil_Steuerlich_Anrechnungsfaehig; }
            set { _bAV_Anteil_Steuerlich_Anrechnungsfaehig = value; }
        }
        /// <summary>
        /// Collapsed at exactly 0; Clear resets the amount, so a cleared row hides it.
        /// </summary>
        public eVisibility ZeigeEntlastungsbetragfuerAlleinerziehende
        {
            get
            {
                if (EntlastungsbetragfuerAlleinerziehende == 0)
                {
                    return eVisibility.Collapsed;
                }
                return eVisibility.Visible;
            }
        }
        public eVisibility ZeigePauschbetragVersorgungsbezuege
        {
            get
            {
                if (PauschbetragVersorgungsbezuege == 0)
                {
                    return eVisibility.Collapsed;
                }
                return eVisibility.Visible;
            }
        }
        /// <summary>
        /// Same exact-zero test; Clear resets bAV_Anteil_Steuerlich_Anrechnungsfaehig, so this
        /// reads Collapsed afterwards.
        /// </summary>
        public eVisibility ZeigebAV_Anteil_Steuerlich_Anrechnungsfaehig
        {
            get
            {
                if (bAV_Anteil_Steuerlich_Anrechnungsfaehig == 0)
                {
                    return eVisibility.Collapsed;
                }
                return eVisibility.Visible;
            }
        }
        public eVisibility ZeigeVersorgungsfreibetrag
        {
            get
            {
                if (Versorgungsfreibetrag == 0)
                {
                    return eVisibility.Collapsed;
                }
                return eVisibility.Visible;
            }
        }
        /// <summary>
        /// Clear resets neither AltersEntlastungsbetrag nor Versorgungsfreibetrag. So this property
        /// and ZeigeVersorgungsfreibetrag stay Visible after Clear if their amounts were nonzero.
        /// </summary>
        public eVisibility ZeigeAltersentlastungsbetrag
        {
            get
            {
                if (AltersEntlastungsbetrag == 0)
                {
                    return eVisibility.Collapsed;
                }
                return eVisibility.Visible;
            }
        }

        /// <summary>
        /// Visible for any nonzero amount, a negative one included.
        /// </summary>
        public eVisibility Arbeitnehmer_PauschbetragVisibility
        {
            get
            {
                if (Arbeitnehmer_Pauschbetrag != 0)
                {
                    return eVisibility.Visible;
                }
                return eVisibility.Collapsed;
            }
        }

        public eVisibility WerbungskostenVisibility
        {
            get
            {
                if (Werbungskosten != 0)
                {
                    return eVisibility.Visible;
                }
                return eVisibility.Collapsed;
            }
        }


        public eVisibility AussergewoehnlicheBelastungVisibility
        {
            get
            {
                if (AussergewoehnlicheBelastung != 0)
                {
                    return eVisibility.Visible;
                }
                return eVisibility.Collapsed;
            }
        }

        /// <summary>
        /// Clear resets Sonderausgaben_Pauschbetrag, so this becomes Collapsed.
        /// </summary>
        public eVisibility ZeigeSonderausgabenPauschbetrag
        {
            get
            {
                if (Sonderausgaben_Pauschbetrag != 0)
                {
                    return eVisibility.Visible;
                }
                return eVisibility.Collapsed;
            }
        }

        /// <summary>
        /// Unlike the other visibility properties, this one is stored, not derived. It changes only
        /// when set directly; Beitrag_Riesterrente and Clear do not affect it.
        /// </summary>
        private eVisibility _ZeigeGPRiester;
        public eVisibility ZeigeGPRiester
        {
            get { return _ZeigeGPRiester; }
            set { _ZeigeGPRiester = value; }
        }

        /// <summary>
        /// Depends only on the deductible amount, not on Beitrag_Riesterrente or ZeigeGPRiester, so
        /// it can be Visible while ZeigeGPRiester says otherwise.
        /// </summary>
        public eVisibility Beitrag_RiesterrenteAbzugsfaehigVisibility
        {
            get
            {
                if (Beitrag_RiesterrenteAbzugsfaehig != 0)
                {
                    return eVisibility.Visible;
                }
                return eVisibility.Collapsed;
            }
        }

        public eVisibility steuerlichabzugsfaeigeZinsenVisibility
        {
            get
            {
                if (steuerlichabzugsfaeigeZinsen != 0)
                {
                    return eVisibility.Visible;
                }
                return eVisibility.Collapsed;
            }
        }

        public eVisibility AbschreibungenVisibility
        {
            get
            {
                if (this.Abschreibungen != 0)
                {
                    return eVisibility.Visible;
                }
                return eVisibility.Collapsed;
            }
        }

        public eVisibility ZeigeKinderFreibetragInEuro
        {
            get
            {
                if (this.KinderFreibetragInEuro != 0)
                {
                    return eVisibility.Visible;
                }
                return eVisibility.Collapsed;
            }
        }

        /// <summary>
        /// Tests the string, not a number. Null and empty give Collapsed, but a string of spaces
        /// gives Visible.
        /// </summary>
        public eVisibility ZeigeHinweisKindergeld
        {
            get
            {
                if (string.IsNullOrEmpty(this.ErgebnisGPKindergeldText))
                {
                    return eVisibility.Collapsed;
                }
                return eVisibility.Visible;
            }
        }

        /// <summary>
        /// Clear does not reset PKV_Zuschuss or KinderGeld, so this and KinderGeldVisibility keep
        /// their last result after Clear.
        /// </summary>
        public eVisibility PKV_ZuschussVisibility
        {
            get
            {
                if (PKV_Zuschuss == 0)
                {
                    return eVisibility.Collapsed;
                }
                return eVisibility.Visible;
            }
        }

        public eVisibility KinderGeldVisibility
        {
            get
            {
                if (KinderGeld != 0)
                {
                    return eVisibility.Visible;
                }
                return eVisibility.Collapsed;
            }
        }

        /// <summary>
        /// MemberwiseClone copies every field, including those of the base class, one to one. The
        /// fields declared here are numbers, bools, enum-like values and strings. Strings cannot be
        /// changed in place, so setting a property on the copy leaves the original as it was.
        /// </summary>
        public GuenstigerpruefungErgebnisJahr DeepCopy()
        {
            return (GuenstigerpruefungErgebnisJahr)this.MemberwiseClone();
        }

        /// <summary>
        /// Resets only the properties listed here. Among the ones left unchanged are the tax totals
        /// and rates, Abgeltungssteuer, PKV_Zuschuss, KinderGeld, RueckzahlungKindergeld,
        /// AltersEntlastungsbetrag, Versorgungsfreibetrag, the Steuerersparnis values, the Summe
        /// and Saldo values, SteuerTabelle, ZeigeGPRiester and HinweisSteuerBerechnung. A refilled
        /// instance therefore keeps these until they are set again.
        /// </summary>
        public void Clear()
        {
            Jahr = 0;
            Summe_aus_allen_Einkunftsarten = 0;
            Gesamtbetrag_der_Einkuenfte = 0;
            SteuerplichtigeEinkuenfte = 0;
            Arbeitnehmer_Pauschbetrag = 0;
            Werbungskosten = 0;
            Abschreibungen = 0;
            NichtUmlagefaehigeNebenkosten = 0;
            AussergewoehnlicheBelastung = 0;
            Sonderausgaben_Pauschbetrag = 0;
            Abziehbarer_Hoechstbetrag = 0;
            Beitrag_Riesterrente = 0;
            Zulagen_nach_Paragraph_10a_EStG = 0;
            bAV_AG_Zuschuss = 0;
            SteuerersparnisDurchZulagen = 0;
            AbzugBeiEinkommensteuer = false;
            Beitrag_RiesterrenteAbzugsfaehig = 0;
            Einkommen = 0;
            zu_versteuerndes_Einkommen = 0;
            ESt = 0;
            KiSt = 0;
            Soli = 0;
            KinderFreibetragInEuro = 0;
            // Set to empty rather than null; ZeigeHinweisKindergeld collapses on either.
            ErgebnisGPKindergeldText = string.Empty;
            Maximaler_Beitrag_fuer_neue_Basis_Rente = 0;
            bAV_Anteil_Steuerlich_Anrechnungsfaehig = 0;
            EntlastungsbetragfuerAlleinerziehende = 0;
            AusserordentlicheEinkuenfte = 0;
            Einkommensersatzleistungen = 0;
            PauschbetragVersorgungsbezuege = 0;
        }
    }
}
