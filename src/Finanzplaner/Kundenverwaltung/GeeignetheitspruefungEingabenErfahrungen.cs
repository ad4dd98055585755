using Finanzplaner.ViewModel;

namespace Finanzplaner.Kundenverwaltung
{
    /// <summary>
    /// Der Teil "Erfahrungen" der Geeignetheitsprüfung. Die Angaben selbst (Anlagehorizont,
    /// Wertverlust, Finanzdienstleistungen ...) stehen in GeeignetheitspruefungEingaben; dieses
    /// Objekt meldet nur Änderungen an seine Eingaben weiter.
    /// </summary>
    public sealed class GeeignetheitspruefungEingabenErfahrungen : ViewModelBase
    {
        public GeeignetheitspruefungEingabenErfahrungen()
        {
        }
    }
}
