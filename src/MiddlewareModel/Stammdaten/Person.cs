using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Text;

namespace MiddlewareModel.Stammdaten
{
    /// <summary>
    /// Full customer or family member record, built on the name and birth data of PersonBase.
    /// </summary>
    public class Person : PersonBase
    {
        public string Id;

        /// <summary>
        /// Links a child from a case record to this person; 0 or null when not linked.
        /// </summary>
        public int KindIDFromFall { get; set; }

        public string KindFP24IDFromFall { get; set; }

        public int MuMKonsumentenID;

        private string sitId;

        public ePersonenTyp PersonenTyp;

        public string Geburtsname;

        public eAnrede Anrede;

        public eTitel TitelCode;

        public string Titel;

        public string Firma;

        public Adresse Adresse;

        public string TelefonPrivat;

        public string FaxPrivat;

        public string MobilPrivat;

        public string EMailPrivat;

        public string InternetPrivat;

        public string TelefonGeschaeftlich;

        public string FaxGeschaeftlich;

        public string MobilGeschaeftlich;

        public string EMailGeschaeftlich;

        public string InternetGeschaeftlich;

        public double Bruttogehalt;

        public double Nettogehalt;

        public int AnzahlGehaelterJaehrl;

        public int Steuerklasse;

        public bool Kirchensteuerpflichtig;

        public eBerufsgruppe Berufsgruppe;

        public string Beruf;

        public string Staatangehoerigkeit;

        public eFamilienstand Familienstand;

        public Bankverbindung Bankverbindung;

        public PKV PKV { get; set; }

        public Ausweisdetails Ausweisdaten;

        public string SteuerIdentifikationsnummer;

        public Berufsangaben Berufsangaben;

        public Zusatzangaben Zusatzangaben;

        public Einkuenfte Einkuenfte;

        private Vertragsdaten.VertragsDetails.eArtDerKrankenversicherung kvType;

        public Vertragsdaten.VertragsDetails.eArtDerKrankenversicherung KVType
        {
            set => kvType = value;
            // An unset KV type with a PKV present reports PKV; an explicitly set value always
            // wins.
            get => kvType == default(Vertragsdaten.VertragsDetails.eArtDerKrankenversicherung) && HasPKV ?
                    Vertragsdaten.VertragsDetails.eArtDerKrankenversicherung.PKV : kvType;
        }

        public List<string> VerknuepfungIds { get; set; }

        /// <summary>
        /// A missing or empty id is replaced by a new GUID on first read, after which the value
        /// stays the same.
        /// </summary>
        public string SitId { get => string.IsNullOrEmpty(sitId) ? (sitId = Guid.NewGuid().ToString()) : sitId; set => sitId = value; }

        /// <summary>
        /// Gibt den vollständigen Titel dieser Person zurück.
        /// </summary>
        /// <returns>Titel der Person als String</returns>
        public string GetFullTitle()
        {
            StringBuilder sb = new StringBuilder();

            // Dr and Prof add their prefix and then jump to keinen, so a free-text Titel is
            // appended, e.g. "Dr. med.".
            switch (TitelCode)
            {
                case eTitel.Dr:
                    sb.Append("Dr.");
                    goto case eTitel.keinen;

                case eTitel.Prof:
                    sb.Append("Prof.");
                    goto case eTitel.keinen;

                case eTitel.keinen:
                    // den Titel ggfs. hinzufügen:
                    if (!string.IsNullOrEmpty(Titel))
                    {
                        if (sb.Length > 0) sb.Append(' ');
                        sb.Append(Titel.Trim());
                    }
                    return sb.ToString().Trim();

                default:
                    // Every enum value other than the three handled makes this throw.
                    throw new Exception(string.Format("Unerwarteter Wert für eTitel: {0}.", TitelCode));
            }
        }

        /// <summary>
        /// Gibt zurück, ob diese Person im öffentlichen Dienst tätig ist.
        /// </summary>
        /// <returns>null, falls keine Berufsgruppe angegeben ist, sonst true oder false.</returns>
        public bool? GetOeffentlicherDienst() => Berufsangaben?.Berufsgruppe != null ?
                (bool?)Berufsangaben.GetOeffentlicherDienst() : null;

        /// <summary>
        /// True as soon as a PKV object is present, whatever its company name.
        /// </summary>
        private bool HasPKV => this.PKV != null;

        /// <summary>
        /// Starts with empty name and birth data.
        /// </summary>
        public Person() : base(null)
        {
        }
    }

    /// <summary>
    /// Beschreibt eine natürliche Person.
    /// </summary>
    [Serializable]
    public class PersonBase
    {
        /// <summary>
        /// Nachname dieser Person.
        /// </summary>
        public string Nachname;

        /// <summary>
        /// Vorname dieser Person.
        /// </summary>
        public string Vorname;

        /// <summary>
        /// Geburtstag dieser Person.
        /// </summary>
        public DateTime Geburtsdatum;

        /// <summary>
        /// Konstruktor mit allen Eigenschaften.
        /// </summary>
        /// <param name="nachname">Nachname dieser Person.</param>
        /// <param name="vorname">Vorname dieser Person.</param>
        /// <param name="geburtsdatum">Geburtstag dieser Person.</param>
        public PersonBase(string nachname, string vorname, DateTime geburtsdatum)
        {
            this.Nachname = nachname;
            this.Vorname = vorname;
            this.Geburtsdatum = geburtsdatum;
        }

        /// <summary>
        /// Konstruktor mit Kopiemöglichkeit!
        /// </summary>
        /// <param name="otherPerson">Andere Person.</param>
        public PersonBase(PersonBase otherPerson = null)
        {
            if (otherPerson != null)
            {
                this.Nachname = otherPerson.Nachname;
                this.Vorname = otherPerson.Vorname;
                this.Geburtsdatum = otherPerson.Geburtsdatum;
            }
        }

        /// <summary>
        /// Zerlegt die Person in ihre Einzelbestandteile.
        /// </summary>
        /// <param name="nachname">Nachname dieser Person.</param>
        /// <param name="vorname">Vorname dieser Person.</param>
        /// <param name="geburtsdatum">Geburtstag dieser Person.</param>
        public void Deconstruct(out string nachname, out string vorname, out DateTime geburtsdatum)
        {
            nachname = this.Nachname;
            vorname = this.Vorname;
            geburtsdatum = this.Geburtsdatum;
        }

        /// <summary>
        /// Gibt die Person in Textform zurück.
        /// </summary>
        /// <returns>Person als Name, Vorname und Geburtstag.</returns>
        public override string ToString()
        {
            return String.Format("{0}, {1}; geb. am {2:d}", this.Nachname, this.Vorname, this.Geburtsdatum);
        }

        /// <summary>
        /// Prüft, ob dieses Objekt den gleichen Wert hat wie das andere Objekt.
        /// </summary>
        /// <param name="obj">Das Objekt.</param>
        /// <returns>true, falls alle Eigenschaften des anderen Objekts mit diesen übereinstimmen.</returns>
        public override bool Equals(object obj)
        {
            return obj is PersonBase pb && this.Vorname == pb.Vorname && this.Nachname == pb.Nachname && this.Geburtsdatum == pb.Geburtsdatum;
        }

        /// <summary>
        /// Based on ToString, so it uses the same fields as Equals and equal persons produce the
        /// same hash.
        /// </summary>
        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
    }

    /// <summary>
    /// Beschreibt eine private Krankenversicherung.
    /// </summary>
    [DataContract]
    public class PKV
    {
        /// <summary>
        /// Der Name der Gesellschaft der PKV.
        /// </summary>
        [DataMember]
        public String NameGesellschaft { get; set; }

        /// <summary>
        /// Der Konstruktor von einer PKV, der den Namen der Gesellschaft erwartet.
        /// </summary>
        public PKV(String nameGesellschaft)
        {
            NameGesellschaft = nameGesellschaft;
        }
    }
}
