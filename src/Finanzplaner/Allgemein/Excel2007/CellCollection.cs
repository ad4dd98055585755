/*
 * Stores cells as a sorted list of rows, each row a sorted list of cells keyed by column, with
 * both levels created on first use. The indexer is the only way cells get added, so reading an
 * empty position also grows the collection and RowCount. Enumeration runs by ascending row key,
 * then ascending column key.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Finanzplaner.Allgemein.Excel2007 {
    public sealed class CellCollection : IEnumerable {
        private SortedList<int, SortedList<int, Cell>> _SortedCells;

        public CellCollection() {
        }
        private SortedList<int, SortedList<int, Cell>> _sortedCells {
            get {
                if (_SortedCells == null) {
                    _SortedCells = new SortedList<int, SortedList<int, Cell>>();
                }
                return _SortedCells;
            }
        }

        /// <summary>
        /// Zeilenanzahl
        /// </summary>
        public int RowCount {
            get {
                return _sortedCells.Count;
            }
        }

        /// <summary>
        /// Reading [3, 2] on an empty collection adds row 3 and an empty cell at column 2 and
        /// returns it. Later reads return the same instance.
        /// </summary>
        public Cell this[int row, int col] {
            get {
                if (_sortedCells.ContainsKey(row) == false) {//Neue Zeile erstellen
                    _sortedCells.Add(row, new SortedList<int, Cell>());
                }
                if (_sortedCells[row].ContainsKey(col) == false) {//Neue Spalte erstellen
                    _sortedCells[row].Add(col, new Cell(row, col));
                }

                return _sortedCells[row][col];
            }
        }

        /// <summary>
        /// Throws KeyNotFoundException when the row is absent, but ignores an absent column. An
        /// emptied row stays and still counts in RowCount.
        /// </summary>
        public void Remove(int row, int col) {
            _sortedCells[row].Remove(col);
        }

        /// <summary>
        /// Gibt die unterste/letze Zelle zurück
        /// </summary>
        public Cell GetLastCell() {
            // Takes the highest row key, then the highest column in that row, so a cell further
            // right in an earlier row is not chosen. Throws when there are no rows or that row is
            // empty.
            SortedList<int, Cell> lastrow = _sortedCells[_sortedCells.Keys.Max()];
            return lastrow[lastrow.Keys.Max()];
        }

        /// <summary>
        /// Anzahl der Zellen in einer Zeile
        /// </summary>
        public int GetCellCount(int rowIndex) {
            return _sortedCells[rowIndex].Count();
        }

        public IEnumerator GetEnumerator() {
            return new CollEnum(this);
        }

        private sealed class CollEnum : IEnumerator {
            int rowIndex;
            int colIndex;
            CellCollection _Coll;
            /// <summary>
            /// Konstruktor
            /// </summary>
            public CollEnum(CellCollection Coll) {
                colIndex = -1;
                rowIndex = -1;
                _Coll = Coll;
            }

            /// <summary>
            /// Current
            /// </summary>
            public object Current {
                get {
                    return _Coll._sortedCells.ElementAt(rowIndex).Value.ElementAt(colIndex).Value;
                }
            }

            public bool MoveNext() {
                if (rowIndex == -1) {
                    rowIndex++; //Nullter Zeile
                    if (rowIndex >= _Coll._sortedCells.Count) {
                        return false;
                    }
                }
                colIndex++;
                // rowIndex and colIndex are list positions, not keys, and this loop skips rows
                // without cells. Example: rows 2 (columns 4 and 7) and 9 (column 0) yield 2/4,
                // then 2/7, then position 2 passes row 2's count, so 9/0 follows, then false.
                while (colIndex >= _Coll._sortedCells.ElementAt(rowIndex).Value.Count) {
                    rowIndex++;
                    colIndex = 0;
                    if (rowIndex >= _Coll._sortedCells.Count) {
                        return false;
                    }
                }
                return true;
            }

            public void Reset() {
                rowIndex = -1;
                colIndex = -1;
            }
        }
    }
}
