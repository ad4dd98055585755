/*
 * Keeps worksheets in a dictionary keyed by sheet name, created on first use. Add builds each
 * sheet from the given name, so a sheet's key and its read-only Name always match.
 */
using System.Collections;
using System.Collections.Generic;

namespace Finanzplaner.Allgemein.Excel2007 {
    public sealed class WorkSheetCollection : IEnumerable {
        private Dictionary<string, WorkSheet> _dicWorkSheets;
        public WorkSheetCollection() {
        }
        private Dictionary<string, WorkSheet> _dicworkSheets {
            get {
                if (_dicWorkSheets == null) {
                    _dicWorkSheets = new Dictionary<string, WorkSheet>();
                }
                return _dicWorkSheets;
            }
        }
        public int Count {
            get {
                return _dicworkSheets.Count;
            }
        }
        /// <summary>
        /// Both this indexer and Get throw KeyNotFoundException for an unknown name.
        /// </summary>
        public WorkSheet this[string sheetName] {
            get {
                return _dicworkSheets[sheetName];
            }
        }
        public WorkSheet Get(string SheetName) {
            return _dicworkSheets[SheetName];
        }
        /// <summary>
        /// A name that is already present throws ArgumentException. Remove of an unknown name does
        /// nothing.
        /// </summary>
        public void Add(string SheetName) {
            _dicworkSheets.Add(SheetName, new WorkSheet(SheetName));
        }
        public void Remove(string SheetName) {
            _dicworkSheets.Remove(SheetName);
        }
        /// <summary>
        /// Enumerates the WorkSheet objects, not their names.
        /// </summary>
        public IEnumerator GetEnumerator() {
            return this._dicworkSheets.Values.GetEnumerator();
        }
    }
}
