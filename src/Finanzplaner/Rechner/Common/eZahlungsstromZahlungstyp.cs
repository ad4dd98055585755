/*
 * Direction of a payment flow: Einzahlung is zero and Auszahlung is one.
 */
namespace Finanzplaner.Rechner.Common
{
    public enum eZahlungsstromZahlungstyp
    {
        Einzahlung = 0,
        Auszahlung,
    }
}
