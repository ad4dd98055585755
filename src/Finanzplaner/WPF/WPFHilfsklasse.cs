using System;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// Runs a dialog call (DialogParameter) from a control's event handler; Sender is the control that asks.
    /// TriggerVertragInformationAction tells the contract views that a contract's data (its
    /// name) was changed outside them.
    /// </summary>
    internal sealed class WPFHilfsklasse
    {
        internal object Sender;
        internal WPFDialogAusrufenParameter DialogParameter;

        /// <summary>Raised when contract information was changed outside the contract views.</summary>
        internal static event Action VertragInformationGeaendert;

        internal void WPFDialogAusrufen(object sender, EventArgs e)
        {
            if (DialogParameter == null || DialogParameter.Ziel == null)
                return;
            DialogParameter.Ziel(DialogParameter.ParameterListe ?? new object[0]);
        }

        internal static void TriggerVertragInformationAction()
        {
            VertragInformationGeaendert?.Invoke();
        }
    }
}
