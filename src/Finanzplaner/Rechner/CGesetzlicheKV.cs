using Finanzplaner.Common;
using Finanzplaner.Kundenverwaltung;


namespace Finanzplaner.Rechner
{
}
