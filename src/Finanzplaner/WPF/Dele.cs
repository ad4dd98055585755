/*
 * Public delegate that takes no arguments and returns nothing, for argument-free callbacks.
 */
namespace Finanzplaner.WPF
{
  public delegate void Dele();
}
