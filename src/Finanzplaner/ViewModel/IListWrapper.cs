namespace Finanzplaner.ViewModel
{
    /// <summary>
    /// Ein Objekt, das eine Liste von Einträgen hält und nach außen wie eine Liste bedient wird.
    /// </summary>
    /// <typeparam name="T">Typ der Einträge.</typeparam>
    public interface IListWrapper<T>
    {
        void Clear();

        void Add(T item);

        int Count { get; }

        T this[int index] { get; set; }
    }
}
