using Finanzplaner.Common;

namespace Finanzplaner.Schnittstellen.DceQuote
{
}
