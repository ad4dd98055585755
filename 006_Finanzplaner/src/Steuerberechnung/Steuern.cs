namespace Finanzplaner.Steuerberechnung
{
    /// <summary>
    /// The income tax calculation <see cref="Finanzplaner.Steuern"/> under the name used by the
    /// Günstigerprüfung.
    /// </summary>
    public class Steuern : Finanzplaner.Steuern
    {
    }
}
