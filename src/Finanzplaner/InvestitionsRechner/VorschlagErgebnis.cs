/*
 * Holds the figures of one proposal, or the sum over all proposals, in public fields that callers
 * write directly; nothing reports changes to them.
 */
namespace Finanzplaner.InvestitionsRechner
{
    /// <summary>
    /// Ergebnis eines Vorschlags (oder die Summe aller Vorschläge): Rente, Verrentungskapital und
    /// Beiträge, dazu die Berechnung des Durchführungswegs.
    /// </summary>
    public sealed class VorschlagErgebnis
    {
        public DurchfuehrungswegErgebnis DurchfuehrungswegErgebnis;
        public double Rente;
        public double NettoRente;
        public double Verrentungskapital;
        public double BruttoBeitrag;
        public double BruttoBeitragAG;
        public double NettoBeitrag;
        public double RenditeAnsparphase;
        public double RenditeAuszahlungsphase;
        public double Effektivzins;

        /// <summary>
        /// Puts every figure back to zero and the route result to null, so the instance can be
        /// filled again, for example for a new sum, with nothing left over from the last run.
        /// </summary>
        public void Clear()
        {
            DurchfuehrungswegErgebnis = null;
            Rente = 0;
            NettoRente = 0;
            Verrentungskapital = 0;
            BruttoBeitrag = 0;
            BruttoBeitragAG = 0;
            NettoBeitrag = 0;
            RenditeAnsparphase = 0;
            RenditeAuszahlungsphase = 0;
            Effektivzins = 0;
        }
    }
}
