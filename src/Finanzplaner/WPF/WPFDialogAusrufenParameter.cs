using System;

namespace Finanzplaner.WPF
{
    /// <summary>
    /// A dialog call: the target (one of the VertragsDialogHalter.Parent actions) and the parameters it receives.
    /// </summary>
    internal sealed class WPFDialogAusrufenParameter
    {
        internal Action<object[]> Ziel;
        internal object[] ParameterListe = new object[0];
    }
}
