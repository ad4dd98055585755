using Finanzplaner.Common.Exceptions;
using Finanzplaner.Common.DatenExport;
using Finanzplaner.Common;

namespace Finanzplaner.Schnittstellen.DceQuote
{
}
