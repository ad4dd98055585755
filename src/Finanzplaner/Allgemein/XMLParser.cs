/*
 * Attribute that describes how a single property maps to XML: its path, data type, occurrence
 * bounds, comment, node type, type cast, input class, variable type, transfer direction, default
 * value and when to write it. The constructor taking two ints, a comment, node type, type cast,
 * relevance and description is the hub: the EingabeKlasse, eXMLVarType, ServType and
 * XMLVariables.Count forms chain to it and then set one extra property. The path, data-type and
 * comment-only constructors set their fields directly and do not chain.
 */
using System;

namespace Finanzplaner.Allgemein
{
    /// <summary>
    /// Only properties may carry this attribute, and since AllowMultiple is left at its default of
    /// false, each property can carry it at most once.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class XMLParserAttribute : Attribute
    {
        private bool _UseAES;

        private bool _AllowHTML;

        /// <summary>
        /// Holds a boxed true until a caller assigns Defaultvalue, even on non-boolean properties.
        /// </summary>
        private object _Defaultvalue = true;

        /// <summary>
        /// Defaults to true, so a value equal to Defaultvalue is still flagged for writing unless
        /// this is turned off.
        /// </summary>
        private bool _WriteIfDefaultValue = true;

        private bool _NeverWrite;

        private string _pfad = string.Empty;

        private int _MinOccurs;

        /// <summary>
        /// Every constructor resets this to 1 unless a maximum is passed, so a single occurrence is
        /// the norm.
        /// </summary>
        private int _MaxOccurs = 1;

        private string _Kommentar = string.Empty;

        /// <summary>
        /// Stays null until Value is assigned; no constructor sets it.
        /// </summary>
        private string _value;

        /// <summary>
        /// The int-based constructor and the comment-only one store eDatentyp.unbekannt here; the
        /// other two store the caller's type.
        /// </summary>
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

        /// <summary>
        /// Relevance of a value, written as Bedeutung: XMLParserAttribute.Bedeutsamkeit.relevant.
        /// </summary>
        public enum Bedeutsamkeit
        {
            relevant,
        }

        /// <summary>
        /// Set only by the int-based constructor and the constructors chaining to it; the path,
        /// data-type and comment-only constructors leave it at the enum's default.
        /// </summary>
        public XMLParser.NodeType NodeType { get; set; }

        public XMLTypeCasting TypeCast { get; set; }

        /// <summary>
        /// Relevant is the enum's only member, so this reads as relevant whichever constructor ran.
        /// </summary>
        public Bedeutsamkeit Bedeutung { get; set; }

        public EingabeKlasse Eingabeklasse { get; set; }

        public eXMLVarType VarType { get; set; }

        public ServType Uebertragung { get; set; }

        public XMLParserAttribute(string Pfad, eDatentyp _datentyp)
        {
            _pfad = Pfad;
            _Datentyp = _datentyp;
            _MinOccurs = 0;
            _MaxOccurs = 1;
            _Kommentar = string.Empty;
        }

        public XMLParserAttribute(eDatentyp _datentyp)
        {
            _pfad = string.Empty;
            _Datentyp = _datentyp;
            _MinOccurs = 0;
            _MaxOccurs = 1;
            _Kommentar = string.Empty;
        }

        /// <summary>
        /// A lone string argument binds here rather than to the int-based constructor, so
        /// [XMLParserAttribute("x")] gives comment "x" with type unbekannt.
        /// </summary>
        public XMLParserAttribute(string kommentar)
        {
            _pfad = string.Empty;
            _Datentyp = eDatentyp.unbekannt;
            _MinOccurs = 0;
            _MaxOccurs = 1;
            _Kommentar = kommentar;
        }

        /// <summary>
        /// Called with no arguments this gives MinOccurs 0, MaxOccurs 1 and an empty comment. The
        /// named forms nodeType:, typeCast:, Bedeutung: and Description: (the comment) bind here too.
        /// </summary>
        public XMLParserAttribute(int _minOccurs = 0, int _maxOccurs = 1, string kommentar = "",
            XMLParser.NodeType nodeType = XMLParser.NodeType.Element, XMLTypeCasting typeCast = XMLTypeCasting.Plain,
            Bedeutsamkeit Bedeutung = Bedeutsamkeit.relevant, string Description = "")
        {
            _pfad = string.Empty;
            _Datentyp = eDatentyp.unbekannt;
            _MinOccurs = _minOccurs;
            _MaxOccurs = _maxOccurs;
            // Description wins when non-empty: kommentar "a" with Description "b" stores "b",
            // while Description "" stores "a".
            _Kommentar = string.IsNullOrEmpty(Description) ? kommentar : Description;
            NodeType = nodeType;
            TypeCast = typeCast;
            this.Bedeutung = Bedeutung;
        }

        /// <summary>
        /// Form (EingabeKlasse, maxOccurs).
        /// </summary>
        public XMLParserAttribute(EingabeKlasse eingabeKlasse, int _maxOccurs)
            : this(0, _maxOccurs, "")
        {
            // Through the chained call MinOccurs is 0, the comment is empty, NodeType is Element
            // and TypeCast is Plain.
            Eingabeklasse = eingabeKlasse;
        }

        /// <summary>
        /// Form (eXMLVarType, maxOccurs).
        /// </summary>
        public XMLParserAttribute(eXMLVarType varType, int _maxOccurs)
            : this(0, _maxOccurs, "")
        {
            VarType = varType;
        }

        /// <summary>
        /// Form (minOccurs, transfer directions, comment); the value occurs at most once.
        /// </summary>
        public XMLParserAttribute(int _minOccurs, ServType uebertragung, string kommentar)
            : this(_minOccurs, 1, kommentar)
        {
            // MaxOccurs is fixed to 1 by the chained call, so a transfer-direction attribute
            // cannot allow repeats.
            Uebertragung = uebertragung;
        }

        /// <summary>
        /// Form (minOccurs, XMLVariables.Count, comment); the count is MaxOccurs.
        /// </summary>
        public XMLParserAttribute(int _minOccurs, XMLVariables.Count anzahl, string kommentar)
            : this(_minOccurs, (int)anzahl, kommentar)
        {
        }
    }
}
