/*
 * Converts the tax-comparison result of the Finanzplaner.Rechner core into serializable
 * web-service classes with public fields, nested three levels deep: the overall result, one
 * AGStErgebnis for each of Fondsanlage and Fondspolice, and one AGStErgebnisJahr per year. Data
 * flows top-down through the fromFinanzplanerKern methods. The top-level method copies scalars and
 * rebuilds FehlerListe, then hands each variant to AGStErgebnis.fromFinanzplanerKern. That method
 * rebuilds Jahre and fills SummeJahre through AGStErgebnisJahr.fromFinanzplanerKern. Nested
 * objects and lists that already exist are reused and overwritten in place and are created only
 * when null, while Texte is passed on unconverted.
 */
using System;
using System.Collections.Generic;
using Finanzplaner;

namespace Webservice.Ergebnisse
{
    /// <summary>
    /// [Serializable] marks the class for runtime serialization, and all its state sits in public
    /// fields, so any field added here becomes part of the serialized shape.
    /// </summary>
    [Serializable]
    public class AGStErgebnisse
    {
        /// <summary>
        /// Holds converted SidebarItemFehler objects rather than the core's error objects, and
        /// fromFinanzplanerKern rebuilds it on every call.
        /// </summary>
        public List<SidebarItemFehler> FehlerListe;

        public double Teilfreistellung;
        public string BeschriftungWertzuwachs;
        public double AnteilWertzuwachs;

        public eVisibility ZeigeAufteilungDividende;
        public eVisibility ZeigeVorabpauschaleVerrechnen;
        public eVisibility ZeigeSteuernFondspolice;

        public int Anlagedauer;
        public int Anlage_bis_Jahr;
        public string RechnerTitel;

        public double Grenzsteuersatz;
        public AGStErgebnis Fondsanlage;
        public AGStErgebnis Fondspolice;

        /// <summary>
        /// Keeps the core's own text type, unlike Fondsanlage and Fondspolice, which are converted
        /// into AGStErgebnis objects.
        /// </summary>
        public Finanzplaner.Rechner.AGStErgebnisseTexte Texte;

        public eVisibility Zeige_zvE_Ergebnis;
        public eVisibility Zeige_zvE_Eingaben;
        public eVisibility Zeige_Steuereingaben;
        public eVisibility ZeigeSparrate;
        public eVisibility ZeigeEinmalanlage;
        public eVisibility ZeigeFazitSystemvergleich;
        public string BeschriftungFondsanlageNach2008;

        public bool Spalte2Enabled;
        public bool Spalte3Enabled;

        public double zuVersteuerndesEinkommen;
      

        /// <summary>
        /// Pre-creates the list and both variant results so a fresh instance has no null members
        /// and fromFinanzplanerKern can fill them in place.
        /// </summary>
        public AGStErgebnisse()
        {
            FehlerListe = new List<SidebarItemFehler>();
            Fondsanlage = new AGStErgebnis();
            Fondspolice = new AGStErgebnis();
        }

        /// <summary>
        /// f must not be null, and neither may f.FehlerListe, f.Fondsanlage or f.Fondspolice,
        /// because each is dereferenced. Steps run in order with no rollback, so an exception
        /// partway leaves the fields copied before it already overwritten.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.AGStErgebnisse f)
        {
            if (this.FehlerListe == null)
            {
                this.FehlerListe = new List<SidebarItemFehler>();
            }
            // Clearing before the loop makes the list mirror f only: 4 old errors and 2 in f leave
            // exactly 2 entries, not 6. If enumerating f.FehlerListe throws, the list is left
            // empty.
            this.FehlerListe.Clear();
            foreach (var fehler in f.FehlerListe)
            {
                var newFehler = new SidebarItemFehler();
                newFehler.fromFinanzplanerKern(fehler);
                this.FehlerListe.Add(newFehler);
            }

            this.Teilfreistellung = f.Teilfreistellung;
            this.BeschriftungWertzuwachs = f.BeschriftungWertzuwachs;
            this.AnteilWertzuwachs = f.AnteilWertzuwachs;
            this.ZeigeAufteilungDividende = f.ZeigeAufteilungDividende;
            this.ZeigeVorabpauschaleVerrechnen = f.ZeigeVorabpauschaleVerrechnen;
            this.ZeigeSteuernFondspolice = f.ZeigeSteuernFondspolice;
            this.Anlagedauer = f.Anlagedauer;
            this.Anlage_bis_Jahr = f.Anlage_bis_Jahr;
            this.RechnerTitel = f.RechnerTitel;
            this.Grenzsteuersatz = f.Grenzsteuersatz;

            if (Fondsanlage == null)
            {
                Fondsanlage = new AGStErgebnis();
            }
            // Reuses the existing instance, so any other holder of a reference to Fondsanlage sees
            // the new values; the same applies to Fondspolice below.
            this.Fondsanlage.fromFinanzplanerKern(f.Fondsanlage);

            if (Fondspolice == null)
            {
                Fondspolice = new AGStErgebnis();
            }
            this.Fondspolice.fromFinanzplanerKern(f.Fondspolice);
            // Assigned as-is, with no conversion into a Webservice type.
            this.Texte = f.Texte;
            this.Zeige_zvE_Ergebnis = f.Zeige_zvE_Ergebnis;
            this.Zeige_zvE_Eingaben = f.Zeige_zvE_Eingaben;
            this.Zeige_Steuereingaben = f.Zeige_Steuereingaben;
            this.ZeigeSparrate = f.ZeigeSparrate;
            this.ZeigeEinmalanlage = f.ZeigeEinmalanlage;
            this.ZeigeFazitSystemvergleich = f.ZeigeFazitSystemvergleich;
            this.BeschriftungFondsanlageNach2008 = f.BeschriftungFondsanlageNach2008;
            this.Spalte2Enabled = f.Spalte2Enabled;
            this.Spalte3Enabled = f.Spalte3Enabled;

            this.zuVersteuerndesEinkommen = f.zuVersteuerndesEinkommen;
          
        }



    }

    /// <summary>
    /// Result of one investment variant: totals, tax texts, the per-year rows and their sum row.
    /// </summary>
    [Serializable]
    public class AGStErgebnis
    {
        public double Steuersatz;
        public double Kapital;
        public double Effektivzins;
        public double Steuern;
        public double SteuernVorabpauschale;
        public string SteuernText;
        public double Eingezahlte_Beiträge;
        public double Eingezahlte_Beiträge_ohne_Honorar;
        public double Eingezahlte_Beiträge_Brutto;
        public eSteuerart Steuerart;
        public string SteuernTextZinsen;
        public string SteuernTextWertzuwachs;
        public List<AGStErgebnisJahr> Jahre;
        public AGStErgebnisJahr SummeJahre;
        public KostenRechnerErgebnisseKostenSumme KostenSumme;

        /// <summary>
        /// Creating the list and both nested objects up front lets fromFinanzplanerKern fill them
        /// in place instead of replacing them.
        /// </summary>
        public AGStErgebnis()
        {
            Jahre = new List<AGStErgebnisJahr>();
            SummeJahre = new AGStErgebnisJahr();
            KostenSumme = new KostenRechnerErgebnisseKostenSumme();
        }

        /// <summary>
        /// Copies the scalars first, then rebuilds Jahre and refills SummeJahre and KostenSumme. f,
        /// f.Jahre and f.SummeJahre must be non-null, because each is dereferenced.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.AGStErgebnis f)
        {
            this.Steuersatz = f.Steuersatz;
            this.Kapital = f.Kapital;
            this.Effektivzins = f.Effektivzins;
            this.Steuern = f.Steuern;
            this.SteuernVorabpauschale = f.SteuernVorabpauschale;
            this.SteuernText = f.SteuernText;
            this.Eingezahlte_Beiträge = f.Eingezahlte_Beiträge;
            this.Eingezahlte_Beiträge_ohne_Honorar = f.Eingezahlte_Beiträge_ohne_Honorar;
            this.Eingezahlte_Beiträge_Brutto = f.Eingezahlte_Beiträge_Brutto;
            this.Steuerart = f.Steuerart;
            this.SteuernTextZinsen = f.SteuernTextZinsen;
            this.SteuernTextWertzuwachs = f.SteuernTextWertzuwachs;

            if (this.Jahre == null)
            {
                this.Jahre = new List<AGStErgebnisJahr>();
            }
            // Each source row becomes a new AGStErgebnisJahr instead of reusing an old one. With 3
            // rows in f and 10 left from an earlier call, Jahre ends with the 3 new rows in f's
            // order.
            this.Jahre.Clear();
            foreach (var jahr in f.Jahre)
            {
                var newJahr = new AGStErgebnisJahr();
                newJahr.fromFinanzplanerKern(jahr);
                this.Jahre.Add(newJahr);
            }

            if (this.SummeJahre == null)
            {
                this.SummeJahre = new AGStErgebnisJahr();
            }
            // SummeJahre is copied from f and not summed from Jahre here, so it matches the rows
            // only as far as the source does.
            this.SummeJahre.fromFinanzplanerKern(f.SummeJahre);


            if (this.KostenSumme == null)
            {
                this.KostenSumme = new KostenRechnerErgebnisseKostenSumme();
            }
            this.KostenSumme.fromFinanzplanerKern(f.KostenSumme);
        }
    }


    /// <summary>
    /// A single year row, whose type is also used for the total row SummeJahre. It holds only
    /// numbers and one string.
    /// </summary>
    [Serializable]
    public class AGStErgebnisJahr
    {
        public int Jahr;
        public int Alter;
        public double BruttoZahlung;
        public double BruttoZahlung_ohne_Honorar;
        public double Nettozahlung;
        public double Kapitalstand_Jahresanfang;
        public double Zinsen;
        public double Steuern;
        public double KostenAufEinzahlung;
        public double KostenAufKapital;
        public double Abschlusskosten;
        public double Ausgabeaufschlag;
        public double Verwaltungskosten;
        public double LaufendeKosten;
        public double Stueckkosten;
        public double TER;
        public double SonstigeKosten;
        public double SummeKosten;
        public double SummeKostenOhneHonorar;
        public string KostenTTT;
        public double Honorar;
        public double HonorAufKapital;
        public double Kapitalstand_Jahresende;
        public double ZinsAnteil;
        public double Vorabpauschale;

        public AGStErgebnisJahr()
        {
        }

        /// <summary>
        /// A plain field-by-field copy in which f must not be null. A field added to the class
        /// needs its own line here, or it stays at its default after the copy.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.AGStErgebnisJahr f)
        {
            this.Jahr = f.Jahr;
            this.Alter = f.Alter;
            this.BruttoZahlung = f.BruttoZahlung;
            this.BruttoZahlung_ohne_Honorar = f.BruttoZahlung_ohne_Honorar;
            this.Nettozahlung = f.Nettozahlung;
            this.Kapitalstand_Jahresanfang = f.Kapitalstand_Jahresanfang;
            this.Zinsen = f.Zinsen;
            this.Steuern = f.Steuern;
            this.KostenAufEinzahlung = f.KostenAufEinzahlung;
            this.KostenAufKapital = f.KostenAufKapital;
            this.Abschlusskosten = f.Abschlusskosten;
            this.Ausgabeaufschlag = f.Ausgabeaufschlag;
            this.Verwaltungskosten = f.Verwaltungskosten;
            this.LaufendeKosten = f.LaufendeKosten;
            this.Stueckkosten = f.Stueckkosten;
            this.TER = f.TER;
            this.SonstigeKosten = f.SonstigeKosten;
            this.SummeKosten = f.SummeKosten;
            this.SummeKostenOhneHonorar = f.SummeKostenOhneHonorar;
            this.KostenTTT = f.KostenTTT;
            this.Honorar = f.Honorar;
            this.HonorAufKapital = f.HonorAufKapital;
            this.Kapitalstand_Jahresende = f.Kapitalstand_Jahresende;
            this.ZinsAnteil = f.ZinsAnteil;
            this.Vorabpauschale = f.Vorabpauschale;
        }
    }



    [Serializable]
    public class KostenRechnerErgebnisseKostenSumme
    {
        /// <summary>
        /// The explicit parameterless constructor keeps the new
        /// KostenRechnerErgebnisseKostenSumme() calls in AGStErgebnis compiling, even if a
        /// constructor with parameters is added later.
        /// </summary>
        public KostenRechnerErgebnisseKostenSumme()
        {
        }

        public void fromFinanzplanerKern(Finanzplaner.Rechner.KostenRechnerErgebnisseKostenSumme f)
        {
        }
    }
}
