/*
 * Moves accident-tariff inputs between this web-service form and the matching Finanzplaner core
 * objects, in both directions. Each input holds a progression setting, a description and seven
 * fixed rows, each row carrying four numbers. toFinanzplanerKern writes into a core object only
 * the values that differ from a snapshot passed as kopie, unless overwriting is forced.
 * fromFinanzplanerKern copies every core value back without comparing, recreating any missing row
 * first.
 */
using Finanzplaner;
using System;

namespace Webservice.Eingaben
{
    /// <summary>
    /// The rows are seven separate public fields rather than a collection, so each step below is
    /// written out once per row.
    /// </summary>
    [Serializable()]
    public class UnfallTarifEingaben
    {

        public eUnfallProgression ProgressionvorhandeneUnfallversicherung;
        public string Beschreibung;

        /// <summary>
        /// The constructor fills these through init, so a new object never holds a null row, but
        /// the public fields can later be set to null by callers.
        /// </summary>
        public UnfallTarifEingabenZeile Zeile0;
        public UnfallTarifEingabenZeile Zeile1;
        public UnfallTarifEingabenZeile Zeile2;
        public UnfallTarifEingabenZeile Zeile3;
        public UnfallTarifEingabenZeile Zeile4;
        public UnfallTarifEingabenZeile Zeile5;
        public UnfallTarifEingabenZeile Zeile6;

        public UnfallTarifEingaben()
        {
            this.init();
        }
        /// <summary>
        /// Calling init again replaces every row with an empty one and drops its values; the
        /// progression and description are left as they are.
        /// </summary>
        public void init()
        {
            Zeile0 = new UnfallTarifEingabenZeile();
            Zeile1 = new UnfallTarifEingabenZeile();
            Zeile2 = new UnfallTarifEingabenZeile();
            Zeile3 = new UnfallTarifEingabenZeile();
            Zeile4 = new UnfallTarifEingabenZeile();
            Zeile5 = new UnfallTarifEingabenZeile();
            Zeile6 = new UnfallTarifEingabenZeile();
        }
        /// <summary>
        /// A top-level field is written to f only when force_overwrite is set or it differs from
        /// kopie; an unchanged field keeps f's current value. Example: kopie and this both hold
        /// Beschreibung "A" and f holds "B", so f keeps "B"; with this set to "C", f becomes "C".
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.UnfallTarifEingaben f, Finanzplaner.UnfallTarifEingaben kopie, bool force_overwrite)
        {
            if ((force_overwrite || (kopie.ProgressionvorhandeneUnfallversicherung != this.ProgressionvorhandeneUnfallversicherung))) { f.ProgressionvorhandeneUnfallversicherung = this.ProgressionvorhandeneUnfallversicherung; }
            if ((force_overwrite || (kopie.Beschreibung != this.Beschreibung))) { f.Beschreibung = this.Beschreibung; }
            // f's row is created first so the row call below always has a target to write into.
            if ((f.Zeile0 == null)) { f.Zeile0 = new Finanzplaner.UnfallTarifEingabenZeile(); }
            // Each row is passed false instead of force_overwrite, so row fields are always
            // compared against kopie's row, even on a forced call.
            if ((this.Zeile0 != null))
            {
                (this.Zeile0).toFinanzplanerKern(f.Zeile0, kopie.Zeile0, false);
            }
            else
            {
                // A null row here resets f's row to a new empty one, dropping its values whatever
                // kopie holds.
                f.Zeile0 = new Finanzplaner.UnfallTarifEingabenZeile();
            }
            if ((f.Zeile1 == null)) { f.Zeile1 = new Finanzplaner.UnfallTarifEingabenZeile(); }
            if ((this.Zeile1 != null))
            {
                (this.Zeile1).toFinanzplanerKern(f.Zeile1, kopie.Zeile1, false);
            }
            else
            {
                f.Zeile1 = new Finanzplaner.UnfallTarifEingabenZeile();
            }
            if ((f.Zeile2 == null)) { f.Zeile2 = new Finanzplaner.UnfallTarifEingabenZeile(); }
            if ((this.Zeile2 != null))
            {
                (this.Zeile2).toFinanzplanerKern(f.Zeile2, kopie.Zeile2, false);
            }
            else
            {
                f.Zeile2 = new Finanzplaner.UnfallTarifEingabenZeile();
            }
            if ((f.Zeile3 == null)) { f.Zeile3 = new Finanzplaner.UnfallTarifEingabenZeile(); }
            if ((this.Zeile3 != null))
            {
                (this.Zeile3).toFinanzplanerKern(f.Zeile3, kopie.Zeile3, false);
            }
            else
            {
                f.Zeile3 = new Finanzplaner.UnfallTarifEingabenZeile();
            }
            if ((f.Zeile4 == null)) { f.Zeile4 = new Finanzplaner.UnfallTarifEingabenZeile(); }
            if ((this.Zeile4 != null))
            {
                (this.Zeile4).toFinanzplanerKern(f.Zeile4, kopie.Zeile4, false);
            }
            else
            {
                f.Zeile4 = new Finanzplaner.UnfallTarifEingabenZeile();
            }
            if ((f.Zeile5 == null)) { f.Zeile5 = new Finanzplaner.UnfallTarifEingabenZeile(); }
            if ((this.Zeile5 != null))
            {
                (this.Zeile5).toFinanzplanerKern(f.Zeile5, kopie.Zeile5, false);
            }
            else
            {
                f.Zeile5 = new Finanzplaner.UnfallTarifEingabenZeile();
            }
            if ((f.Zeile6 == null)) { f.Zeile6 = new Finanzplaner.UnfallTarifEingabenZeile(); }
            if ((this.Zeile6 != null))
            {
                (this.Zeile6).toFinanzplanerKern(f.Zeile6, kopie.Zeile6, false);
            }
            else
            {
                f.Zeile6 = new Finanzplaner.UnfallTarifEingabenZeile();
            }
        }
        /// <summary>
        /// Copies without a snapshot, so every value here is replaced by the core object's value.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.UnfallTarifEingaben f)
        {
            this.ProgressionvorhandeneUnfallversicherung = f.ProgressionvorhandeneUnfallversicherung;
            this.Beschreibung = f.Beschreibung;
            // A row set to null since construction is recreated here, because the row copy needs
            // an instance to fill.
            if ((this.Zeile0 == null)) { this.Zeile0 = new Webservice.Eingaben.UnfallTarifEingabenZeile(); }
            (this.Zeile0).fromFinanzplanerKern(f.Zeile0);
            if ((this.Zeile1 == null)) { this.Zeile1 = new Webservice.Eingaben.UnfallTarifEingabenZeile(); }
            (this.Zeile1).fromFinanzplanerKern(f.Zeile1);
            if ((this.Zeile2 == null)) { this.Zeile2 = new Webservice.Eingaben.UnfallTarifEingabenZeile(); }
            (this.Zeile2).fromFinanzplanerKern(f.Zeile2);
            if ((this.Zeile3 == null)) { this.Zeile3 = new Webservice.Eingaben.UnfallTarifEingabenZeile(); }
            (this.Zeile3).fromFinanzplanerKern(f.Zeile3);
            if ((this.Zeile4 == null)) { this.Zeile4 = new Webservice.Eingaben.UnfallTarifEingabenZeile(); }
            (this.Zeile4).fromFinanzplanerKern(f.Zeile4);
            if ((this.Zeile5 == null)) { this.Zeile5 = new Webservice.Eingaben.UnfallTarifEingabenZeile(); }
            (this.Zeile5).fromFinanzplanerKern(f.Zeile5);
            if ((this.Zeile6 == null)) { this.Zeile6 = new Webservice.Eingaben.UnfallTarifEingabenZeile(); }
            (this.Zeile6).fromFinanzplanerKern(f.Zeile6);
        }
    }

    [Serializable()]
    public class UnfallTarifEingabenZeile
    {

        public double Schrittweite;
        public int LeistungJe;
        public int bis;
        public double Mehrleistung;


        /// <summary>
        /// init is empty here, so all four numbers start at zero.
        /// </summary>
        public UnfallTarifEingabenZeile()
        {
            this.init();
        }
        public void init()
        {
        }
        /// <summary>
        /// Each of the four numbers follows the same rule as the top-level fields. Example:
        /// kopie.bis 10, this.bis 10 and f.bis 20, so f keeps 20; with this.bis 15, f.bis becomes
        /// 15.
        /// </summary>
        public void toFinanzplanerKern(Finanzplaner.UnfallTarifEingabenZeile f, Finanzplaner.UnfallTarifEingabenZeile kopie, bool force_overwrite)
        {
            if ((force_overwrite || (kopie.Schrittweite != this.Schrittweite))) { f.Schrittweite = this.Schrittweite; }
            if ((force_overwrite || (kopie.LeistungJe != this.LeistungJe))) { f.LeistungJe = this.LeistungJe; }
            if ((force_overwrite || (kopie.bis != this.bis))) { f.bis = this.bis; }
            if ((force_overwrite || (kopie.Mehrleistung != this.Mehrleistung))) { f.Mehrleistung = this.Mehrleistung; }
        }
        /// <summary>
        /// All four values are overwritten with no comparison.
        /// </summary>
        public void fromFinanzplanerKern(Finanzplaner.UnfallTarifEingabenZeile f)
        {
            this.Schrittweite = f.Schrittweite;
            this.LeistungJe = f.LeistungJe;
            this.bis = f.bis;
            this.Mehrleistung = f.Mehrleistung;
        }
    }
}
