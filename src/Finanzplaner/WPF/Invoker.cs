/*
 * Internal delegate with no arguments or result, visible only inside this assembly.
 */
namespace Finanzplaner.WPF
{
  internal delegate void Invoker();
}
