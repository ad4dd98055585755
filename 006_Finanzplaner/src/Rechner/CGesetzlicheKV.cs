using Finanzplaner.Common;
using Finanzplaner.Common.Exceptions;
using Finanzplaner.Kundenverwaltung;


namespace Finanzplaner.Rechner
{
}
