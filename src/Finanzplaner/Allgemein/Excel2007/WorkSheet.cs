/*
 * Named worksheet whose cell collection is created on the first read of Cells. The private
 * parameterless constructor leaves outside code only the constructor that takes a name.
 */
using System;

namespace Finanzplaner.Allgemein.Excel2007 {
    [Serializable]
    public sealed class WorkSheet {
        string _name = null;
        CellCollection _listCell = null;
        private WorkSheet() {
        }
        public WorkSheet(string Name) {
            _name = Name;
        }
        public string Name {
            get {
                return _name;
            }
        }
        public CellCollection Cells {
            get {
                if (_listCell == null) {
                    _listCell = new CellCollection();
                }
                return _listCell;
            }
        }
    }
}
