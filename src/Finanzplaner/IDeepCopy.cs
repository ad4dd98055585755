namespace Finanzplaner
{
    /// <summary>
    /// Interface besagt das Objekt eine DeepCopy-Methode unterstützen kann 
    /// </summary>
    public interface IDeepCopy<T>
    {
        /// <summary>
        /// Gibt ein Objekt der angegebenen Klasse als DeepCopy zurück, bei dem alle PropertyKomponenten in der Hierarchie unabhängig vom Original sind.
        /// </summary>
        T DeepCopy();
    }
}
