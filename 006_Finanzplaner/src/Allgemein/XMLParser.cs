using System;
using Finanzplaner.Allgemein.Enums;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Attribute applied to properties only; each constructor sets path, type, occurrence bounds
    /// and comment, while the flags stay at their field defaults unless set by named arguments.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class XMLParser : Attribute
    {
        private bool _UseAES;

        private bool _AllowHTML;

        /// <summary>
        /// Defaults to the boxed bool true whatever the property's data type, so a non-bool
        /// property needs an explicit Defaultvalue.
        /// </summary>
        private object _Defaultvalue = true;

        private bool _WriteIfDefaultValue = true;

        private bool _NeverWrite;

        private string _pfad = string.Empty;

        private int _MinOccurs;

        /// <summary>
        /// Every constructor keeps this bound at one unless the last one receives another value, so
        /// a property is optional and single by default.
        /// </summary>
        private int _MaxOccurs = 1;

        private string _Kommentar = string.Empty;

        private string _value;

        private eDatentyp _Datentyp;

        public bool UseAES
        {
            get => _UseAES;
            set => _UseAES = value;
        }

        public bool AllowHTML
        {
            get => _AllowHTML;
            set => _AllowHTML = value;
        }

        public object Defaultvalue
        {
            get => _Defaultvalue;
            set => _Defaultvalue = value;
        }

        public bool WriteIfDefaultValue
        {
            get => _WriteIfDefaultValue;
            set => _WriteIfDefaultValue = value;
        }

        public bool NeverWrite
        {
            get => _NeverWrite;
            set => _NeverWrite = value;
        }

        public string Pfad
        {
            get => _pfad;
            set => _pfad = value;
        }

        public int MinOccurs
        {
            get => _MinOccurs;
            set => _MinOccurs = value;
        }

        public int MaxOccurs
        {
            get => _MaxOccurs;
            set => _MaxOccurs = value;
        }

        public string Kommentar
        {
            get => _Kommentar;
            set => _Kommentar = value;
        }

        public string Value
        {
            get => _value;
            set => _value = value;
        }

        public eDatentyp Datentyp
        {
            get => _Datentyp;
            set => _Datentyp = value;
        }

        public XMLParser(string Pfad, eDatentyp _datentyp)
        {
            _pfad = Pfad;
            _Datentyp = _datentyp;
            _MinOccurs = 0;
            _MaxOccurs = 1;
            _Kommentar = string.Empty;
        }

        public XMLParser(eDatentyp _datentyp)
        {
            _pfad = string.Empty;
            _Datentyp = _datentyp;
            _MinOccurs = 0;
            _MaxOccurs = 1;
            _Kommentar = string.Empty;
        }

        /// <summary>
        /// A lone string binds here, not to the optional-parameter constructor, because an exact
        /// single-argument match wins overload resolution; the path stays empty and the type
        /// unbekannt.
        /// </summary>
        public XMLParser(string kommentar)
        {
            _pfad = string.Empty;
            _Datentyp = eDatentyp.unbekannt;
            _MinOccurs = 0;
            _MaxOccurs = 1;
            _Kommentar = kommentar;
        }

        /// <summary>
        /// Called with no arguments this gives MinOccurs 0, MaxOccurs 1 and an empty comment.
        /// </summary>
        public XMLParser(int _minOccurs = 0, int _maxOccurs = 1, string kommentar = "")
        {
            _pfad = string.Empty;
            _Datentyp = eDatentyp.unbekannt;
            _MinOccurs = _minOccurs;
            _MaxOccurs = _maxOccurs;
            _Kommentar = kommentar;
        }
    }
}
