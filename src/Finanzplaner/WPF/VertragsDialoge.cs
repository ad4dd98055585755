using System;
using Finanzplaner.Kundenverwaltung;
using Finanzplaner.ViewModel;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// The contract dialogs the retirement display calls for an expense or a provision of the
    /// open case. Parameter 0 is the contract's index in Fall.Ausgaben.Liste or
    /// Fall.Vorsorgen.Liste (or, for editing from a bar, the display item). Removing asks first;
    /// activating and deactivating set Aktiv; editing is handed to the window that shows the
    /// contract editors (VertragBearbeiten).
    /// </summary>
    internal sealed class VertragsDialoge
    {
        /// <summary>
        /// Raised to open the editor of a contract: the payment type (Ausgabe or Vorsorge) and the
        /// parameters of the call.
        /// </summary>
        internal event Action<eZahlungstyp, object[]> VertragBearbeiten;

        internal Action<object[]> FrageNachWeiterEinAusgabeHin => p => VertragBearbeiten?.Invoke(eZahlungstyp.Ausgabe, p);
        internal Action<object[]> FrageNachWeiterVorHin => p => VertragBearbeiten?.Invoke(eZahlungstyp.Vorsorge, p);
        internal Action<object[]> FrageNachEntferneAusgabeHin => p => Entferne(Fall.Ausgaben.Liste, p, "die Ausgabe");
        internal Action<object[]> FrageNachEntferneVorHin => p => Entferne(Fall.Vorsorgen.Liste, p, "die Vorsorge");
        internal Action<object[]> FrageNachAktiviereAusgabeHin => p => { Ausgabe a = Eintrag(Fall.Ausgaben.Liste, p); if (a != null) a.Aktiv = true; };
        internal Action<object[]> FrageNachAktiviereVorHin => p => { Vorsorge v = Eintrag(Fall.Vorsorgen.Liste, p); if (v != null) v.Aktiv = true; };
        internal Action<object[]> FrageNachDeaktiviereAusgabeHin => p => { Ausgabe a = Eintrag(Fall.Ausgaben.Liste, p); if (a != null) a.Aktiv = false; };
        internal Action<object[]> FrageNachDeaktiviereVorHin => p => { Vorsorge v = Eintrag(Fall.Vorsorgen.Liste, p); if (v != null) v.Aktiv = false; };

        private static Fall Fall => XmlDataWPF.Instance.Eingaben.Fall;

        private static T Eintrag<T>(FpList<T> liste, object[] p) where T : class
        {
            if (p == null || p.Length == 0 || !(p[0] is int index) || index < 0 || index >= liste.Count)
                return null;
            return liste[index];
        }

        private static void Entferne<T>(FpList<T> liste, object[] p, string was) where T : class
        {
            T eintrag = Eintrag(liste, p);
            if (eintrag != null && MessageBoxHelper.Question("Soll " + was + " wirklich gelöscht werden?", "Löschen"))
                liste.Remove(eintrag);
        }
    }
}
