/*
 * Holds five independent eVisibility values, one per named result area, which callers read and
 * write through plain properties with no checks or side effects.
 */
namespace Finanzplaner.Rechner
{
    public sealed class PflegegeldrechnerErgebnisVisi
    {
        eVisibility _zusatzkostenKosten;
        eVisibility _privateAbsicherungen;
        eVisibility _weitereEinnahmen;
        eVisibility _steuernSV;
        eVisibility _vorschlaege;

        /// <summary>
        /// The empty constructor leaves every field at the zero value of eVisibility until its
        /// setter runs.
        /// </summary>
        public PflegegeldrechnerErgebnisVisi()
        {
        }

        /// <summary>
        /// Each property forwards straight to its own backing field, so setting one value never
        /// changes the other four.
        /// </summary>
        public eVisibility ZusatzkostenKosten { get => _zusatzkostenKosten; set => _zusatzkostenKosten = value; }
        public eVisibility PrivateAbsicherungen { get => _privateAbsicherungen; set => _privateAbsicherungen = value; }
        public eVisibility WeitereEinnahmen { get => _weitereEinnahmen; set => _weitereEinnahmen = value; }
        public eVisibility SteuernSV { get => _steuernSV; set => _steuernSV = value; }
        public eVisibility Vorschlaege { get => _vorschlaege; set => _vorschlaege = value; }
    }
}
