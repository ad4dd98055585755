/*
 * Mutable holder for three values of independent types, set through the constructor or the First,
 * Second and Third properties; the parameterless constructor leaves all three at their default
 * values.
 */
namespace Finanzplaner.Allgemein
{
    public sealed class Tripple<T, U, V>
    {
        private T _first;
        private U _second;
        private V _third;

        public Tripple()
        {
        }

        public Tripple(T first, U second, V third)
        {
            this.First = first;
            this.Second = second;
            this.Third = third;
        }

        public T First
        {
            get { return this._first; }
            set { this._first = value; }
        }
        public U Second
        {
            get { return _second; }
            set { _second = value; }
        }
        public V Third
        {
            get { return _third; }
            set { _third = value; }
        }
    }
}
