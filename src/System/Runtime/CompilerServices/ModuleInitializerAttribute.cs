namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Marks a method that runs when the assembly is loaded (C# 9 module initializer). .NET Framework
    /// 4.8 does not ship the attribute; the compiler accepts it from any namespace-matching type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    internal sealed class ModuleInitializerAttribute : Attribute
    {
    }
}
