namespace Finanzplaner
{
    /// <summary>
    /// The optimisation documentation of a contract (IVertragBase.OptimierungsDokumentation).
    /// No part of the program reads or writes a member of it yet, so it holds none.
    /// </summary>
    public sealed class OptimierungsDokumentation
    {
    }
}
