/*
 * Property attribute that holds an XML path, occurrence bounds, a comment and a value in private
 * fields, each exposed as a read-write property.
 */
using System;

namespace Finanzplaner.Allgemein
{

    /// <summary>
    /// Can only be applied to properties, and at most once per property, since AllowMultiple keeps
    /// its default.
    /// </summary>
    [Serializable]
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class XMLResult : Attribute
    {
        int _MinOccurs = new int();
        /// <summary>
        /// Neither constructor sets this, so Value stays null until assigned.
        /// </summary>
        string _value;
        string _pfad = new string(string.Empty.ToCharArray());
        int _MaxOccurs = 1;
        string _Kommentar = new string(string.Empty.ToCharArray());
        /// <summary>
        /// Fixes the bounds at 0 and 1 and leaves the comment empty.
        /// </summary>
        public XMLResult(string Pfad) {
            _pfad = Pfad;
            _MinOccurs = 0;
            _MaxOccurs = 1;
            _Kommentar = string.Empty;
        }

        /// <summary>
        /// Every argument is optional, so a bare [XMLResult] gives an empty path, bounds 0 to 1 and
        /// an empty comment; [XMLResult(1, 5)] stores bounds 1 to 5 as given.
        /// </summary>
        public XMLResult(int _minOccurs = 0, int _maxOccurs = 1, string kommentar = "") {
            _pfad = string.Empty;
            _MinOccurs = _minOccurs;
            _MaxOccurs = _maxOccurs;
            _Kommentar = kommentar;
        }

        public string Pfad {
            get {
                return _pfad;
            }

            set {
                _pfad = value;
            }
        }

        public int MinOccurs {
            get {
                return _MinOccurs;
            }

            set {
                _MinOccurs = value;
            }
        }

        public int MaxOccurs {
            get {
                return _MaxOccurs;
            }

            set {
                _MaxOccurs = value;
            }
        }

        public string Kommentar {
            get {
                return _Kommentar;
            }

            set {
                _Kommentar = value;
            }
        }



        public string Value {
            get {
                return _value;
            }

            set {
                _value = value;
            }
        }
    }
}
