/*
 * Three kinds of pension; Dienstunfaehigkeit is zero and so the default.
 */
using Finanzplaner.Common;
using Finanzplaner.Kundenverwaltung;

namespace Finanzplaner.Rechner
{
    public enum ePensiontyp { Dienstunfaehigkeit, Dienstunfall, Ruhegehalt }
}
