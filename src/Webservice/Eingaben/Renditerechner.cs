/*
 * Serializable webservice form of the core Renditerechner input, made of a count and three detail
 * blocks, with conversion to and from the core classes. Renditerechner.toFinanzplanerKern applies
 * its force_overwrite flag only to AnzahlBerechnungen and always passes false to the three
 * RenditerechnerDetail conversions, so each detail is merged against the matching detail of kopie.
 * RenditerechnerDetail copies its scalars when forced or changed and rebuilds its two Alter
 * durations when Jahre or Monate differ from kopie. It hands its SteuerEingaben to that class's
 * own conversion, also with false. fromFinanzplanerKern walks the same tree and copies every value
 * back.
 */
namespace Webservice.Eingaben
{
    using System;
    using Webservice;

    [Serializable]
    public class Renditerechner
    {
        /// <summary>
        /// Copied on its own; all three detail blocks are converted in both directions whatever
        /// this value holds.
        /// </summary>
        public Finanzplaner.eAnzahl AnzahlBerechnungen;

        public Webservice.Eingaben.RenditerechnerDetail Berechnung1;

        public Webservice.Eingaben.RenditerechnerDetail Berechnung2;

        public Webservice.Eingaben.RenditerechnerDetail Berechnung3;

        public Renditerechner()
        {
            this.init();
        }

        /// <summary>
        /// Creates all three detail blocks, and each one's constructor creates its durations and
        /// tax inputs, so a new instance has a complete object tree.
        /// </summary>
        public void init()
        {
            this.Berechnung1 = new RenditerechnerDetail();
            this.Berechnung2 = new RenditerechnerDetail();
            this.Berechnung3 = new RenditerechnerDetail();
        }

        public void toFinanzplanerKern(Finanzplaner.Rechner.Renditerechner.Renditerechner f, Finanzplaner.Rechner.Renditerechner.Renditerechner kopie, bool force_overwrite)
        {
            // force_overwrite applies only here. The three detail conversions below always pass
            // false and so merge against kopie's details even in a forced call.
            if (force_overwrite || kopie.AnzahlBerechnungen != this.AnzahlBerechnungen)
            {
                f.AnzahlBerechnungen = this.AnzahlBerechnungen;
            }
            // The core detail is created first when missing so the child call has a target. That
            // call reads kopie.Berechnung1, which must then be non-null.
            if (f.Berechnung1 == null)
            {
                f.Berechnung1 = new Finanzplaner.Rechner.Renditerechner.RenditerechnerDetail();
            }
            if (this.Berechnung1 != null)
            {
                this.Berechnung1.toFinanzplanerKern(f.Berechnung1, kopie.Berechnung1, false);
            }
            else
            {
                // A null local detail resets the core detail to a new default instance, discarding
                // what f held.
                f.Berechnung1 = new Finanzplaner.Rechner.Renditerechner.RenditerechnerDetail();
            }
            // Berechnung2 and Berechnung3 repeat the same steps: create if missing, then merge, or
            // reset when the local detail is null.
            if (f.Berechnung2 == null)
            {
                f.Berechnung2 = new Finanzplaner.Rechner.Renditerechner.RenditerechnerDetail();
            }
            if (this.Berechnung2 != null)
            {
                this.Berechnung2.toFinanzplanerKern(f.Berechnung2, kopie.Berechnung2, false);
            }
            else
            {
                f.Berechnung2 = new Finanzplaner.Rechner.Renditerechner.RenditerechnerDetail();
            }
            if (f.Berechnung3 == null)
            {
                f.Berechnung3 = new Finanzplaner.Rechner.Renditerechner.RenditerechnerDetail();
            }
            if (this.Berechnung3 != null)
            {
                this.Berechnung3.toFinanzplanerKern(f.Berechnung3, kopie.Berechnung3, false);
            }
            else
            {
                f.Berechnung3 = new Finanzplaner.Rechner.Renditerechner.RenditerechnerDetail();
            }
        }

        /// <summary>
        /// Copies the count and each detail unconditionally, creating missing local details first.
        /// f and its three details must be non-null.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.Renditerechner.Renditerechner f)
        {
            this.AnzahlBerechnungen = f.AnzahlBerechnungen;
            if (this.Berechnung1 == null)
            {
                this.Berechnung1 = new Webservice.Eingaben.RenditerechnerDetail();
            }
            this.Berechnung1.fromFinanzplanerKern(f.Berechnung1);
            if (this.Berechnung2 == null)
            {
                this.Berechnung2 = new Webservice.Eingaben.RenditerechnerDetail();
            }
            this.Berechnung2.fromFinanzplanerKern(f.Berechnung2);
            if (this.Berechnung3 == null)
            {
                this.Berechnung3 = new Webservice.Eingaben.RenditerechnerDetail();
            }
            this.Berechnung3.fromFinanzplanerKern(f.Berechnung3);
        }
    }

    /// <summary>
    /// Inputs of one calculation. Both conversions pass values through as they are, with no range
    /// checks, so zero or negative amounts reach the other side unchanged.
    /// </summary>
    [Serializable]
    public class RenditerechnerDetail
    {
        public string Beschreibung;

        public double EinmalanlageBrutto;

        public double AusgabekostenEinmal;

        public double SparrrateBrutto;

        public double AusgabekostenSpar;

        public double KostenAufGebildetesKapital;

        public double Fixkosten;

        public double Abschlusskosten;

        public int AbschkusskostenDauer;

        public double AbschlusskostenEuro;

        public int AbschkusskostenEuroDauer;

        public double TER;

        public double SonstigeKosten;

        public double VerwaltungskostenAnfangskapital;

        public double VerwaltungskostenSparrate;

        public double Dynamik;

        public int DynamikJahre;

        public Finanzplaner.eZahlungsweise Zahlungen_pa;

        /// <summary>
        /// Local durations are Webservice Alter objects. Toward the core they become new
        /// Finanzplaner.Alter instances built from Jahre and Monate.
        /// </summary>
        public Webservice.Eingaben.Alter Einzahlungsdauer;

        public Webservice.Eingaben.Alter Anlagedauer;

        public double ErwarteteAuszahlungVorSteuern;

        /// <summary>
        /// Converted by its own methods into a core TabellenRechner.SteuerEingaben.
        /// </summary>
        public Webservice.Eingaben.SteuerEingaben SteuerEingaben;

        public double Inflationsrate;

        public RenditerechnerDetail()
        {
            this.init();
        }

        /// <summary>
        /// Creates only the nested objects; scalars keep the language defaults and Beschreibung
        /// stays null.
        /// </summary>
        public void init()
        {
            this.Einzahlungsdauer = new Alter();
            this.Anlagedauer = new Alter();
            this.SteuerEingaben = new SteuerEingaben();
        }

        public void toFinanzplanerKern(Finanzplaner.Rechner.Renditerechner.RenditerechnerDetail f, Finanzplaner.Rechner.Renditerechner.RenditerechnerDetail kopie, bool force_overwrite)
        {
            // Scalars follow the merge rule: written when forced or when different from kopie,
            // else f keeps its value. Example: with kopie.TER 0.5 and this 0.5, an f holding 0.7
            // stays at 0.7, while this 0.6 writes 0.6. Doubles compare exactly, so any tiny
            // rounding difference counts as a change.
            if (force_overwrite || kopie.Beschreibung != this.Beschreibung)
            {
                f.Beschreibung = this.Beschreibung;
            }
            if (force_overwrite || kopie.EinmalanlageBrutto != this.EinmalanlageBrutto)
            {
                f.EinmalanlageBrutto = this.EinmalanlageBrutto;
            }
            if (force_overwrite || kopie.AusgabekostenEinmal != this.AusgabekostenEinmal)
            {
                f.AusgabekostenEinmal = this.AusgabekostenEinmal;
            }
            if (force_overwrite || kopie.SparrrateBrutto != this.SparrrateBrutto)
            {
                f.SparrrateBrutto = this.SparrrateBrutto;
            }
            if (force_overwrite || kopie.AusgabekostenSpar != this.AusgabekostenSpar)
            {
                f.AusgabekostenSpar = this.AusgabekostenSpar;
            }
            if (force_overwrite || kopie.KostenAufGebildetesKapital != this.KostenAufGebildetesKapital)
            {
                f.KostenAufGebildetesKapital = this.KostenAufGebildetesKapital;
            }
            if (force_overwrite || kopie.Fixkosten != this.Fixkosten)
            {
                f.Fixkosten = this.Fixkosten;
            }
            if (force_overwrite || kopie.Abschlusskosten != this.Abschlusskosten)
            {
                f.Abschlusskosten = this.Abschlusskosten;
            }
            if (force_overwrite || kopie.AbschkusskostenDauer != this.AbschkusskostenDauer)
            {
                f.AbschkusskostenDauer = this.AbschkusskostenDauer;
            }
            if (force_overwrite || kopie.AbschlusskostenEuro != this.AbschlusskostenEuro)
            {
                f.AbschlusskostenEuro = this.AbschlusskostenEuro;
            }
            if (force_overwrite || kopie.AbschkusskostenEuroDauer != this.AbschkusskostenEuroDauer)
            {
                f.AbschkusskostenEuroDauer = this.AbschkusskostenEuroDauer;
            }
            if (force_overwrite || kopie.TER != this.TER)
            {
                f.TER = this.TER;
            }
            if (force_overwrite || kopie.SonstigeKosten != this.SonstigeKosten)
            {
                f.SonstigeKosten = this.SonstigeKosten;
            }
            if (force_overwrite || kopie.VerwaltungskostenAnfangskapital != this.VerwaltungskostenAnfangskapital)
            {
                f.VerwaltungskostenAnfangskapital = this.VerwaltungskostenAnfangskapital;
            }
            if (force_overwrite || kopie.VerwaltungskostenSparrate != this.VerwaltungskostenSparrate)
            {
                f.VerwaltungskostenSparrate = this.VerwaltungskostenSparrate;
            }
            if (force_overwrite || kopie.Dynamik != this.Dynamik)
            {
                f.Dynamik = this.Dynamik;
            }
            if (force_overwrite || kopie.DynamikJahre != this.DynamikJahre)
            {
                f.DynamikJahre = this.DynamikJahre;
            }
            if (force_overwrite || kopie.Zahlungen_pa != this.Zahlungen_pa)
            {
                f.Zahlungen_pa = this.Zahlungen_pa;
            }
            // Durations ignore force_overwrite. f.Einzahlungsdauer is made non-null, then replaced
            // by a new Alter only when Jahre or Monate differ from kopie's, so
            // kopie.Einzahlungsdauer must be non-null whenever the local one is. Example: local 10
            // years 6 months against kopie 10 years 0 months gives f a new Alter(10, 6). Equal
            // values keep f's existing object even if it holds other numbers.
            if (f.Einzahlungsdauer == null)
            {
                f.Einzahlungsdauer = new Finanzplaner.Alter();
            }
            if (this.Einzahlungsdauer != null)
            {
                if (this.Einzahlungsdauer.Jahre != kopie.Einzahlungsdauer.Jahre || this.Einzahlungsdauer.Monate != kopie.Einzahlungsdauer.Monate)
                {
                    f.Einzahlungsdauer = new Finanzplaner.Alter(this.Einzahlungsdauer.Jahre, this.Einzahlungsdauer.Monate);
                }
            }
            else
            {
                // A null local duration resets the core value to a default Alter.
                f.Einzahlungsdauer = new Finanzplaner.Alter();
            }
            // Anlagedauer follows the same rules as Einzahlungsdauer.
            if (f.Anlagedauer == null)
            {
                f.Anlagedauer = new Finanzplaner.Alter();
            }
            if (this.Anlagedauer != null)
            {
                if (this.Anlagedauer.Jahre != kopie.Anlagedauer.Jahre || this.Anlagedauer.Monate != kopie.Anlagedauer.Monate)
                {
                    f.Anlagedauer = new Finanzplaner.Alter(this.Anlagedauer.Jahre, this.Anlagedauer.Monate);
                }
            }
            else
            {
                f.Anlagedauer = new Finanzplaner.Alter();
            }
            if (force_overwrite || kopie.ErwarteteAuszahlungVorSteuern != this.ErwarteteAuszahlungVorSteuern)
            {
                f.ErwarteteAuszahlungVorSteuern = this.ErwarteteAuszahlungVorSteuern;
            }
            // Tax inputs are created in f when missing and always merged with false, even when
            // this call is forced. kopie.SteuerEingaben is passed straight through.
            if (f.SteuerEingaben == null)
            {
                f.SteuerEingaben = new Finanzplaner.Rechner.TabellenRechner.SteuerEingaben();
            }
            if (this.SteuerEingaben != null)
            {
                this.SteuerEingaben.toFinanzplanerKern(f.SteuerEingaben, kopie.SteuerEingaben, false);
            }
            else
            {
                // A null local tax object resets f's to a new default one.
                f.SteuerEingaben = new Finanzplaner.Rechner.TabellenRechner.SteuerEingaben();
            }
            if (force_overwrite || kopie.Inflationsrate != this.Inflationsrate)
            {
                f.Inflationsrate = this.Inflationsrate;
            }
        }

        /// <summary>
        /// Copies every value back unconditionally, in declaration order, reusing existing nested
        /// objects. f and its nested objects must be non-null, since they are read or passed on
        /// directly.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.Rechner.Renditerechner.RenditerechnerDetail f)
        {
            this.Beschreibung = f.Beschreibung;
            this.EinmalanlageBrutto = f.EinmalanlageBrutto;
            this.AusgabekostenEinmal = f.AusgabekostenEinmal;
            this.SparrrateBrutto = f.SparrrateBrutto;
            this.AusgabekostenSpar = f.AusgabekostenSpar;
            this.KostenAufGebildetesKapital = f.KostenAufGebildetesKapital;
            this.Fixkosten = f.Fixkosten;
            this.Abschlusskosten = f.Abschlusskosten;
            this.AbschkusskostenDauer = f.AbschkusskostenDauer;
            this.AbschlusskostenEuro = f.AbschlusskostenEuro;
            this.AbschkusskostenEuroDauer = f.AbschkusskostenEuroDauer;
            this.TER = f.TER;
            this.SonstigeKosten = f.SonstigeKosten;
            this.VerwaltungskostenAnfangskapital = f.VerwaltungskostenAnfangskapital;
            this.VerwaltungskostenSparrate = f.VerwaltungskostenSparrate;
            this.Dynamik = f.Dynamik;
            this.DynamikJahre = f.DynamikJahre;
            this.Zahlungen_pa = f.Zahlungen_pa;
            if (this.Einzahlungsdauer == null)
            {
                this.Einzahlungsdauer = new Webservice.Eingaben.Alter();
            }
            this.Einzahlungsdauer.fromFinanzplanerKern(f.Einzahlungsdauer);
            if (this.Anlagedauer == null)
            {
                this.Anlagedauer = new Webservice.Eingaben.Alter();
            }
            this.Anlagedauer.fromFinanzplanerKern(f.Anlagedauer);
            this.ErwarteteAuszahlungVorSteuern = f.ErwarteteAuszahlungVorSteuern;
            if (this.SteuerEingaben == null)
            {
                this.SteuerEingaben = new Webservice.Eingaben.SteuerEingaben();
            }
            this.SteuerEingaben.fromFinanzplanerKern(f.SteuerEingaben);
            this.Inflationsrate = f.Inflationsrate;
        }
    }
}
