using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    /// <summary>
    /// Die Geeignetheitsprüfung eines Falls: Berechnen übernimmt die monatlichen Nettoeinkünfte,
    /// die der Fall in den Eingaben der Finanzanalyse hält, in die finanziellen Verhältnisse der
    /// Prüfung: den Kunden, den Partner wie in der Finanzanalyse nur bei zwei Personen im
    /// Haushalt, wenn er berücksichtigt wird.
    /// </summary>
    public sealed class GeeignetheitspruefungRechner
    {
        private readonly Fall _fall;

        public GeeignetheitspruefungRechner(Fall fall)
        {
            _fall = fall;
            FinanzielleVerhaeltnisse = new GeeignetheitspruefungEingabenFinanzielleVerhaeltnisse();
        }

        /// <summary>
        /// Die finanziellen Verhältnisse, wie Berechnen sie aus dem Fall gebildet hat.
        /// </summary>
        public GeeignetheitspruefungEingabenFinanzielleVerhaeltnisse FinanzielleVerhaeltnisse { get; private set; }

        public void Berechnen()
        {
            var ergebnis = new GeeignetheitspruefungEingabenFinanzielleVerhaeltnisse();
            var eingaben = _fall?.FinanzanalyseNormEingaben;
            if (eingaben != null)
            {
                Addiere(ergebnis, eingaben.Kunde);
                if (_fall.AnzahlPersonen == 2 && eingaben.PartnerBeruecksichtigen)
                    Addiere(ergebnis, eingaben.Partner);
            }
            FinanzielleVerhaeltnisse = ergebnis;
        }

        /// <summary>
        /// Erwerbs-, Renten- und Vermögenseinkommen gehen in ihre Felder, Vermietung, Betrieb und
        /// Sonstiges in die sonstigen Einkünfte.
        /// </summary>
        private static void Addiere(GeeignetheitspruefungEingabenFinanzielleVerhaeltnisse ergebnis, FinanzAnalyseNorm_Eingaben_Person person)
        {
            if (person == null)
                return;
            ergebnis.NettoGehalt += person.Nettoerwerbseinkommen;
            ergebnis.Renten += person.Nettorenteneinkommen;
            ergebnis.Kapitaleinkuenfte += person.Nettovermoegenseinkommen + person.NettovermoegenseinkommenSonstige;
            ergebnis.SonstigeEinkuenfte += person.NettoeinkommenVermietungVerpachtung + person.NettovermoegenseinkommenBetrieb
                + person.SonstigeNettoeinkommen;
        }
    }
}
