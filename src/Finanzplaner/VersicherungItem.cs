using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner
{
    /// <summary>
    /// Eine Zeile der Vertragsübersicht: ein Vertrag des Falls, entweder eine Vorsorge oder eine
    /// sonstige Versicherung. item ist der Vertrag selbst, Änderungen wirken direkt im Fall.
    /// </summary>
    public sealed class VersicherungItem
    {
        public VersicherungItem(Vorsorge vorsorge)
        {
            item = vorsorge;
        }

        public VersicherungItem(SonstigeVersicherung versicherung)
        {
            item = versicherung;
        }

        /// <summary>
        /// Der Vertrag: eine <see cref="Vorsorge"/> oder eine <see cref="SonstigeVersicherung"/>.
        /// </summary>
        public object item { get; private set; }

        /// <summary>
        /// Ob der Vertrag in Summen und Berechnungen zählt.
        /// </summary>
        public bool Aktiv
        {
            get
            {
                Vorsorge v = item as Vorsorge;
                return v != null ? v.Aktiv : ((SonstigeVersicherung)item).Aktiv;
            }
        }
    }
}
