/*
 * Extends List<T> so that changes made through the list's own members, through IList<T> or through
 * IList raise CollectionChanged. Every changing method funnels into a few members that raise the
 * event: the indexer setter, Add, Insert, RemoveAt, Clear and the Sort overloads. Range operations
 * loop over Add or RemoveAt, so a range yields one event per item, each with that item's index at
 * that moment. Reads go straight to List<T>.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;

namespace Finanzplaner.ViewModel
{
    /// <summary>
    /// Liste, die jede Änderung mit CollectionChanged meldet. Sie ist eine List&lt;T&gt;; die
    /// ändernden Methoden sind hier neu gefasst und melden auch über IList und IList&lt;T&gt;.
    /// Über eine Variable vom Typ List&lt;T&gt; geänderte Einträge meldet sie nicht.
    /// Mehrere Einträge auf einmal werden einzeln gemeldet; Clear und Sort melden Reset.
    /// </summary>
    /// <typeparam name="T">Typ der Einträge.</typeparam>
    public class FpList<T> : List<T>, IList<T>, IList, INotifyCollectionChanged
    {
        #region Konstruktoren

        public FpList()
        {
        }

        public FpList(int capacity)
            : base(capacity)
        {
        }

        public FpList(IEnumerable<T> collection)
            : base(collection)
        {
        }

        #endregion Konstruktoren

        /// <summary>
        /// Raised synchronously after the list has changed, so handlers already see the new
        /// contents.
        /// </summary>
        public event NotifyCollectionChangedEventHandler CollectionChanged;

        #region Ändernde Methoden

        public new T this[int index]
        {
            get => base[index];
            set
            {
                T alt = base[index];
                base[index] = value;
                // Replace carries both the new item and the replaced item at the same index.
                this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, value, alt, index));
            }
        }

        public new void Add(T item)
        {
            base.Add(item);
            // Add always places the item last, so its index is Count - 1 after adding.
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, this.Count - 1));
        }

        public new void AddRange(IEnumerable<T> collection)
        {
            // The input is copied first. That lets AddRange(this) run without changing the list it
            // is enumerating, and a null collection throws before anything is added.
            foreach (T item in new List<T>(collection))
            {
                this.Add(item);
            }
        }

        public new void Insert(int index, T item)
        {
            base.Insert(index, item);
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index));
        }

        public new bool Remove(T item)
        {
            // Only the first equal item is removed. The event comes from RemoveAt, with that
            // item's index.
            int index = this.IndexOf(item);
            if (index < 0)
            {
                return false;
            }
            this.RemoveAt(index);
            return true;
        }

        public new void RemoveAt(int index)
        {
            T item = base[index];
            base.RemoveAt(index);
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index));
        }

        public new void RemoveRange(int index, int count)
        {
            if (index < 0 || count < 0 || this.Count - index < count)
            {
                // Gleiche Ausnahme wie List<T>, bevor etwas entfernt ist.
                base.RemoveRange(index, count);
            }
            // Each removal at the same index shifts the next item into place. For example,
            // RemoveRange(2, 3) raises three Remove events, all at index 2.
            for (int i = 0; i < count; i++)
            {
                this.RemoveAt(index);
            }
        }

        public new int RemoveAll(Predicate<T> match)
        {
            if (match == null)
            {
                throw new ArgumentNullException(nameof(match));
            }

            int anzahl = 0;
            // Walking backward keeps the indexes of items not yet checked unchanged as items are
            // removed. Each removal raises its own event. If match throws, the items already
            // removed stay removed.
            for (int i = this.Count - 1; i >= 0; i--)
            {
                if (match(base[i]))
                {
                    this.RemoveAt(i);
                    anzahl++;
                }
            }
            return anzahl;
        }

        public new void Clear()
        {
            base.Clear();
            // Reset carries no items, so listeners have to re-read the whole list.
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public new void Sort()
        {
            base.Sort();
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public new void Sort(IComparer<T> comparer)
        {
            base.Sort(comparer);
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public new void Sort(Comparison<T> comparison)
        {
            base.Sort(comparison);
            this.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        #endregion Ändernde Methoden

        /// <summary>
        /// Gibt eine neue Liste zurück, deren Einträge Kopien sind: Einträge mit IDeepCopy&lt;T&gt;
        /// werden tief kopiert, die übrigen (Werte, Texte) übernommen.
        /// </summary>
        public FpList<T> DeepCopy()
        {
            var kopie = new FpList<T>(this.Count);
            foreach (T item in this)
            {
                // Copies go through Add, so events are raised only on the new list, which has no
                // handlers yet. An item that does not implement IDeepCopy<T> is shared by both
                // lists.
                kopie.Add(item is IDeepCopy<T> kopierbar ? kopierbar.DeepCopy() : item);
            }
            return kopie;
        }

        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // Protected virtual so a subclass can change how events are raised. With no handler
            // attached, nothing happens.
            this.CollectionChanged?.Invoke(this, e);
        }

        #region Schnittstellen (melden wie die öffentlichen Methoden)

        T IList<T>.this[int index]
        {
            get => base[index];
            // Setting through IList<T> is routed to the indexer that raises Replace.
            set => this[index] = value;
        }

        void ICollection<T>.Add(T item) => this.Add(item);

        void IList<T>.Insert(int index, T item) => this.Insert(index, item);

        bool ICollection<T>.Remove(T item) => this.Remove(item);

        void IList<T>.RemoveAt(int index) => this.RemoveAt(index);

        void ICollection<T>.Clear() => this.Clear();

        object IList.this[int index]
        {
            get => base[index];
            // A value of another type fails the cast and throws before the list changes.
            set => this[index] = (T)value;
        }

        int IList.Add(object value)
        {
            this.Add((T)value);
            // Returns the index where Add placed the item, which is always the last one.
            return this.Count - 1;
        }

        void IList.Insert(int index, object value) => this.Insert(index, (T)value);

        void IList.Remove(object value)
        {
            // A value that is not a T, including null, is ignored without error.
            if (value is T item)
            {
                this.Remove(item);
            }
        }

        void IList.RemoveAt(int index) => this.RemoveAt(index);

        void IList.Clear() => this.Clear();

        #endregion Schnittstellen
    }
}
