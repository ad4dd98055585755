using Finanzplaner.Common;

namespace Finanzplaner.Rechner
{
}
