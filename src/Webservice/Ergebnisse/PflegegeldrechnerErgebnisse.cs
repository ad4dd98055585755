/*
 * Data-transfer classes that copy calculator results from the Finanzplaner core types into
 * matching types in this namespace, each marked Serializable so the webservice can return them.
 * Each class has a constructor that creates its nested result objects and a fromFinanzplanerKern
 * method that copies every field from its core counterpart. Nested objects are not copied in one
 * step: the outer method creates the nested object again if it is null, then calls that object's
 * own fromFinanzplanerKern. Lists are cleared and rebuilt with new mirror entries, so calling
 * fromFinanzplanerKern again replaces earlier results instead of adding to them.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization.Json;
using System.ServiceModel;
using Webservice.Ergebnisse;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// Balance-sheet result for three views, Kunde, Partner and Beide, each a
    /// VermoegensbilanzDetails, plus two note strings and a visibility flag for the second note.
    /// </summary>
    [Serializable()]
    public class VermoegensbilanzErgebnisse
    {
        public VermoegensbilanzDetails Kunde;
        public VermoegensbilanzDetails Partner;
        public VermoegensbilanzDetails Beide;

        public string Hinweis;
        public string Hinweis2;
        public eVisibility ZeigeHinweis2;

        /// <summary>
        /// Creates all three detail objects up front, so a caller can read Kunde, Partner and Beide
        /// before any copy without checking for null.
        /// </summary>
        public VermoegensbilanzErgebnisse()
        {
            Kunde = new VermoegensbilanzDetails();
            Partner = new VermoegensbilanzDetails();
            Beide = new VermoegensbilanzDetails();
        }

        /// <summary>
        /// Copies the core result into this object. The core object f and its Kunde, Partner and
        /// Beide parts must not be null: f.Kunde on a null f throws, and a null part reaches
        /// VermoegensbilanzDetails.fromFinanzplanerKern, which reads its fields and throws there.
        /// The null checks cover only fields on this side that were set to null after construction,
        /// since they are public.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.VermoegensbilanzErgebnisse f)
        {
            if (Kunde == null) Kunde = new VermoegensbilanzDetails();
            Kunde.fromFinanzplanerKern(f.Kunde);
            if (Partner == null) Partner = new VermoegensbilanzDetails();
            Partner.fromFinanzplanerKern(f.Partner);
            if (Beide == null) Beide = new VermoegensbilanzDetails();
            Beide.fromFinanzplanerKern(f.Beide);
            // The note strings and the visibility flag are plain assignments, so null values in
            // the core object stay null here.
            Hinweis = f.Hinweis;
            Hinweis2 = f.Hinweis2;
            ZeigeHinweis2 = f.ZeigeHinweis2;
        }
    }

    /// <summary>
    /// Figures for one balance-sheet view. The gross, liabilities and net amounts are copied from
    /// the core object as they are. Nothing here computes or checks them against each other.
    /// </summary>
    [Serializable()]
    public class VermoegensbilanzDetails
    {
        /// <summary>
        /// These two members use the core PrivatBilanzEintrag type directly. Unlike the other
        /// nested members in this file, they have no mirror class and are assigned rather than
        /// filled through a fromFinanzplanerKern call.
        /// </summary>
        public Finanzplaner.Rechner.PrivatBilanzEintrag NichtBilanzierbareVermoegenswerte;
        public Finanzplaner.Rechner.PrivatBilanzEintrag NichtBilanzierbareDarlehen;
        public double BruttoVermoegen;
        public double SummeDerVerbindlichkeiten;
        public double Nettovermoegen;
        public eVisibility ZeigeNichtBilanzierbarePositionen;

        /// <summary>
        /// The constructor does nothing, so both PrivatBilanzEintrag fields stay null and the
        /// numbers stay 0 until fromFinanzplanerKern runs.
        /// </summary>
        public VermoegensbilanzDetails() { }

        /// <summary>
        /// Copies all six fields one to one with no conversion or rounding. The argument must not
        /// be null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.VermoegensbilanzDetails f)
        {
            NichtBilanzierbareVermoegenswerte = f.NichtBilanzierbareVermoegenswerte;
            NichtBilanzierbareDarlehen = f.NichtBilanzierbareDarlehen;
            BruttoVermoegen = f.BruttoVermoegen;
            SummeDerVerbindlichkeiten = f.SummeDerVerbindlichkeiten;
            Nettovermoegen = f.Nettovermoegen;
            ZeigeNichtBilanzierbarePositionen = f.ZeigeNichtBilanzierbarePositionen;
        }
    }

    /// <summary>
    /// Care-cost calculator result. It holds visibility flags, pension amounts, ten detail blocks,
    /// totals with their durations, and the display texts and hints.
    /// </summary>
    [Serializable()]
    public class PflegegeldrechnerErgebnis
    {
        public eVisibility ZeigeFrageEMRentebeiPflege;
        public eVisibility ZeigeFrageDURentebeiPflege;

        public string AusgabeTM;
        /// <summary>
        /// StationaerVisi and AmbulantVisi each hold the four visibility flags for one of the two
        /// care settings. Each is filled from the core object of the same name.
        /// </summary>
        public PflegegeldrechnerErgebnisVisi StationaerVisi;
        public PflegegeldrechnerErgebnisVisi AmbulantVisi;

        public eVisibility ZeigeEMBeruecksichtigenAls;
        public double GesetzlicheEWRRente;
        public double GesetzlicheDURente;
        public eVisibility ZeigeEWRRente;

        /// <summary>
        /// Ten detail blocks, numbered 1 to 5 for the Stationaer setting and again for the Ambulant
        /// setting. Each is filled only from the core field with exactly the same name, so adding a
        /// sixth block needs a field, a constructor line and a copy step.
        /// </summary>
        public PflegegeldrechnerErgebnisDetail PG1Stationaer;
        public PflegegeldrechnerErgebnisDetail PG2Stationaer;
        public PflegegeldrechnerErgebnisDetail PG3Stationaer;
        public PflegegeldrechnerErgebnisDetail PG4Stationaer;
        public PflegegeldrechnerErgebnisDetail PG5Stationaer;
        public PflegegeldrechnerErgebnisDetail PG1Ambulant;
        public PflegegeldrechnerErgebnisDetail PG2Ambulant;
        public PflegegeldrechnerErgebnisDetail PG3Ambulant;
        public PflegegeldrechnerErgebnisDetail PG4Ambulant;
        public PflegegeldrechnerErgebnisDetail PG5Ambulant;

        public string LeistungenPflegeStationaerText;
        public string LeistungenPflegeAmbulantText;

        public double SpaltenBreite;
        public double SpaltenBreite2;
        public eVisibility ZeigeSpaltenAb2017;
        public double SpaltenBreiteAbschluss;

        /// <summary>
        /// Each total appears twice, as Gesamtkosten and as GesamtkostenGUI, and both values come
        /// from the core. This class does not derive one from the other.
        /// </summary>
        public double Gesamtkosten;
        public double GesamtkostenGUI;
        public AlterErgebnis GesamtPflegedauer;

        public double GesamtkostenAmbulant;
        public double GesamtkostenAmbulantGUI;
        public AlterErgebnis GesamtPflegedauerAmbulant;

        public string PflegeheimnavigatorLinkStationaer;
        public string PflegeheimnavigatorLinkAmbulant;

        public eVisibility ZeigeHinweisPflegeStufen;
        public eVisibility ZeigeHinweisPfegegrade;

        public string WichtigerHinweis;
        public string HinweisBerechnung;
        public string HinweisVerweildauer;

        public string Fazit;

        public string HinweisPflegeTTT;
        public string HinsweisPflegestufe1;
        public string Tooltip1;
        public string Tooltip2;
        public string Tooltip3;
        public string HinsweisPflegestufe2;
        public string HinsweisPflegestufe3;

        public string HinweisPfelgegrade;
        public string HinweisPfelgegrad1;
        public string HinweisPfelgegrad2;
        public string HinweisPfelgegrad3;
        public string HinweisPfelgegrad4;
        public string HinweisPfelgegrad5;

        /// <summary>
        /// Creates 14 nested objects: the 2 Visi blocks, the 10 detail blocks and the 2
        /// AlterErgebnis durations. All strings stay null and all numbers stay 0 until
        /// fromFinanzplanerKern copies the values.
        /// </summary>
        public PflegegeldrechnerErgebnis()
        {
            StationaerVisi = new PflegegeldrechnerErgebnisVisi();
            AmbulantVisi = new PflegegeldrechnerErgebnisVisi();
            PG1Stationaer = new PflegegeldrechnerErgebnisDetail();
            PG2Stationaer = new PflegegeldrechnerErgebnisDetail();
            PG3Stationaer = new PflegegeldrechnerErgebnisDetail();
            PG4Stationaer = new PflegegeldrechnerErgebnisDetail();
            PG5Stationaer = new PflegegeldrechnerErgebnisDetail();
            PG1Ambulant = new PflegegeldrechnerErgebnisDetail();
            PG2Ambulant = new PflegegeldrechnerErgebnisDetail();
            PG3Ambulant = new PflegegeldrechnerErgebnisDetail();
            PG4Ambulant = new PflegegeldrechnerErgebnisDetail();
            PG5Ambulant = new PflegegeldrechnerErgebnisDetail();
            GesamtPflegedauer = new AlterErgebnis();
            GesamtPflegedauerAmbulant = new AlterErgebnis();
        }

        /// <summary>
        /// Copies the whole care result. Scalar fields are assigned directly. Each nested object is
        /// first created again if it is null, then filled through its own fromFinanzplanerKern, so
        /// f and all of its nested members must be non-null. A nested copy that throws leaves this
        /// object partly updated, because the fields before it have already been overwritten.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.PflegegeldrechnerErgebnis f)
        {
            ZeigeFrageEMRentebeiPflege = f.ZeigeFrageEMRentebeiPflege;
            ZeigeFrageDURentebeiPflege = f.ZeigeFrageDURentebeiPflege;
            AusgabeTM = f.AusgabeTM;
            // The check-then-fill pair used throughout this method: create the object only when
            // the field is null, then delegate the copy. Fields that already hold objects are
            // reused and overwritten.
            if (StationaerVisi == null) StationaerVisi = new PflegegeldrechnerErgebnisVisi();
            StationaerVisi.fromFinanzplanerKern(f.StationaerVisi);
            if (AmbulantVisi == null) AmbulantVisi = new PflegegeldrechnerErgebnisVisi();
            AmbulantVisi.fromFinanzplanerKern(f.AmbulantVisi);
            ZeigeEMBeruecksichtigenAls = f.ZeigeEMBeruecksichtigenAls;
            GesetzlicheEWRRente = f.GesetzlicheEWRRente;
            GesetzlicheDURente = f.GesetzlicheDURente;
            ZeigeEWRRente = f.ZeigeEWRRente;

            // Each setting and number pairs only with the same-named core field. For example,
            // PG3Ambulant is filled from f.PG3Ambulant, never from a Stationaer block.
            if (PG1Stationaer == null) PG1Stationaer = new PflegegeldrechnerErgebnisDetail();
            PG1Stationaer.fromFinanzplanerKern(f.PG1Stationaer);
            if (PG2Stationaer == null) PG2Stationaer = new PflegegeldrechnerErgebnisDetail();
            PG2Stationaer.fromFinanzplanerKern(f.PG2Stationaer);
            if (PG3Stationaer == null) PG3Stationaer = new PflegegeldrechnerErgebnisDetail();
            PG3Stationaer.fromFinanzplanerKern(f.PG3Stationaer);
            if (PG4Stationaer == null) PG4Stationaer = new PflegegeldrechnerErgebnisDetail();
            PG4Stationaer.fromFinanzplanerKern(f.PG4Stationaer);
            if (PG5Stationaer == null) PG5Stationaer = new PflegegeldrechnerErgebnisDetail();
            PG5Stationaer.fromFinanzplanerKern(f.PG5Stationaer);
            if (PG1Ambulant == null) PG1Ambulant = new PflegegeldrechnerErgebnisDetail();
            PG1Ambulant.fromFinanzplanerKern(f.PG1Ambulant);
            if (PG2Ambulant == null) PG2Ambulant = new PflegegeldrechnerErgebnisDetail();
            PG2Ambulant.fromFinanzplanerKern(f.PG2Ambulant);
            if (PG3Ambulant == null) PG3Ambulant = new PflegegeldrechnerErgebnisDetail();
            PG3Ambulant.fromFinanzplanerKern(f.PG3Ambulant);
            if (PG4Ambulant == null) PG4Ambulant = new PflegegeldrechnerErgebnisDetail();
            PG4Ambulant.fromFinanzplanerKern(f.PG4Ambulant);
            if (PG5Ambulant == null) PG5Ambulant = new PflegegeldrechnerErgebnisDetail();
            PG5Ambulant.fromFinanzplanerKern(f.PG5Ambulant);
           
            LeistungenPflegeStationaerText = f.LeistungenPflegeStationaerText;
            LeistungenPflegeAmbulantText = f.LeistungenPflegeAmbulantText;

            SpaltenBreite = f.SpaltenBreite;
            SpaltenBreite2 = f.SpaltenBreite2;
            ZeigeSpaltenAb2017 = f.ZeigeSpaltenAb2017;
            SpaltenBreiteAbschluss = f.SpaltenBreiteAbschluss;

            Gesamtkosten = f.Gesamtkosten;
            GesamtkostenGUI = f.GesamtkostenGUI;
            // The AlterErgebnis durations are copied through AlterErgebnis.fromFinanzplanerKern
            // rather than assigned. The copy logic of that type lives in its own method.
            if (GesamtPflegedauer == null) GesamtPflegedauer = new AlterErgebnis();
            GesamtPflegedauer.fromFinanzplanerKern(f.GesamtPflegedauer);

            GesamtkostenAmbulant = f.GesamtkostenAmbulant;
            GesamtkostenAmbulantGUI = f.GesamtkostenAmbulantGUI;
            if (GesamtPflegedauerAmbulant == null) GesamtPflegedauerAmbulant = new AlterErgebnis();
            GesamtPflegedauerAmbulant.fromFinanzplanerKern(f.GesamtPflegedauerAmbulant);

            PflegeheimnavigatorLinkStationaer = f.PflegeheimnavigatorLinkStationaer;
            PflegeheimnavigatorLinkAmbulant = f.PflegeheimnavigatorLinkAmbulant;

            // Both hint flags are copied on their own. This class does not check them against each
            // other.
            ZeigeHinweisPflegeStufen = f.ZeigeHinweisPflegeStufen;
            ZeigeHinweisPfegegrade = f.ZeigeHinweisPfegegrade;

            WichtigerHinweis = f.WichtigerHinweis;
            HinweisBerechnung = f.HinweisBerechnung;
            HinweisVerweildauer = f.HinweisVerweildauer;

            Fazit = f.Fazit;

            // The hint and tooltip strings are copied verbatim. Their field names match the core
            // names exactly, so renaming a field on either side also means changing the matching
            // line here.
            HinweisPflegeTTT = f.HinweisPflegeTTT;
            HinsweisPflegestufe1 = f.HinsweisPflegestufe1;
            Tooltip1 = f.Tooltip1;
            Tooltip2 = f.Tooltip2;
            Tooltip3 = f.Tooltip3;
            HinsweisPflegestufe2 = f.HinsweisPflegestufe2;
            HinsweisPflegestufe3 = f.HinsweisPflegestufe3;
            HinweisPfelgegrade = f.HinweisPfelgegrade;
            HinweisPfelgegrad1 = f.HinweisPfelgegrad1;
            HinweisPfelgegrad2 = f.HinweisPfelgegrad2;
            HinweisPfelgegrad3 = f.HinweisPfelgegrad3;
            HinweisPfelgegrad4 = f.HinweisPfelgegrad4;
            HinweisPfelgegrad5 = f.HinweisPfelgegrad5;
        }

    }

    /// <summary>
    /// Four visibility flags for one care setting. The core type holds the same four flags and they
    /// are copied one to one.
    /// </summary>
    [Serializable()]
    public class PflegegeldrechnerErgebnisVisi
    {
        public eVisibility ZusatzkostenKosten;
        public eVisibility PrivateAbsicherungen;
        public eVisibility WeitereEinnahmen;
        public eVisibility SteuernSV;

        public PflegegeldrechnerErgebnisVisi()
        {
        }

        /// <summary>
        /// Copies the four flags. The argument must not be null, which means the core's
        /// StationaerVisi and AmbulantVisi must both be set.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.PflegegeldrechnerErgebnisVisi f)
        {
            ZusatzkostenKosten = f.ZusatzkostenKosten;
            PrivateAbsicherungen = f.PrivateAbsicherungen;
            WeitereEinnahmen = f.WeitereEinnahmen;
            SteuernSV = f.SteuernSV;
        }
    }

    /// <summary>
    /// Result for one care level in one setting. It holds three lists of income entries, cost and
    /// benefit amounts, the shortfall or surplus, a duration in months with total cost, and a
    /// nested GuenstigerpruefungErgebnisse.
    /// </summary>
    [Serializable()]
    public class PflegegeldrechnerErgebnisDetail
    {
        public string Beschriftung;
        /// <summary>
        /// The lists hold the webservice mirror GuenstigerpruefungZDetail, not the core type. Each
        /// entry is built by fromFinanzplanerKern from a core InvestitionsRechner entry.
        /// </summary>
        public List<GuenstigerpruefungZDetail> GesetzlicheAnspruecheListe;
        public List<GuenstigerpruefungZDetail> WeitereEinnahmenListe;
        public List<GuenstigerpruefungZDetail> VorhandenePrivateVertraegeListe;
        public double GesetzlicheAnsprueche;
        public string GesetzlicheAnspruecheTTT;
        public string WeitereEinnahmenTTT;
        public string VorhandenePrivateBUTTT;
        public double SteuernSV;
        public double Durchschnittliche_Pflegekosten;

        public double Zusaetzliche_Kosten;
        public double SummeKosten;
        public double Monatliches_Pflegegeld;
        public double Fehlbetrag_Ueberschuss;
        public double GesetzlicheLeistungen;
        public double PrivateLeistungenNetto;
        public double PrivateLeistungen;
        public double Fehlbetrag_UeberschussGUI;

        public double vorhandenes_Pflegetagegeld;
        public double empfohlenes_Pflegetagegeld;
        public double vorhandene_Summe;
        public double verfuegbares_EK;
        /// <summary>
        /// The explicit 0.0 and 0 initializers match the default values. fromFinanzplanerKern
        /// overwrites them anyway.
        /// </summary>
        public double WeitereEinnahmen = 0.0;

        public double LeistungenAusGesetzlicherEWRRente;
        public double LeistungenAusPrivatenEWRRenten = 0.0;

        public int DauerMonate = 0;
        public double Gesamtkosten = 0.0;
        public double GesamtkostenGUI;

        public GuenstigerpruefungErgebnisse gpErgebnisse;

        /// <summary>
        /// Creates the three empty lists and the nested gpErgebnisse, so the object is usable
        /// before any copy.
        /// </summary>
        public PflegegeldrechnerErgebnisDetail()
        {
            GesetzlicheAnspruecheListe = new List<GuenstigerpruefungZDetail>();
            WeitereEinnahmenListe = new List<GuenstigerpruefungZDetail>();
            VorhandenePrivateVertraegeListe = new List<GuenstigerpruefungZDetail>();
            gpErgebnisse = new GuenstigerpruefungErgebnisse();
        }

        /// <summary>
        /// Rebuilds the three lists from the core lists, then copies the scalar values, then fills
        /// gpErgebnisse. The core object must not be null, and neither may its three lists or
        /// gpErgebnisse. A foreach over a null list throws before any later field is copied.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.PflegegeldrechnerErgebnisDetail f)
        {
            Beschriftung = f.Beschriftung;
            if (GesetzlicheAnspruecheListe == null) GesetzlicheAnspruecheListe = new List<GuenstigerpruefungZDetail>();
            // Clearing first keeps repeated calls from adding entries again. If the core list has
            // 3 entries and this method runs twice, the list ends with 3 entries, not 6.
            GesetzlicheAnspruecheListe.Clear();
            foreach (Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail gpz in f.GesetzlicheAnspruecheListe)
            {
                // Every core entry gets a new mirror object. Entries are never reused between
                // calls, and they keep the order of the core list.
                GuenstigerpruefungZDetail gp = new GuenstigerpruefungZDetail();
                gp.fromFinanzplanerKern(gpz);
                GesetzlicheAnspruecheListe.Add(gp);
            }
            if (WeitereEinnahmenListe == null) WeitereEinnahmenListe = new List<GuenstigerpruefungZDetail>();
            WeitereEinnahmenListe.Clear();
            foreach (Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail gpz in f.WeitereEinnahmenListe)
            {
                GuenstigerpruefungZDetail gp = new GuenstigerpruefungZDetail();
                gp.fromFinanzplanerKern(gpz);
                WeitereEinnahmenListe.Add(gp);
            }
            if (VorhandenePrivateVertraegeListe == null) VorhandenePrivateVertraegeListe = new List<GuenstigerpruefungZDetail>();
            VorhandenePrivateVertraegeListe.Clear();
            foreach (Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail gpz in f.VorhandenePrivateVertraegeListe)
            {
                GuenstigerpruefungZDetail gp = new GuenstigerpruefungZDetail();
                gp.fromFinanzplanerKern(gpz);
                VorhandenePrivateVertraegeListe.Add(gp);
            }
            // Scalar amounts and tooltip texts are copied one to one, with no recalculation. For
            // example, SummeKosten is not rebuilt from Durchschnittliche_Pflegekosten plus
            // Zusaetzliche_Kosten here.
            GesetzlicheAnsprueche = f.GesetzlicheAnsprueche;
            GesetzlicheAnspruecheTTT = f.GesetzlicheAnspruecheTTT;
            WeitereEinnahmenTTT = f.WeitereEinnahmenTTT;
            VorhandenePrivateBUTTT = f.VorhandenePrivateBUTTT;
            SteuernSV = f.SteuernSV;
            Durchschnittliche_Pflegekosten = f.Durchschnittliche_Pflegekosten;

            Zusaetzliche_Kosten = f.Zusaetzliche_Kosten;
            SummeKosten = f.SummeKosten;
            Monatliches_Pflegegeld = f.Monatliches_Pflegegeld;
            Fehlbetrag_Ueberschuss = f.Fehlbetrag_Ueberschuss;
            GesetzlicheLeistungen = f.GesetzlicheLeistungen;
            PrivateLeistungenNetto = f.PrivateLeistungenNetto;
            PrivateLeistungen = f.PrivateLeistungen;
            Fehlbetrag_UeberschussGUI = f.Fehlbetrag_UeberschussGUI;

            vorhandenes_Pflegetagegeld = f.vorhandenes_Pflegetagegeld;
            empfohlenes_Pflegetagegeld = f.empfohlenes_Pflegetagegeld;
            vorhandene_Summe = f.vorhandene_Summe;
            verfuegbares_EK = f.verfuegbares_EK;
            WeitereEinnahmen = f.WeitereEinnahmen;

            LeistungenAusGesetzlicherEWRRente = f.LeistungenAusGesetzlicherEWRRente;
            LeistungenAusPrivatenEWRRenten = f.LeistungenAusPrivatenEWRRenten;

            DauerMonate = f.DauerMonate;
            Gesamtkosten = f.Gesamtkosten;
            GesamtkostenGUI = f.GesamtkostenGUI;
            // gpErgebnisse is created again only if it was set to null. Its content is then copied
            // by GuenstigerpruefungErgebnisse.fromFinanzplanerKern.
            if (gpErgebnisse == null) gpErgebnisse = new GuenstigerpruefungErgebnisse();
            gpErgebnisse.fromFinanzplanerKern(f.gpErgebnisse);
        }
    }

    /// <summary>
    /// One income or contract line used in the detail lists. It holds descriptions, the enum
    /// classifications, gross and net monthly and yearly values, tax and social contribution
    /// amounts, and two AlterErgebnis durations.
    /// </summary>
    [Serializable()]
    public class GuenstigerpruefungZDetail
    {
        public string Beschreibung;
        public string Gesellschaft;
        public string Beschreibung_Tooltip;
        public eZuordnung Zuordnung;
        public double Steuerpflichtig;
        public double Monatswert;
        public double Jahreswert;
        public bool Auszahlungsphase;
        public eVorsorgeart Vorsorgeart;
        public eEinnahmeart Einnahmeart;
        public AlterErgebnis VersicherungsDauer;
        public AlterErgebnis LeistungsDauer;
        public string HinweisSteuer;
        public double Steuer;
        public double SV;
        public double SteuerSV;
        public double JahreswertNetto;
        public double MonatswertNetto;
        public double MonatswertNettoDIN;
        public double AnnuitaetImmobilienDIN;

        /// <summary>
        /// Creates both duration objects so they are never null after construction. All other
        /// fields stay at their default values.
        /// </summary>
        public GuenstigerpruefungZDetail()
        {
            VersicherungsDauer = new AlterErgebnis();
            LeistungsDauer = new AlterErgebnis();
        }

        /// <summary>
        /// Copies a core InvestitionsRechner entry field by field. The enums are assigned directly,
        /// so both sides must use the same eZuordnung, eVorsorgeart and eEinnahmeart types. The
        /// argument and its two duration members must not be null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.InvestitionsRechner.GuenstigerpruefungZDetail f)
        {
            Beschreibung = f.Beschreibung;
            Gesellschaft = f.Gesellschaft;
            Beschreibung_Tooltip = f.Beschreibung_Tooltip;
            Zuordnung = f.Zuordnung;
            Steuerpflichtig = f.Steuerpflichtig;
            Monatswert = f.Monatswert;
            Jahreswert = f.Jahreswert;
            Auszahlungsphase = f.Auszahlungsphase;
            Vorsorgeart = f.Vorsorgeart;
            Einnahmeart = f.Einnahmeart;
            // The two durations are filled through AlterErgebnis.fromFinanzplanerKern, each object
            // being created again first if it was set to null.
            if (VersicherungsDauer == null) VersicherungsDauer = new AlterErgebnis();
            VersicherungsDauer.fromFinanzplanerKern(f.VersicherungsDauer);
            if (LeistungsDauer == null) LeistungsDauer = new AlterErgebnis();
            LeistungsDauer.fromFinanzplanerKern(f.LeistungsDauer);
            HinweisSteuer = f.HinweisSteuer;
            Steuer = f.Steuer;
            SV = f.SV;
            SteuerSV = f.SteuerSV;
            // The net values and the DIN values are copied as delivered by the core. This class
            // does not derive them from the gross values.
            JahreswertNetto = f.JahreswertNetto;
            MonatswertNetto = f.MonatswertNetto;
            MonatswertNettoDIN = f.MonatswertNettoDIN;
            AnnuitaetImmobilienDIN = f.AnnuitaetImmobilienDIN;
        }
    }
}
