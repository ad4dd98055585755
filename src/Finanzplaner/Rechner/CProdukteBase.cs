namespace Finanzplaner.Rechner
{
}
