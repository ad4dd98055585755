/*
 * Holds a person's id, birth date and names copied from an IPerson, and compares them with a
 * middleware PersonBase. Adults and children reach the IPerson constructor by casting, and the
 * protected setters leave the values fixed after construction outside subclasses. The equality
 * operators exist in both argument orders, and three of the four defer to the (PersonBase,
 * Personendaten) version.
 */
using System;
using MiddlewareModel;
using MiddlewareModel.Stammdaten;
using MiddlewareModel.Vertragsdaten.VertragsDetails;
using Finanzplaner.Kundenverwaltung;




namespace Finanzplaner.Schnittstellen.Middleware
{
    [Obsolete]
    public class Personendaten
    {
        #region Eigene Variablen
        string _DordeTecID, _Nachname, _Vorname;
        DateTime _Geburtsdatum;
        #endregion Eigene Variablen

        #region Konstruktion
        public Personendaten()
        { }

        public Personendaten(IPerson person)
        {
            DordeTecID = person.DordeTecID;
            Geburtsdatum = person.Geburtsdatum;
            Nachname = person.Nachname;
            Vorname = person.Vorname;
        }
        /// <summary>
        /// The cast picks the IPerson constructor explicitly, so both overloads copy the same four
        /// values.
        /// </summary>
        public Personendaten(Erwachsener erwachsener) : this((IPerson)erwachsener)
        {
        }
        public Personendaten(Kind kind) : this((IPerson)kind)
        {

        }
        #endregion Konstruktion

        #region Eigenschaften
        public string DordeTecID
        {
            get { return _DordeTecID; }
            protected set{ _DordeTecID = value;}
        }

        public DateTime Geburtsdatum
        {
            get { return _Geburtsdatum; }
            protected set{ _Geburtsdatum = value;}
        }

        public string Nachname
        {
            get { return _Nachname; }
            protected set{ _Nachname = value;}
        }

        public string Vorname
        {
            get { return _Vorname; }
            protected set{ _Vorname = value;}
        }


        #endregion Eigenschaften  

        #region Operatoren
        /// <summary>
        /// Equal when surname and first name match exactly (ordinal and case-sensitive) and the
        /// birth dates differ by less than one whole day. For example, 08:00 and 20:00 on the same
        /// day give Days 0, and so do two times 22 hours apart on neighbouring days. A null
        /// mwPerson yields false.
        /// </summary>
        public static bool operator == (PersonBase mwPerson, Personendaten person)
        {
            bool bReturn = false;

            if(!ReferenceEquals(mwPerson, null) && person != null)
            {
                if(mwPerson.Nachname == person.Nachname)
                    if(mwPerson.Vorname == person.Vorname)
                        if(mwPerson.Geburtsdatum.Subtract(person.Geburtsdatum).Days == 0)
                            bReturn = true;
            }

            return bReturn;
        }

        public static bool operator != (PersonBase mwPerson, Personendaten person)
        {            
            return !(mwPerson == person);
        }

        public static bool operator == (Personendaten person, PersonBase mwPerson)
        {
            return (mwPerson == person);
        }

        public static bool operator != (Personendaten person, PersonBase mwPerson)
        {            
            return !(mwPerson == person);
        }

        /// <summary>
        /// Überprüft, ob eine Person als mitversicherte Person im angegeben Datensatz
        /// des Privatrechtsschutzdetails vorhanden ist
        /// </summary>
        /// <param name="person">Die zu behandelnde Person</param>
        /// <param name="details">Der zu behandelnde Datensatz des Details</param>
        public static bool IsIncludedPerson(Personendaten person, PrivatrechtsschutzDetails details)
        {
            // Compares only the two names with the co-insured person's names in details,
            // case-sensitively. Birth date and id play no part, so two people sharing a name both
            // match.
            return (person.Nachname == details.MitversichertePerson_Nachname &&
                    person.Vorname == details.MitversichertePerson_Vorname);
        }
            
        #endregion Operatoren
    }
}
