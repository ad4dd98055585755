/*
 * Web-service copies of the survivor-pension results from Finanzplaner.Rechner. Each class repeats
 * the core type's public fields and has a fromFinanzplanerKern method that fills an instance from
 * a core object. HinterbliebenenRenteErgebnisse is the root: its fill copies numbers, flags and
 * strings directly and hands nested objects and list entries to the fromFinanzplanerKern of
 * RentenErgebnisseDetails, HinterbliebenenRenteErgebnisJahr, HinterbliebenenRenteAnhebungData and
 * the other mirror types. Constructors create the nested objects and lists that the fill methods
 * populate, and each fill re-creates any it finds null. Every list is cleared and rebuilt on each
 * call, so an instance can be refilled from a newer core result without keeping old rows.
 */
using Finanzplaner;

using System;
using System.Collections.Generic;
using Webservice.Mittel;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// With [Serializable], .NET serializers that honour the attribute include instances of this
    /// class, and all of its state is held in public fields.
    /// </summary>
    [System.Serializable]
    public class HinterbliebenenRenteErgebnisse
    {
        /// <summary>
        /// Assigned by reference from the core result, not copied, so both objects share the same
        /// List instance and a change made through either one shows in both. It is also the only
        /// list the constructor does not create, so it stays null until fromFinanzplanerKern runs.
        /// </summary>
        public List<string> EnumVorgabeRente;
        public RentenErgebnisseDetails Details;
        public eVisibility ZeigeWarnungSterbeAlter;
        public string WarnungSterbeAlter;
        public string AusgabeTM;
        public int ErstesJahr;
        public int LetztesJahr;
        public double RenteVorAbschlag;
        public double RentenAbschlag;
        public double RentenAbschlagEuro;
        public double RenteNachAbschlag;
        public GuenstigerpruefungErgebnisse gpNettoHeute;
        public GuenstigerpruefungErgebnisse gpRente;
        public DateTime TodesZeitpunkt;
        public AlterErgebnis AlterPartnerZumTodesZeitpunkt;
        public AlterErgebnis AlterPartnerZumTodesZeitpunkt2;
        public double SummeNettoeinkommen;
        public double JetzigesNettoeinkommen;
        public string BeschriftungJetzigesNettoeinkommen;
        public double HinterbliebenenRente;
        public double HinterbliebenenRenteNachAnrechnung;
        public string HinterbliebenenRenteTyp;
        public double HalbWaisenRenten;
        public double Einkommennsanrechnung;
        public eVisibility ZeigeEinkommennsanrechnung;
        public double KVdR;
        public double Steuern;
        public double RenteNachSteuernKVdR;
        public double ErforderlichesVerrentungskapital;
        public double ErforderlicheTodesfallSumme;
        public double vorhandeneTodesfallleistungen;
        public double RentenausTodesfallleistungen;
        public string RentenausTodesfallleistungenTTT;

        public string BeschriftungBerechnung;
        public eVisibility ZeigeMonatswerte;
        public eVisibility ZeigeJahreswerte;
        public eVisibility ZeigeHalbWaisenRente;
        public eVisibility ZeigeBerechnung;
        public eVisibility ZeigeHinweis;
        public eVisibility ZeigeHinweisEhedauer;
        public DateTime BerechnungBis;
        /// <summary>
        /// A single row filled from f.JahreSumme and kept apart from the Monatswerte and
        /// Jahreswerte lists. Nothing in this class adds up those lists to produce it.
        /// </summary>
        public HinterbliebenenRenteErgebnisJahr JahreSumme;
        /// <summary>
        /// Monthly and yearly rows use the same row type, and each list is rebuilt from the core
        /// list of the same name.
        /// </summary>
        public List<HinterbliebenenRenteErgebnisJahr> Monatswerte;
        public List<HinterbliebenenRenteErgebnisJahr> Jahreswerte;
        public eVisibility ZeigeHinterbliebenenRenteErgebnisEingabe;
        public string BeschriftungAlterBeiTod;
        public string BeschriftungAlterBeiTodPartner;
        public string HinweisRente;
        public string HinweisRenteHTML;
        public string HinweisRenteTTT;
        public string HinweisEheDauer;
        public string Hinweis1;
        public string Hinweis2;
        public string Hinweis3;
        public string Hinweis4;
        public string Hinweis5;
        public string Hinweis6;
        public string Hinweis7;
        public string Hinweis8;
        public string Hinweis9;
        public string Hinweis9HTML;
        public string TabelleUeberschrift;
        public string TabelleSpalte1Ueberschrift;
        public string TabelleSpalte2Ueberschrift;
        public string TabelleSpalte3Ueberschrift;
        public string TabelleSpalte4Ueberschrift;
        public string HinweisNeu;
        public string HinweisAltesRecht;
        public string HinweisAltesRecht2;
        public string HinweisAltesRecht3;
        public string HinweisKleineWR;
        public string HinweisKleineWR2;
        public string HinweisKleineWR3;
        public string HinweisKleineWR4;
        public string HinweisKleineWR5;
        public string HinweisGrosseWR;
        public string HinweisGrosseWR2;
        public string HinweisGrosseWR3;
        public string HinweisGrosseWR4;
        public string HinweisGrosseWR5;
        public List<HinterbliebenenRenteAnhebungData> TabellenDaten;
        public string HinweisHalbwaisenRente;
        /// <summary>
        /// Creates the nested objects and lists up front so that fromFinanzplanerKern can fill them
        /// directly. EnumVorgabeRente and all strings start as null and all numbers start at zero
        /// until a fill.
        /// </summary>
        public HinterbliebenenRenteErgebnisse()
        {
            // The qualified name resolves to the Webservice.Ergebnisse type, not to the core type
            // of the same name in Finanzplaner.Rechner.
            this.Details = new Ergebnisse.RentenErgebnisseDetails();
            gpNettoHeute = new GuenstigerpruefungErgebnisse();
            gpRente = new GuenstigerpruefungErgebnisse();
            AlterPartnerZumTodesZeitpunkt = new AlterErgebnis();
            AlterPartnerZumTodesZeitpunkt2 = new AlterErgebnis();
            JahreSumme = new HinterbliebenenRenteErgebnisJahr();
            Monatswerte = new List<HinterbliebenenRenteErgebnisJahr>();
            Jahreswerte = new List<HinterbliebenenRenteErgebnisJahr>();

            TabellenDaten = new List<HinterbliebenenRenteAnhebungData>();
        }

        /// <summary>
        /// Copies a core result into this instance field by field. f must not be null, because it
        /// is read without a check. f.Details is also read directly by
        /// RentenErgebnisseDetails.fromFinanzplanerKern, and a null f.Monatswerte, f.Jahreswerte or
        /// f.TabellenDaten makes its foreach throw NullReferenceException. Strings are shared with
        /// the core object, which is harmless because strings are immutable.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.HinterbliebenenRenteErgebnisse f)
        {
            this.EnumVorgabeRente = f.EnumVorgabeRente;

            // Re-creates Details if it was set to null after construction, so the fill below
            // always has a target.
            if (this.Details == null)
            {
                this.Details = new RentenErgebnisseDetails();
            }

            // Details is filled in place rather than replaced, so any reference already held to
            // this Details object sees the new values.
            this.Details.fromFinanzplanerKern(f.Details);

            this.ZeigeWarnungSterbeAlter = f.ZeigeWarnungSterbeAlter;
            this.WarnungSterbeAlter = f.WarnungSterbeAlter;
            this.AusgabeTM = f.AusgabeTM;
            this.ErstesJahr = f.ErstesJahr;
            this.LetztesJahr = f.LetztesJahr;
            this.RenteVorAbschlag = f.RenteVorAbschlag;
            this.RentenAbschlag = f.RentenAbschlag;
            this.RentenAbschlagEuro = f.RentenAbschlagEuro;
            this.RenteNachAbschlag = f.RenteNachAbschlag;
            // Each nested object uses the same null-guard-then-fill pattern. The two
            // Guenstigerpruefung results go into separate instances.
            if (gpNettoHeute == null)
            {
                gpNettoHeute = new GuenstigerpruefungErgebnisse();
            }
            gpNettoHeute.fromFinanzplanerKern(f.gpNettoHeute);
            if (gpRente == null)
            {
                gpRente = new GuenstigerpruefungErgebnisse();
            }
            gpRente.fromFinanzplanerKern(f.gpRente);
            this.TodesZeitpunkt = f.TodesZeitpunkt;
            if (this.AlterPartnerZumTodesZeitpunkt == null)
            {
                this.AlterPartnerZumTodesZeitpunkt = new AlterErgebnis();
            }
            this.AlterPartnerZumTodesZeitpunkt.fromFinanzplanerKern(f.AlterPartnerZumTodesZeitpunkt);
            if (this.AlterPartnerZumTodesZeitpunkt2 == null)
            {
                this.AlterPartnerZumTodesZeitpunkt2 = new AlterErgebnis();
            }
            this.AlterPartnerZumTodesZeitpunkt2.fromFinanzplanerKern(f.AlterPartnerZumTodesZeitpunkt2);
            this.SummeNettoeinkommen = f.SummeNettoeinkommen;
            this.JetzigesNettoeinkommen = f.JetzigesNettoeinkommen;
            this.BeschriftungJetzigesNettoeinkommen = f.BeschriftungJetzigesNettoeinkommen;
            // Both survivor-pension amounts are copied exactly as the core computed them. Nothing
            // here derives one from the other or from Einkommennsanrechnung.
            this.HinterbliebenenRente = f.HinterbliebenenRente;
            this.HinterbliebenenRenteNachAnrechnung = f.HinterbliebenenRenteNachAnrechnung;
            this.HinterbliebenenRenteTyp = f.HinterbliebenenRenteTyp;
            this.HalbWaisenRenten = f.HalbWaisenRenten;
            this.Einkommennsanrechnung = f.Einkommennsanrechnung;
            this.ZeigeEinkommennsanrechnung = f.ZeigeEinkommennsanrechnung;
            this.KVdR = f.KVdR;
            this.Steuern = f.Steuern;
            this.RenteNachSteuernKVdR = f.RenteNachSteuernKVdR;
            // Required capital, required death benefit and the existing payouts are copied
            // unchanged, and this class computes no gap from them.
            this.ErforderlichesVerrentungskapital = f.ErforderlichesVerrentungskapital;
            this.ErforderlicheTodesfallSumme = f.ErforderlicheTodesfallSumme;
            this.vorhandeneTodesfallleistungen = f.vorhandeneTodesfallleistungen;
            this.RentenausTodesfallleistungen = f.RentenausTodesfallleistungen;
            this.RentenausTodesfallleistungenTTT = f.RentenausTodesfallleistungenTTT;

            this.BeschriftungBerechnung = f.BeschriftungBerechnung;
            this.ZeigeMonatswerte = f.ZeigeMonatswerte;
            this.ZeigeJahreswerte = f.ZeigeJahreswerte;
            this.ZeigeHalbWaisenRente = f.ZeigeHalbWaisenRente;
            this.ZeigeBerechnung = f.ZeigeBerechnung;
            this.ZeigeHinweis = f.ZeigeHinweis;
            this.ZeigeHinweisEhedauer = f.ZeigeHinweisEhedauer;

            if (this.JahreSumme == null)
            {
                this.JahreSumme = new HinterbliebenenRenteErgebnisJahr();
            }

            // JahreSumme is filled in place, the same way as Details.
            this.JahreSumme.fromFinanzplanerKern(f.JahreSumme);

            if (this.Monatswerte == null)
            {
                this.Monatswerte = new List<HinterbliebenenRenteErgebnisJahr>();
            }

            // Clearing first means repeated fills do not pile up rows. Filling twice from a core
            // result with 3 monthly rows leaves 3 entries, not 6.
            this.Monatswerte.Clear();

            // Each core row becomes a new HinterbliebenenRenteErgebnisJahr, so these rows share no
            // row objects with the core. Their order follows the core list.
            foreach (Finanzplaner.Rechner.HinterbliebenenRenteErgebnisJahr listennode in f.Monatswerte)
            {
                HinterbliebenenRenteErgebnisJahr einErgebnis = new HinterbliebenenRenteErgebnisJahr();

                einErgebnis.fromFinanzplanerKern(listennode);

                this.Monatswerte.Add(einErgebnis);
            }

            if (this.Jahreswerte == null)
            {
                this.Jahreswerte = new List<HinterbliebenenRenteErgebnisJahr>();
            }

            // Jahreswerte is rebuilt the same way but independently of Monatswerte, and nothing
            // here requires the two lists to have the same length.
            this.Jahreswerte.Clear();

            foreach (Finanzplaner.Rechner.HinterbliebenenRenteErgebnisJahr listennode in f.Jahreswerte)
            {
                HinterbliebenenRenteErgebnisJahr einErgebnis = new HinterbliebenenRenteErgebnisJahr();

                einErgebnis.fromFinanzplanerKern(listennode);

                this.Jahreswerte.Add(einErgebnis);
            }

            this.ZeigeHinterbliebenenRenteErgebnisEingabe = f.ZeigeHinterbliebenenRenteErgebnisEingabe;
            this.BeschriftungAlterBeiTod = f.BeschriftungAlterBeiTod;
            this.BeschriftungAlterBeiTodPartner = f.BeschriftungAlterBeiTodPartner;
            this.HinweisRente = f.HinweisRente;
            this.HinweisRenteHTML = f.HinweisRenteHTML;
            this.HinweisRenteTTT = f.HinweisRenteTTT;
            this.HinweisEheDauer = f.HinweisEheDauer;
            this.Hinweis1 = f.Hinweis1;
            this.Hinweis2 = f.Hinweis2;
            this.Hinweis3 = f.Hinweis3;
            this.Hinweis4 = f.Hinweis4;
            this.Hinweis5 = f.Hinweis5;
            this.Hinweis6 = f.Hinweis6;
            this.Hinweis7 = f.Hinweis7;
            this.Hinweis8 = f.Hinweis8;
            this.Hinweis9 = f.Hinweis9;
            this.Hinweis9HTML = f.Hinweis9HTML;
            this.TabelleUeberschrift = f.TabelleUeberschrift;
            this.TabelleSpalte1Ueberschrift = f.TabelleSpalte1Ueberschrift;
            this.TabelleSpalte2Ueberschrift = f.TabelleSpalte2Ueberschrift;
            this.TabelleSpalte3Ueberschrift = f.TabelleSpalte3Ueberschrift;
            this.TabelleSpalte4Ueberschrift = f.TabelleSpalte4Ueberschrift;
            this.HinweisNeu = f.HinweisNeu;
            this.HinweisAltesRecht = f.HinweisAltesRecht;
            this.HinweisAltesRecht2 = f.HinweisAltesRecht2;
            this.HinweisAltesRecht3 = f.HinweisAltesRecht3;
            this.HinweisKleineWR = f.HinweisKleineWR;
            this.HinweisKleineWR2 = f.HinweisKleineWR2;
            this.HinweisKleineWR3 = f.HinweisKleineWR3;
            this.HinweisKleineWR4 = f.HinweisKleineWR4;
            this.HinweisKleineWR5 = f.HinweisKleineWR5;

            this.HinweisGrosseWR = f.HinweisGrosseWR;
            this.HinweisGrosseWR2 = f.HinweisGrosseWR2;
            this.HinweisGrosseWR3 = f.HinweisGrosseWR3;
            this.HinweisGrosseWR4 = f.HinweisGrosseWR4;
            this.HinweisGrosseWR5 = f.HinweisGrosseWR5;

            if (this.TabellenDaten == null)
            {
                this.TabellenDaten = new List<HinterbliebenenRenteAnhebungData>();
            }

            // Rebuilt like the row lists. An empty core list leaves TabellenDaten empty rather
            // than null.
            this.TabellenDaten.Clear();

            foreach (Finanzplaner.Rechner.HinterbliebenenRenteAnhebungData listennode in f.TabellenDaten)
            {
                HinterbliebenenRenteAnhebungData einErgebnis = new HinterbliebenenRenteAnhebungData();

                einErgebnis.fromFinanzplanerKern(listennode);

                this.TabellenDaten.Add(einErgebnis);
            }


            // No earlier step reads HinweisHalbwaisenRente, so its place at the end of the method
            // does not matter.
            this.HinweisHalbwaisenRente = f.HinweisHalbwaisenRente;
        }
    }



    /// <summary>
    /// Copy of the core RentenErgebnisseDetails: a set of amounts, three lists of
    /// GuenstigerpruefungZDetail entries, and their visibility values and texts.
    /// </summary>
    [System.Serializable]
    public class RentenErgebnisseDetails
    {
        public double Bedarf;
        public double Rente;
        public double RenteNachSteuern;
        public double VorhandenePrivateBU;
        public double VorhandenePrivateBUnachSteuern;
        public double WeitereEinnahmen;
        public double SummeEinnahmen;
        public double SteuernGesamt;
        public double PKVAGAnteil;
        public double Versorgungsluecke;
        public double VersorgungslueckeGUI;
        public double GesetzlicheAnsprueche;
        /// <summary>
        /// The three lists hold separately converted entries. The class does not check that their
        /// amounts add up to GesetzlicheAnsprueche or WeitereEinnahmen.
        /// </summary>
        public List<GuenstigerpruefungZDetail> GesetzlicheAnspruecheListe;
        public List<GuenstigerpruefungZDetail> WeitereEinnahmenListe;
        /// <summary>
        /// This field name is spelled with ä, while the matching text field below is spelled
        /// VorhandenePrivateVertraegeTTT. A rename or search has to cover both spellings.
        /// </summary>
        public List<GuenstigerpruefungZDetail> VorhandenePrivateVerträgeListe;
        public eVisibility ZeigeWeitereEinnahmen;
        public eVisibility ZeigePrivateAnsprueche;
        public string GesetzlicheAnspruecheTTT;
        public string WeitereEinnahmenTTT;
        public string VorhandenePrivateVertraegeTTT;

        /// <summary>
        /// Only the lists are created here. Numbers start at zero and strings at null.
        /// </summary>
        public RentenErgebnisseDetails()
        {
            this.GesetzlicheAnspruecheListe = new List<GuenstigerpruefungZDetail>();
            this.WeitereEinnahmenListe = new List<GuenstigerpruefungZDetail>();
            this.VorhandenePrivateVerträgeListe = new List<GuenstigerpruefungZDetail>();
        }

        /// <summary>
        /// Copies the amounts first, then rebuilds each of the three lists by clearing and
        /// refilling them, and finally copies the visibility values and texts. f and its three
        /// lists must be non-null, because each is read or iterated without a check.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.RentenErgebnisseDetails f)
        {
            this.Bedarf = f.Bedarf;
            this.Rente = f.Rente;
            this.RenteNachSteuern = f.RenteNachSteuern;
            this.VorhandenePrivateBU = f.VorhandenePrivateBU;
            this.VorhandenePrivateBUnachSteuern = f.VorhandenePrivateBUnachSteuern;
            this.WeitereEinnahmen = f.WeitereEinnahmen;
            this.SummeEinnahmen = f.SummeEinnahmen;
            this.SteuernGesamt = f.SteuernGesamt;
            this.PKVAGAnteil = f.PKVAGAnteil;
            this.Versorgungsluecke = f.Versorgungsluecke;
            this.VersorgungslueckeGUI = f.VersorgungslueckeGUI;
            this.GesetzlicheAnsprueche = f.GesetzlicheAnsprueche;
            if (this.GesetzlicheAnspruecheListe == null)
            {
                this.GesetzlicheAnspruecheListe = new List<GuenstigerpruefungZDetail>();
            }
            // Clearing here stops a refill from appending to entries left by an earlier call.
            this.GesetzlicheAnspruecheListe.Clear();
            // The core entries come from the Finanzplaner.InvestitionsRechner namespace, unlike
            // the Rechner types used elsewhere in this file. Each entry becomes a new
            // GuenstigerpruefungZDetail through that type's own fromFinanzplanerKern.
            foreach (Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail listennode in f.GesetzlicheAnspruecheListe)
            {
                GuenstigerpruefungZDetail einErgebnis = new GuenstigerpruefungZDetail();
                einErgebnis.fromFinanzplanerKern(listennode);
                this.GesetzlicheAnspruecheListe.Add(einErgebnis);
            }

            if (this.WeitereEinnahmenListe == null)
            {
                this.WeitereEinnahmenListe = new List<GuenstigerpruefungZDetail>();
            }
            this.WeitereEinnahmenListe.Clear();
            foreach (Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail listennode in f.WeitereEinnahmenListe)
            {
                GuenstigerpruefungZDetail einErgebnis = new GuenstigerpruefungZDetail();
                einErgebnis.fromFinanzplanerKern(listennode);
                this.WeitereEinnahmenListe.Add(einErgebnis);
            }

            if (this.VorhandenePrivateVerträgeListe == null)
            {
                this.VorhandenePrivateVerträgeListe = new List<GuenstigerpruefungZDetail>();
            }
            this.VorhandenePrivateVerträgeListe.Clear();
            foreach (Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail listennode in f.VorhandenePrivateVerträgeListe)
            {
                GuenstigerpruefungZDetail einErgebnis = new GuenstigerpruefungZDetail();
                einErgebnis.fromFinanzplanerKern(listennode);
                this.VorhandenePrivateVerträgeListe.Add(einErgebnis);
            }
            this.ZeigeWeitereEinnahmen = f.ZeigeWeitereEinnahmen;
            this.ZeigePrivateAnsprueche = f.ZeigePrivateAnsprueche;
            this.GesetzlicheAnspruecheTTT = f.GesetzlicheAnspruecheTTT;
            this.WeitereEinnahmenTTT = f.WeitereEinnahmenTTT;
            this.VorhandenePrivateVertraegeTTT = f.VorhandenePrivateVertraegeTTT;
        }
    }

    /// <summary>
    /// One row of the survivor-pension schedule. The same type is used for the monthly list, the
    /// yearly list and JahreSumme.
    /// </summary>
    [System.Serializable]
    public class HinterbliebenenRenteErgebnisJahr
    {
        public int Nummer;
        /// <summary>
        /// Date is a separate type from the System.DateTime used for TodesZeitpunkt, and it is
        /// filled through its own fromFinanzplanerKern.
        /// </summary>
        public Date Datum;
        public int Jahr;
        public AlterErgebnis Alter;
        public int AnzahlKinderU18;
        public double RentenAnteil;
        public string Beschreibung;
        public double Einzahlung;
        public double RentenWert;
        /// <summary>
        /// AnzahlAktiveKinder is a double while AnzahlKinderU18 is an int, and both are copied
        /// unchanged without any conversion between them.
        /// </summary>
        public double AnzahlAktiveKinder;
        public string AnrechnungsgrenzeTTT;
        public eHinterbliebenenRenteArt RentenArt;
        public double Anrechnungsgrenze;
        public double AnrechenbaresEinkommen;
        public double DiffAnrechnenbaresEinkommen;
        public double KuerzungAnrechnung;
        public double Nettoeinkommen;
        public double HinterbliebenenRenteVorAnrechnung;
        public double HinterbliebenenRente;
        public double Halbwaisenrente;
        public double Bedarf;
        public double Zinsen;
        public double Kapital;

        /// <summary>
        /// Datum and Alter are created up front because fromFinanzplanerKern fills them in place
        /// instead of replacing them.
        /// </summary>
        public HinterbliebenenRenteErgebnisJahr()
        {
            this.Datum = new Date();
            this.Alter = new AlterErgebnis();
        }

        /// <summary>
        /// Copies one core row. Datum and Alter are filled through their own fromFinanzplanerKern,
        /// and every other field is assigned directly. f must be non-null, and f.Datum and f.Alter
        /// are passed on without a null check.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.HinterbliebenenRenteErgebnisJahr f)
        {
            this.Nummer = f.Nummer;
            if (this.Datum == null)
            {
                this.Datum = new Date();
            }
            this.Datum.fromFinanzplanerKern(f.Datum);
            this.Jahr = f.Jahr;
            if (this.Alter == null)
            {
                this.Alter = new AlterErgebnis();
            }
            this.Alter.fromFinanzplanerKern(f.Alter);
            this.AnzahlKinderU18 = f.AnzahlKinderU18;
            this.RentenAnteil = f.RentenAnteil;
            this.Beschreibung = f.Beschreibung;
            this.Einzahlung = f.Einzahlung;
            this.RentenWert = f.RentenWert;
            this.AnzahlAktiveKinder = f.AnzahlAktiveKinder;
            this.AnrechnungsgrenzeTTT = f.AnrechnungsgrenzeTTT;
            this.RentenArt = f.RentenArt;
            this.Anrechnungsgrenze = f.Anrechnungsgrenze;
            this.AnrechenbaresEinkommen = f.AnrechenbaresEinkommen;
            this.DiffAnrechnenbaresEinkommen = f.DiffAnrechnenbaresEinkommen;
            this.KuerzungAnrechnung = f.KuerzungAnrechnung;
            this.Nettoeinkommen = f.Nettoeinkommen;
            this.HinterbliebenenRenteVorAnrechnung = f.HinterbliebenenRenteVorAnrechnung;
            this.HinterbliebenenRente = f.HinterbliebenenRente;
            this.Halbwaisenrente = f.Halbwaisenrente;
            this.Bedarf = f.Bedarf;
            this.Zinsen = f.Zinsen;
            this.Kapital = f.Kapital;
        }
    }



    /// <summary>
    /// A table row with four string fields copied as they are. Nothing is parsed or converted to
    /// numbers, so the values keep whatever text form the core produced.
    /// </summary>
    [System.Serializable]
    public class HinterbliebenenRenteAnhebungData
    {
        public string Todesjahr;
        public string AnhebungMonate;
        public string Jahr;
        public string Monat;

        public HinterbliebenenRenteAnhebungData()
        {
        }

        /// <summary>
        /// f must be non-null. The four strings are shared with the core object, and since strings
        /// are immutable, later reassignments on the core side do not change them here.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.HinterbliebenenRenteAnhebungData f)
        {
            this.Todesjahr = f.Todesjahr;
            this.AnhebungMonate = f.AnhebungMonate;
            this.Jahr = f.Jahr;
            this.Monat = f.Monat;
        }
    }

}
