/*
 * Serializable webservice form of the core AGSt inputs, with conversion to and from
 * Finanzplaner.Rechner.AGStEingaben. AGStEingaben carries scalar settings plus two AGStVorgaben
 * blocks, Fondsanlage and Fondspolice, and each block owns a KostenRechnerEingabenKostenstruktur.
 * toFinanzplanerKern runs down that tree: scalars are copied when forced or when they differ from
 * kopie. Each nested call is made with force_overwrite false, so only the top-level scalars can be
 * forced. The cost entry list at the bottom is rebuilt in full on every call, and
 * fromFinanzplanerKern walks the same tree copying every value back.
 */
namespace Webservice.Eingaben
{
    using System;
    using Finanzplaner;
    using Finanzplaner.Rechner;
    using Webservice;


    /// <summary>
    /// Scalar settings plus two AGStVorgaben blocks. Only the scalars declared here are subject to
    /// this object's force_overwrite.
    /// </summary>
    [Serializable]
    public class AGStEingaben
    {
        public System.DateTime Prognosedatum;

        public Finanzplaner.eFamilienstand Familienstand;

        public System.DateTime Geburtsdatum;

        public Finanzplaner.eBundesland Bundesland;

        public Finanzplaner.eBundesland BundeslandFuerKirchensteuer;

        public bool Kirchensteuerpflichtig;

        public bool KirchensteuerKappung;

        public string Notizen;

        public Finanzplaner.eAGStBerechnungNach VergleichNach;

        public Finanzplaner.eAGStSteuerbelastungNach SteuerbelastungNach;

        public bool ZeigeKosten;

        public int FondsWechsel_Intervall;

        public double FondsWecheslAnteil;

        public int Anlage_bis_Alter;

        public double Jahreseinkommen;

        public double Steuerbelastung;

        public double steuerpflichtigerAnteil;

        public double Basiszins;

        public Finanzplaner.eFondsAusschuettungsart Ausschuettungsart;

        public Finanzplaner.eTeilfreistellung Fondsart;

        public bool VorabpauschaleVerrechnen;

        public double Sparerfreibetrag;

        /// <summary>
        /// Fondsanlage and Fondspolice share the AGStVorgaben type and go through identical
        /// conversion steps.
        /// </summary>
        public Webservice.Eingaben.AGStVorgaben Fondsanlage;

        public Webservice.Eingaben.AGStVorgaben Fondspolice;

        public bool SystemVergleich;

        public AGStEingaben()
        {
            this.init();
        }

        /// <summary>
        /// Creates both blocks, and each block's constructor creates its cost structure, which
        /// starts with an empty entry list. A new instance therefore has a complete object tree,
        /// while the scalars keep the language defaults.
        /// </summary>
        public void init()
        {
            this.Fondsanlage = new AGStVorgaben();
            this.Fondspolice = new AGStVorgaben();
        }

        public void toFinanzplanerKern(Finanzplaner.Rechner.AGStEingaben f, Finanzplaner.Rechner.AGStEingaben kopie, bool force_overwrite)
        {
            // Each scalar is written when forced or when it differs from kopie. DateTime's
            // operator compares ticks only, so dates that differ just in Kind count as equal and
            // are not copied.
            if (force_overwrite || kopie.Prognosedatum != this.Prognosedatum)
            {
                f.Prognosedatum = this.Prognosedatum;
            }
            if (force_overwrite || kopie.Familienstand != this.Familienstand)
            {
                f.Familienstand = this.Familienstand;
            }
            if (force_overwrite || kopie.Geburtsdatum != this.Geburtsdatum)
            {
                f.Geburtsdatum = this.Geburtsdatum;
            }
            if (force_overwrite || kopie.Bundesland != this.Bundesland)
            {
                f.Bundesland = this.Bundesland;
            }
            if (force_overwrite || kopie.BundeslandFuerKirchensteuer != this.BundeslandFuerKirchensteuer)
            {
                f.BundeslandFuerKirchensteuer = this.BundeslandFuerKirchensteuer;
            }
            if (force_overwrite || kopie.Kirchensteuerpflichtig != this.Kirchensteuerpflichtig)
            {
                f.Kirchensteuerpflichtig = this.Kirchensteuerpflichtig;
            }
            if (force_overwrite || kopie.KirchensteuerKappung != this.KirchensteuerKappung)
            {
                f.KirchensteuerKappung = this.KirchensteuerKappung;
            }
            // Strings compare by value; a null and an empty Notizen count as different and trigger
            // a write.
            if (force_overwrite || kopie.Notizen != this.Notizen)
            {
                f.Notizen = this.Notizen;
            }
            if (force_overwrite || kopie.VergleichNach != this.VergleichNach)
            {
                f.VergleichNach = this.VergleichNach;
            }
            if (force_overwrite || kopie.SteuerbelastungNach != this.SteuerbelastungNach)
            {
                f.SteuerbelastungNach = this.SteuerbelastungNach;
            }
            if (force_overwrite || kopie.ZeigeKosten != this.ZeigeKosten)
            {
                f.ZeigeKosten = this.ZeigeKosten;
            }
            // Integer fields compare exactly, and any value, including zero or negative, is copied
            // as is.
            if (force_overwrite || kopie.FondsWechsel_Intervall != this.FondsWechsel_Intervall)
            {
                f.FondsWechsel_Intervall = this.FondsWechsel_Intervall;
            }
            if (force_overwrite || kopie.FondsWecheslAnteil != this.FondsWecheslAnteil)
            {
                f.FondsWecheslAnteil = this.FondsWecheslAnteil;
            }
            if (force_overwrite || kopie.Anlage_bis_Alter != this.Anlage_bis_Alter)
            {
                f.Anlage_bis_Alter = this.Anlage_bis_Alter;
            }
            // Example: with kopie.Jahreseinkommen 50000 and this 50000, an f holding 60000 stays
            // at 60000, while this 55000 writes 55000.
            if (force_overwrite || kopie.Jahreseinkommen != this.Jahreseinkommen)
            {
                f.Jahreseinkommen = this.Jahreseinkommen;
            }
            if (force_overwrite || kopie.Steuerbelastung != this.Steuerbelastung)
            {
                f.Steuerbelastung = this.Steuerbelastung;
            }
            if (force_overwrite || kopie.steuerpflichtigerAnteil != this.steuerpflichtigerAnteil)
            {
                f.steuerpflichtigerAnteil = this.steuerpflichtigerAnteil;
            }
            if (force_overwrite || kopie.Basiszins != this.Basiszins)
            {
                f.Basiszins = this.Basiszins;
            }
            if (force_overwrite || kopie.Ausschuettungsart != this.Ausschuettungsart)
            {
                f.Ausschuettungsart = this.Ausschuettungsart;
            }
            if (force_overwrite || kopie.Fondsart != this.Fondsart)
            {
                f.Fondsart = this.Fondsart;
            }
            if (force_overwrite || kopie.VorabpauschaleVerrechnen != this.VorabpauschaleVerrechnen)
            {
                f.VorabpauschaleVerrechnen = this.VorabpauschaleVerrechnen;
            }
            if (force_overwrite || kopie.Sparerfreibetrag != this.Sparerfreibetrag)
            {
                f.Sparerfreibetrag = this.Sparerfreibetrag;
            }
            // Each fund block is created in f when missing, then merged with false whatever
            // force_overwrite is. kopie.Fondsanlage must be non-null whenever the local block is,
            // and so must kopie.Fondsanlage.Kosten when the local block has a cost structure,
            // because the nested calls read kopie's values.
            if (f.Fondsanlage == null)
            {
                f.Fondsanlage = new Finanzplaner.Rechner.AGStVorgaben();
            }
            if (this.Fondsanlage != null)
            {
                this.Fondsanlage.toFinanzplanerKern(f.Fondsanlage, kopie.Fondsanlage, false);
            }
            else
            {
                // A null local block resets f's block to a new default one, discarding its figures
                // and cost entries.
                f.Fondsanlage = new Finanzplaner.Rechner.AGStVorgaben();
            }
            // Fondspolice repeats the same steps against kopie.Fondspolice.
            if (f.Fondspolice == null)
            {
                f.Fondspolice = new Finanzplaner.Rechner.AGStVorgaben();
            }
            if (this.Fondspolice != null)
            {
                this.Fondspolice.toFinanzplanerKern(f.Fondspolice, kopie.Fondspolice, false);
            }
            else
            {
                f.Fondspolice = new Finanzplaner.Rechner.AGStVorgaben();
            }
            // Copied after the nested blocks under the same forced-or-changed rule as the other
            // scalars.
            if (force_overwrite || kopie.SystemVergleich != this.SystemVergleich)
            {
                f.SystemVergleich = this.SystemVergleich;
            }
        }

        /// <summary>
        /// Copies every value unconditionally. The two blocks are reused when present and refilled
        /// from f.Fondsanlage and f.Fondspolice, which must be non-null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.AGStEingaben f)
        {
            this.Prognosedatum = f.Prognosedatum;
            this.Familienstand = f.Familienstand;
            this.Geburtsdatum = f.Geburtsdatum;
            this.Bundesland = f.Bundesland;
            this.BundeslandFuerKirchensteuer = f.BundeslandFuerKirchensteuer;
            this.Kirchensteuerpflichtig = f.Kirchensteuerpflichtig;
            this.KirchensteuerKappung = f.KirchensteuerKappung;
            this.Notizen = f.Notizen;
            this.VergleichNach = f.VergleichNach;
            this.SteuerbelastungNach = f.SteuerbelastungNach;
            this.ZeigeKosten = f.ZeigeKosten;
            this.FondsWechsel_Intervall = f.FondsWechsel_Intervall;
            this.FondsWecheslAnteil = f.FondsWecheslAnteil;
            this.Anlage_bis_Alter = f.Anlage_bis_Alter;
            this.Jahreseinkommen = f.Jahreseinkommen;
            this.Steuerbelastung = f.Steuerbelastung;
            this.steuerpflichtigerAnteil = f.steuerpflichtigerAnteil;
            this.Basiszins = f.Basiszins;
            this.Ausschuettungsart = f.Ausschuettungsart;
            this.Fondsart = f.Fondsart;
            this.VorabpauschaleVerrechnen = f.VorabpauschaleVerrechnen;
            this.Sparerfreibetrag = f.Sparerfreibetrag;
            if (this.Fondsanlage == null)
            {
                this.Fondsanlage = new Webservice.Eingaben.AGStVorgaben();
            }
            this.Fondsanlage.fromFinanzplanerKern(f.Fondsanlage);
            if (this.Fondspolice == null)
            {
                this.Fondspolice = new Webservice.Eingaben.AGStVorgaben();
            }
            this.Fondspolice.fromFinanzplanerKern(f.Fondspolice);
            this.SystemVergleich = f.SystemVergleich;
        }
    }

    /// <summary>
    /// Figures for one of the two blocks of AGStEingaben, plus a nested cost structure. Conversion
    /// into the core merges the scalars but always replaces the cost entries.
    /// </summary>
    [Serializable]
    public class AGStVorgaben
    {
        public double Sparrate;

        public double Einmalanlage;

        public double Rendite;

        public Webservice.Eingaben.KostenRechnerEingabenKostenstruktur Kosten;

        public double Vermittlungskosten;

        public double Ausgabekosten;

        public double Verwaltungskosten;

        public double FixKosten;

        public double AbschlussKosten;

        public int DauerAbschlussKosten;

        public double TER;

        public double SonstigeKosten;

        public double Verwaltungsgebuehren;

        public double HonorarEinmalig;

        public double HonorarWiederkehrend;

        public double HonorarAufKapitalExtern;

        public AGStVorgaben()
        {
            this.init();
        }

        /// <summary>
        /// Creates only the cost structure, which in turn starts with an empty entry list; all
        /// numbers start at 0.
        /// </summary>
        public void init()
        {
            this.Kosten = new KostenRechnerEingabenKostenstruktur();
        }

        public void toFinanzplanerKern(Finanzplaner.Rechner.AGStVorgaben f, Finanzplaner.Rechner.AGStVorgaben kopie, bool force_overwrite)
        {
            // Scalars follow the same forced-or-changed rule. When AGStEingaben calls this,
            // force_overwrite is always false.
            if (force_overwrite || kopie.Sparrate != this.Sparrate)
            {
                f.Sparrate = this.Sparrate;
            }
            if (force_overwrite || kopie.Einmalanlage != this.Einmalanlage)
            {
                f.Einmalanlage = this.Einmalanlage;
            }
            if (force_overwrite || kopie.Rendite != this.Rendite)
            {
                f.Rendite = this.Rendite;
            }
            // f.Kosten is created if missing and then converted with false, which merges only its
            // description and rebuilds the entry list. A null local structure leaves f with a new
            // default structure. Example: two local entries against five in f end as exactly two
            // new core entries.
            if (f.Kosten == null)
            {
                f.Kosten = new Finanzplaner.Rechner.KostenRechnerEingabenKostenstruktur();
            }
            if (this.Kosten != null)
            {
                this.Kosten.toFinanzplanerKern(f.Kosten, kopie.Kosten, false);
            }
            else
            {
                f.Kosten = new Finanzplaner.Rechner.KostenRechnerEingabenKostenstruktur();
            }
            if (force_overwrite || kopie.Vermittlungskosten != this.Vermittlungskosten)
            {
                f.Vermittlungskosten = this.Vermittlungskosten;
            }
            if (force_overwrite || kopie.Ausgabekosten != this.Ausgabekosten)
            {
                f.Ausgabekosten = this.Ausgabekosten;
            }
            if (force_overwrite || kopie.Verwaltungskosten != this.Verwaltungskosten)
            {
                f.Verwaltungskosten = this.Verwaltungskosten;
            }
            if (force_overwrite || kopie.FixKosten != this.FixKosten)
            {
                f.FixKosten = this.FixKosten;
            }
            if (force_overwrite || kopie.AbschlussKosten != this.AbschlussKosten)
            {
                f.AbschlussKosten = this.AbschlussKosten;
            }
            if (force_overwrite || kopie.DauerAbschlussKosten != this.DauerAbschlussKosten)
            {
                f.DauerAbschlussKosten = this.DauerAbschlussKosten;
            }
            if (force_overwrite || kopie.TER != this.TER)
            {
                f.TER = this.TER;
            }
            if (force_overwrite || kopie.SonstigeKosten != this.SonstigeKosten)
            {
                f.SonstigeKosten = this.SonstigeKosten;
            }
            if (force_overwrite || kopie.Verwaltungsgebuehren != this.Verwaltungsgebuehren)
            {
                f.Verwaltungsgebuehren = this.Verwaltungsgebuehren;
            }
            if (force_overwrite || kopie.HonorarEinmalig != this.HonorarEinmalig)
            {
                f.HonorarEinmalig = this.HonorarEinmalig;
            }
            if (force_overwrite || kopie.HonorarWiederkehrend != this.HonorarWiederkehrend)
            {
                f.HonorarWiederkehrend = this.HonorarWiederkehrend;
            }
            if (force_overwrite || kopie.HonorarAufKapitalExtern != this.HonorarAufKapitalExtern)
            {
                f.HonorarAufKapitalExtern = this.HonorarAufKapitalExtern;
            }
        }

        /// <summary>
        /// Copies every value back. The local cost structure is reused when present and rebuilt
        /// from f.Kosten, whose entry list must be non-null for that method's loop.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.AGStVorgaben f)
        {
            this.Sparrate = f.Sparrate;
            this.Einmalanlage = f.Einmalanlage;
            this.Rendite = f.Rendite;
            if (this.Kosten == null)
            {
                this.Kosten = new Webservice.Eingaben.KostenRechnerEingabenKostenstruktur();
            }
            this.Kosten.fromFinanzplanerKern(f.Kosten);
            this.Vermittlungskosten = f.Vermittlungskosten;
            this.Ausgabekosten = f.Ausgabekosten;
            this.Verwaltungskosten = f.Verwaltungskosten;
            this.FixKosten = f.FixKosten;
            this.AbschlussKosten = f.AbschlussKosten;
            this.DauerAbschlussKosten = f.DauerAbschlussKosten;
            this.TER = f.TER;
            this.SonstigeKosten = f.SonstigeKosten;
            this.Verwaltungsgebuehren = f.Verwaltungsgebuehren;
            this.HonorarEinmalig = f.HonorarEinmalig;
            this.HonorarWiederkehrend = f.HonorarWiederkehrend;
            this.HonorarAufKapitalExtern = f.HonorarAufKapitalExtern;
        }
    }
}
