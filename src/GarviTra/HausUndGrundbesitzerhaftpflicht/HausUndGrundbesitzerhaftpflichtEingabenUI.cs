/*
 * Visibility flags for the risk-type-specific input sections, driven by the risikoart setter; only
 * ZeigeMehrfamilienHaus starts true, matching that property's default.
 */
namespace GarviTra.HausUndGrundbesitzerhaftpflicht
{
    public class HausUndGrundbesitzerhaftpflichtEingabenUI
    {
        public bool ZeigeGewerbefleache;
        public bool ZeigeVermietetsEinfamilienHaus;
        public bool ZeigeVermieteteEigenstumswohnung;
        public bool ZeigeUnbebautesGrundstueck;
        public bool ZeigeGaragengrunedstueck;
        public bool ZeigeMehrfamilienHaus = true;
    }
}
